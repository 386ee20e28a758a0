// Replacement for the iTween plug-in (not iTween): MoveTo, MoveBy and RotateBy tween an object over
// engine time, reading x, y, time, speed, delay, easeType and loopType from Hash's table.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	Hashtable args;
	float begin;
	float duration;
	bool running;
	Vector3 from;
	Vector3 to;

	/// <summary>A table of the key, value pairs given in turn.</summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves target to the world x and y given.</summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "MoveTo", args);
	}

	/// <summary>Moves target by the world x and y given.</summary>
	public static void MoveBy (GameObject target, Hashtable args) {
		Launch (target, "MoveBy", args);
	}

	/// <summary>Turns target by x and y whole turns.</summary>
	public static void RotateBy (GameObject target, Hashtable args) {
		Launch (target, "RotateBy", args);
	}

	static void Launch (GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;
	}

	void Start () {
		begin = Time.time + Number ("delay", 0f);
	}

	void Update () {
		if (Time.time < begin)
			return;
		if (!running) {
			running = true;
			from = kind == "RotateBy" ? transform.localEulerAngles : transform.position;
			if (kind == "MoveTo")
				to = new Vector3 (Number ("x", from.x), Number ("y", from.y), from.z);
			else
				to = from + new Vector3 (Number ("x", 0f), Number ("y", 0f), 0f) * (kind == "RotateBy" ? 360f : 1f);
			duration = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1f) : Number ("time", 1f);
		}
		float t = duration > 0f ? (Time.time - begin) / duration : 1f;
		bool pingPong = (string)args["loopType"] == "pingPong";
		if (pingPong) {
			int leg = (int)Math.Floor (t);
			t = leg % 2 == 0 ? t - leg : 1f - (t - leg);
		}
		else if (t >= 1f) {
			t = 1f;
			enabled = false;
		}
		Vector3 now = from + (to - from) * Ease ((string)args["easeType"], t);
		if (kind == "RotateBy")
			transform.localEulerAngles = now;
		else
			transform.position = now;
	}

	static float Ease (string easeType, float t) {
		switch (easeType) {
		case "easeOutQuad":
			return 1f - (1f - t) * (1f - t);
		case "easeInOutQuad":
			return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
		case "easeInOutExpo":
			if (t <= 0f || t >= 1f)
				return t <= 0f ? 0f : 1f;
			return t < 0.5f ? (float)Math.Pow (2, 20 * t - 10) / 2f : (2f - (float)Math.Pow (2, -20 * t + 10)) / 2f;
		}
		return t;
	}
}
