// Stand-in for the Unity engine's player loop and services (not the engine): the scene table and
// frame loop (Engine), Application, Time, Debug, PlayerPrefs, AudioListener and WaitForSeconds,
// with only the members that the scripts in src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	/// <summary>The host's part: scenes by name, the objects of the loaded one, and the frame loop.</summary>
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();

		/// <summary>Starts a run: time from 0, then the first scene.</summary>
		public static void Run (string firstScene) {
			Time.frames = 0;
			Load (firstScene);
		}

		static void Load (string name) {
			objects.Clear ();
			routines.Clear ();
			Application.pending = null;
			Application.loadedLevelName = name;
			scenes[name] ();
		}

		static IEnumerable<MonoBehaviour> Behaviours () {
			return objects.ToArray ().SelectMany (go => go.components.OfType<MonoBehaviour> ().ToArray ());
		}

		static bool Live (MonoBehaviour b) {
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>One frame: Start where due, Update, coroutines, one time step, then a level asked for.</summary>
		public static void Frame () {
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started && Live (b)) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && Live (b))
					b.Call ("Update");
			foreach (Routine r in routines.ToArray ())
				if (routines.Contains (r) && r.until <= Time.time)
					Step (r);
			Time.frames++;
			if (Application.pending != null)
				Load (Application.pending);
		}

		/// <summary>Runs frames for that many seconds of engine time.</summary>
		public static void Wait (float seconds) {
			for (int n = (int)Math.Round (seconds * 60f); n > 0; n--)
				Frame ();
		}

		internal static void StartRoutine (MonoBehaviour owner, string name, IEnumerator body) {
			Routine r = new Routine { owner = owner, name = name, body = body };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			if (!r.body.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.until = Time.time + (w == null ? 0f : w.seconds);
		}

		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public float until;
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		internal static int frames;
		public static float time { get { return frames / 60f; } }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public static class Application {
		internal static string pending;
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the scene after this frame; a name not in the build is reported and the scene stays.</summary>
		public static void LoadLevel (string name) {
			if (Engine.scenes.ContainsKey (name))
				pending = name;
			else
				Console.WriteLine ("Level '" + name + "' couldn't be loaded: it is not in this build");
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}
	}

	/// <summary>Saved values in a key=value text file (path from PLAYERPREFS), read and written on each call.</summary>
	public static class PlayerPrefs {
		public static string path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Read () {
			Dictionary<string, string> d = new Dictionary<string, string> ();
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int i = line.IndexOf ('=');
					if (i > 0)
						d[line.Substring (0, i).Trim ()] = line.Substring (i + 1).Trim ();
				}
			return d;
		}

		public static string GetString (string key) {
			string v;
			return Read ().TryGetValue (key, out v) ? v : "";
		}

		public static int GetInt (string key) {
			int n;
			return int.TryParse (GetString (key), out n) ? n : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, string> d = Read ();
			d[key] = value.ToString ();
			File.WriteAllLines (path, d.Select (p => p.Key + "=" + p.Value));
		}
	}
}
