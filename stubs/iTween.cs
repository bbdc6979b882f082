// Stand-in for the iTween plug-in, from its callers: a move is a script on its object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutExpo }

	Vector3 from, to;
	float delay, time, elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Move(target, args, false);
	public static void MoveFrom (GameObject target, Hashtable args) => Move(target, args, true);

	static float Number (Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	// A new move replaces the one the object is still making.
	static void Move (GameObject target, Hashtable args, bool back) {
		target.components.Remove(target.GetComponent<iTween>());
		var tween = target.AddComponent<iTween>();
		// Only the x and y keys move the object; a z key is ignored, unlike iTween, where MoveTo
		// and MoveFrom also take z.
		Vector3 here = target.transform.position, there = new Vector3(Number(args, "x", here.x), Number(args, "y", here.y), here.z);
		tween.from = target.transform.position = back ? there : here;
		tween.to = back ? here : there;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
	}

	void Update () {
		elapsed += Time.deltaTime;
		float k = Math.Clamp((elapsed - delay) / time, 0, 1), e = k < 1 ? 1 - (float)Math.Pow(2, -10 * k) : 1;
		transform.position = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, to.z);
		if (k == 1) gameObject.components.Remove(this);
	}
}
