/*
 * Runs the screens one after another as a console demo: the menu with fresh prefs and again with a
 * stored mute and score, truck select clicked through the GUI buttons and the 3-D arrows, the
 * loading screen, the stone trigger and the level-failed screen. Each Scenes call clears the scene
 * before building the next one. The helpers then play tenth-second frames and print positions,
 * prefs, the page or the stone's state.
 */
using System;
using System.Linq;
using UnityEngine;

// Does Unity's part: builds each screen's scene, plays its frames and prints what it does.
static class Program {

	static void Main () {
		Console.WriteLine("== menu: fresh prefs, time scale 0");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 0;
		var menu = Scenes.Menu();
		var buttons = new[] { menu.dieselTitle, menu.settingsBtn, menu.storeBtn, menu.moregamesBtn, menu.playBtn };
		Where(1, buttons);
		// Fifteen more frames put this printout at 1.6 s after the menu was built.
		Where(15, buttons);
		Prefs();
		menu.gameObject.SendMessage("titlesnd");
		menu.gameObject.SendMessage("btnsnd");
		Console.WriteLine("== menu: muteon true, score 120");
		PlayerPrefs.SetString("muteon", "true");
		PlayerPrefs.SetInt(gameEnum.Score, 120);
		// The menu is rebuilt over the stored values, so the next printout shows what it keeps and
		// what it resets.
		Scenes.Menu();
		Scenes.Play(1);
		Prefs();

		Console.WriteLine("== truck select");
		var select = Scenes.Select();
		// This second nxt collider stands at z 0, 10 units from the camera at z -10. The one
		// Scenes.Select places at z -5 stands 5 units away. The labels on the clicks below name
		// these distances.
		Scenes.Solid("nxt", 2, 1);
		Click(select, "GUI next", 720, 215);
		Click(select, "GUI next", 720, 215);
		Click(select, "GUI prev", 75, 215);
		Click(select, "no button", 400, 400);
		Click(select, "nxt, 5 off", 600, 140);
		Click(select, "nxt, 10 off", 600, 340);
		Click(select, "nxt", 600, 140);
		Click(select, "nxt", 600, 140);
		Click(select, "prev", 200, 140);

		Console.WriteLine("== loading");
		Scenes.Load("level1");
		Scenes.Play(12);

		Console.WriteLine("== level");
		var trigger = Scenes.Level();
		Scenes.Play(1);
		foreach (var name in new[] { "truckbody", "sidecoliders" }) {
			trigger.gameObject.SendMessage("OnTriggerEnter", Scenes.Solid(name));
			Console.WriteLine(name + " entered: stone kinematic " + trigger.hctstone.rigidbody.isKinematic);
		}

		Console.WriteLine("== level failed");
		var fail = Scenes.Fail();
		buttons = new[] { fail.moregamesbtn, fail.resetbtn, fail.homebtn };
		// Five frames and then seven more print the buttons at 0.5 s and 1.2 s.
		Where(5, buttons);
		Where(7, buttons);
	}

	static void Where (int frames, params GameObject[] things) {
		Scenes.Play(frames);
		Console.WriteLine(string.Join(", ", things.Select(t => t.name + " y " + t.transform.position.y)));
	}

	static void Prefs () {
		Console.WriteLine("muteon " + PlayerPrefs.GetString("muteon") + ", score " + PlayerPrefs.GetInt(gameEnum.Score) + ", volume " + AudioListener.volume);
	}

	/// <summary>
	/// SelectCar.clickCount is static, so the printed page carries over between clicks rather than
	/// starting from this scene.
	/// </summary>
	static void Click (SelectCar select, string what, float x, float y) {
		Input.Click(x, y);
		Scenes.Play(10);
		Console.WriteLine(what + ": page " + SelectCar.clickCount + ", x " + select.Bikes.transform.position.x);
	}
}
