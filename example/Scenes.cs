using UnityEngine;

// Builds each screen's scene as the Inspector would hold it; the tests reuse these.
public static class Scenes {

	public static GameObject Thing (string name, float x = 0, float y = 0, float z = 0) {
		var thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		return thing;
	}

	public static Collider Solid (string name, float x = 0, float y = 0, float z = 0) => Thing(name, x, y, z).AddComponent<Collider>();

	// Frames of a tenth of a second.
	public static void Play (int frames) {
		for (int i = 0; i < frames; i++) Engine.Frame(0.1f);
	}

	// A new scene with the screen's script, and Menusounds where it plays them.
	static T Screen<T> (bool sounds = true) where T : MonoBehaviour, new() {
		Engine.scene.Clear();
		if (sounds) {
			var s = Thing("Menusounds").AddComponent<Menusounds>();
			s.gameObject.AddComponent<AudioSource>();
			s.btnclip = new AudioClip { name = "button" };
			s.titleclip = new AudioClip { name = "title" };
		}
		return Thing(typeof(T).Name).AddComponent<T>();
	}

	public static Menunew Menu () {
		var menu = Screen<Menunew>();
		menu.dieselTitle = Thing("dieselTitle");
		menu.playBtn = Thing("playBtn");
		menu.settingsBtn = Thing("settingsBtn");
		menu.storeBtn = Thing("storeBtn");
		menu.moregamesBtn = Thing("moregamesBtn");
		return menu;
	}

	// The camera stands at z -10, the 3-D arrows 5 units before it, clear of the GUI buttons.
	public static SelectCar Select () {
		var select = Screen<SelectCar>();
		Thing("Main Camera", 0, 0, -10).AddComponent<Camera>();
		Solid("nxt", 2, -1, -5);
		Solid("prev", -2, -1, -5);
		select.lvls = Thing("lvls");
		select.home = Thing("home");
		select.moregamesbtn = Thing("moregamesbtn");
		select.Bikes = Thing("Bikes");
		return select;
	}

	public static Loading Load (string level) {
		var loading = Screen<Loading>(false);
		Loading.levelName = level;
		loading.wheelTexture = new Texture2D { name = "wheel" };
		return loading;
	}

	public static OnStoneCollision Level () {
		var objects = Screen<Ingameobjects>(false);
		objects.HelpPop = Thing("HelpPop");
		objects.drivercabin = Thing("drivercabin");
		var stones = Thing("FallingStones").AddComponent<FallingStones>();
		stones.stone1 = Thing("stone1");
		stones.stone2 = Thing("stone2");
		stones.stone3 = Thing("stone3");
		stones.stone1.AddComponent<Rigidbody>().isKinematic = true;
		var trigger = Thing("stonecollider").AddComponent<OnStoneCollision>();
		trigger.hctstone = stones.stone1;
		return trigger;
	}

	public static Levelfail Fail () {
		var fail = Screen<Levelfail>();
		fail.moregamesbtn = Thing("moregamesbtn");
		fail.resetbtn = Thing("resetbtn");
		fail.homebtn = Thing("homebtn");
		return fail;
	}
}
