/*
 * xUnit tests build each screen through Scenes and check what its frames print, store and move.
 * The checks cover console output, PlayerPrefs, AudioListener volume and positions. The
 * constructor captures the console in a StringWriter and resets prefs, the static page count and
 * time scale, so no test sees another's state. Out holds everything written so far.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests stand in one class and run one at a time.
public class GameTests {
	readonly StringWriter output = new();
	string Out => output.ToString();

	public GameTests () {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		// clickCount is static and would otherwise keep the last test's page.
		SelectCar.clickCount = 0;
		Time.timeScale = 1;
	}

	static float Y (GameObject thing) => thing.transform.position.y;

	[Fact]
	public void MenuStart () {
		Time.timeScale = 0;
		var menu = Scenes.Menu();
		// After ten frames, or 1 s, the title is in place but the play button is not; six more
		// frames settle it.
		Scenes.Play(10);
		Assert.Contains("ad: MENU", Out);
		Assert.Equal("false", PlayerPrefs.GetString("muteon"));
		Assert.True(PlayerPrefs.HasKey(gameEnum.Score));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, Y(menu.dieselTitle));
		Assert.NotEqual(0, Y(menu.playBtn));
		Scenes.Play(6);
		Assert.Equal(0, Y(menu.playBtn));
	}

	[Fact]
	public void MenuMutesOnlyOnStoredTrueAndKeepsTheScore () {
		PlayerPrefs.SetString("muteon", "true");
		PlayerPrefs.SetInt(gameEnum.Score, 120);
		Time.timeScale = 0;
		Scenes.Menu();
		Scenes.Play(1);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(120, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(1, Time.timeScale);
		// Any value other than "true" leaves the volume at 1.
		PlayerPrefs.SetString("muteon", "yes");
		Scenes.Menu();
		Scenes.Play(1);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Sounds () {
		var menu = Scenes.Menu();
		Scenes.Play(1);
		menu.gameObject.SendMessage("titlesnd");
		menu.gameObject.SendMessage("btnsnd");
		Assert.EndsWith("sound: title\nsound: button\n", Out);
	}

	[Fact]
	public void LevelFailed () {
		var fail = Scenes.Fail();
		Scenes.Play(7);
		Assert.Contains("ad: LEVEL_FAIL", Out);
		Assert.Equal(0, Y(fail.moregamesbtn));
		Assert.NotEqual(0, Y(fail.resetbtn));
		Scenes.Play(2);
		Assert.Equal(0, Y(fail.resetbtn));
		Assert.NotEqual(0, Y(fail.homebtn));
		Scenes.Play(2);
		Assert.Equal(0, Y(fail.homebtn));
	}

	[Fact]
	public void Loading () {
		Scenes.Load("level1");
		for (int i = 1; i <= 10; i++) {
			Engine.Frame(0.1f);
			// Frame i draws the wheel turned 10 + 10·i degrees, from 20 at i 1 to 110 at i 10. The
			// matrix turn is back to 0 after each frame.
			Assert.EndsWith("draw wheel at 350, 192 size 100 turned " + (10 + 10 * i) + "\n", Out);
			Assert.Equal(0, GUI.matrix.turn);
		}
		Assert.DoesNotContain("load", Out);
		// Nothing loads through 1 s; two more frames bring the load.
		Scenes.Play(2);
		Assert.EndsWith("load level: level1\n", Out);
	}

	GameObject trucks;

	// A click, then a second to settle: the page and the trucks row's x follow it.
	void Click (float x, float y, int page) {
		Input.Click(x, y);
		Scenes.Play(10);
		Assert.Equal(page, SelectCar.clickCount);
		// Page 3, for example, puts the row at x -120.
		Assert.Equal(page * -40, trucks.transform.position.x);
	}

	[Fact]
	public void TruckSelectByGui () {
		trucks = Scenes.Select().Bikes;
		// Prev on page 0 stays on page 0.
		Click(75, 215, 0);
		Click(720, 215, 1);
		Click(720, 215, 2);
		Click(75, 215, 1);
		Click(400, 400, 1);
		Click(720, 215, 2);
		Click(720, 215, 3);
		// Prev steps from the page, not from where the row stands mid-move.
		Input.Click(75, 215);
		Scenes.Play(1);
		Click(75, 215, 1);
	}

	[Fact]
	public void TruckSelectArrowsWithinSevenUnits () {
		trucks = Scenes.Select().Bikes;
		Scenes.Solid("nxt", 2, 1);
		// The click at y 340 leaves the page at 0, while the clicks at y 140 below step it.
		Click(600, 340, 0);
		Click(720, 215, 1);
		Click(720, 215, 2);
		Click(200, 140, 1);
		Click(200, 140, 0);
		Click(200, 140, 0);
		Click(600, 140, 1);
		Click(600, 140, 2);
		Click(600, 140, 3);
		Click(600, 140, 4);
		// The GUI next button is gone from page 4.
		Click(720, 215, 4);
	}

	[Fact]
	public void OnlySideCollidersFreeTheStone () {
		var trigger = Scenes.Level();
		var stone = trigger.hctstone.rigidbody;
		Scenes.Play(1);
		// A truckbody collider leaves the stone kinematic; only sidecoliders frees it and wakes
		// it.
		trigger.gameObject.SendMessage("OnTriggerEnter", Scenes.Solid("truckbody"));
		Assert.True(stone.isKinematic);
		trigger.gameObject.SendMessage("OnTriggerEnter", Scenes.Solid("sidecoliders"));
		Assert.False(stone.isKinematic || stone.IsSleeping());
	}
}
