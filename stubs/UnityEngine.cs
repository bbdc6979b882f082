// Stand-in for the Unity engine, not Unity: what the scripts, example and tests call, drawing
// nothing. Engine and Input.Click are its own, for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
	public static readonly List<GameObject> scene = new();
	internal static float now;

	// One frame as Unity's player plays it: Start for new scripts, Update, due coroutines, OnGUI.
	public static void Frame (float seconds) {
		now += Time.deltaTime = seconds * Time.timeScale;
		foreach (var s in Scripts().Where(s => !s.started)) {
			s.started = true;
			Call(s, "Start");
		}
		foreach (var s in Scripts()) Call(s, "Update");
		foreach (var s in Scripts())
			foreach (var r in s.routines.Where(r => r.Value <= now).ToList())
				if (scene.Contains(s.gameObject)) s.StartCoroutine(r.Key);
		foreach (var s in Scripts()) Call(s, "OnGUI");
		Input.clicked = false;
	}

	static List<MonoBehaviour> Scripts () => scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

	internal static void Call (object script, string message, object value = null) {
		// Only non-public instance methods are found, so a public Start, Update or OnGUI is never
		// called here; Unity calls these messages whatever their access.
		var m = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic);
		m?.Invoke(script, value == null ? null : new[] { value });
	}
}

public class GameObject {
	public string name;
	public Transform transform;
	internal List<Component> components = new();

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.scene.Add(this);
	}
	public T AddComponent<T> () where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public Collider collider => GetComponent<Collider>();
	public void SendMessage (string message, object value = null) {
		foreach (var s in components.OfType<MonoBehaviour>().ToList()) Engine.Call(s, message, value);
	}
}

public class Component {
	public GameObject gameObject;
	public string name => gameObject.name;
	public Transform transform => gameObject.transform;
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
}

public class MonoBehaviour : Component {
	internal bool started;
	internal Dictionary<IEnumerator, float> routines = new();
	public static void print (object message) => Console.WriteLine(message);
	// Runs to the next yield; a WaitForSeconds puts the rest off in scaled time.
	public void StartCoroutine (IEnumerator routine) {
		routines.Remove(routine);
		if (routine.MoveNext()) routines[routine] = Engine.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
	}
}

// No parents, so localPosition is position.
public class Transform : Component {
	public Vector3 position;
	public Vector3 localPosition { get => position; set => position = value; }
}

public class Rigidbody : Component {
	public bool isKinematic;
	bool sleeping = true;
	public bool IsSleeping () => sleeping;
	public void WakeUp () => sleeping = false;
}

// A ball of radius 0.5 round its object.
public class Collider : Component { }

public class Camera : Component {
	/// <summary>
	/// Returns the first camera in the scene, tagged or not; Unity's Camera.main takes only an
	/// enabled camera tagged MainCamera.
	/// </summary>
	public static Camera main => Engine.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	// Along +z, 100 pixels to a unit off the screen's centre.
	public Ray ScreenPointToRay (Vector3 point) {
		var p = transform.position;
		return new Ray(new Vector3(p.x + (point.x - Screen.width / 2f) / 100, p.y + (point.y - Screen.height / 2f) / 100, p.z), new Vector3(0, 0, 1));
	}
}

public static class Physics {
	public static bool Raycast (Ray ray, out RaycastHit hit, float distance) {
		hit = new();
		foreach (var g in Engine.scene.Where(g => g.collider != null)) {
			var v = g.transform.position - ray.origin;
			float along = Vector3.Dot(v, ray.direction), enter = along - (float)Math.Sqrt(0.25f - Vector3.Dot(v, v) + along * along);
			// A miss gives NaN, which compares false.
			if (along >= 0 && enter <= distance) {
				distance = enter;
				hit.transform = g.transform;
			}
		}
		return hit.transform != null;
	}
}

public record struct Ray (Vector3 origin, Vector3 direction);
public struct RaycastHit { public Transform transform; }

public class AudioSource : Component {
	/// <summary>
	/// Plays nothing and only prints the clip's name, where Unity plays the clip.
	/// </summary>
	public void PlayOneShot (AudioClip clip) => Console.WriteLine("sound: " + clip.name);
}

public class AudioClip { public string name; }
public class Texture2D { public string name; }
public class GUIStyle { }
public class GUITexture { }
public static class AudioListener { public static float volume = 1; }

public record struct Vector2 (float x, float y) {
	public static Vector2 zero;
}

public record struct Vector3 (float x, float y, float z) {
	public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
}

public record struct Rect (float x, float y, float width, float height) {
	public Vector2 center => new Vector2(x + width / 2, y + height / 2);
}

// Holds only its turn in degrees.
public struct Matrix4x4 { public float turn; }

public static class GUIUtility {
	public static void RotateAroundPivot (float angle, Vector2 pivot) => GUI.matrix.turn += angle;
}

public static class GUI {
	public static Matrix4x4 matrix;
	// GUI space has y from the top.
	public static bool Button (Rect r, string text, GUIStyle style) {
		float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
		return Input.clicked && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
	}
	public static void DrawTexture (Rect r, Texture2D texture) => Console.WriteLine("draw " + texture.name + " at " + r.x + ", " + r.y + " size " + r.width + " turned " + matrix.turn);
}

public static class Input {
	internal static bool clicked;
	public static Vector3 mousePosition;
	// A left click at a screen point (y from the bottom) for the next frame.
	public static void Click (float x, float y) {
		mousePosition = new Vector3(x, y, 0);
		clicked = true;
	}
	public static bool GetMouseButtonDown (int button) => clicked && button == 0;
}

public static class Screen { public static int width = 800, height = 480; }
public static class Time { public static float deltaTime, timeScale = 1; }

public static class Application {
	// A player not streamed from the web has every level whole.
	public static float GetStreamProgressForLevel (string level) => 1;
	// Ends the scene that plays, and so its routines.
	public static void LoadLevel (string level) {
		// Loads no scene: it only empties the current one and prints the name, where Unity loads
		// the named level in its place.
		Engine.scene.Clear();
		Console.WriteLine("load level: " + level);
	}
}

public record WaitForSeconds (float seconds);

public static class PlayerPrefs {
	/// <summary>
	/// Held only in memory for the run; Unity writes PlayerPrefs to storage, so they outlast the
	/// process.
	/// </summary>
	static readonly Dictionary<string, object> prefs = new();
	public static bool HasKey (string key) => prefs.ContainsKey(key);
	public static string GetString (string key) => prefs.GetValueOrDefault(key) as string ?? "";
	public static void SetString (string key, string value) => prefs[key] = value;
	public static int GetInt (string key) => prefs.GetValueOrDefault(key) is int i ? i : 0;
	public static void SetInt (string key, int value) => prefs[key] = value;
	public static void DeleteAll () => prefs.Clear();
}
