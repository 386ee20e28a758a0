// The start (the host's part, not a script of the game): builds the scenes "splash", "menu" and
// "play" in code as the engine would load them, runs the frame loop and reads the player's input
// as typed commands: wait SECONDS, click NAME, enter NAME TAG, show [NAME], quit.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds the three scenes as a loaded scene would arrive and turns typed lines into frames,
/// messages or a printout; tests call Register and Execute directly.
/// </summary>
public static class Program {
	/// <summary>
	/// The parent is set before localPosition, so x and y are in the parent's units: under UIRoot,
	/// scaled 2/1280, a local x of 500 lands at world x 0.781.
	/// </summary>
	static GameObject Make (string name, GameObject parent, float x = 0f, float y = 0f) {
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, 0f);
		return go;
	}

	/// <summary>
	/// Inactive objects are invisible to GameObject.Find, and Engine gives their behaviours neither
	/// Start nor Update until they and their parents are active.
	/// </summary>
	static GameObject Hidden (string name, GameObject parent) {
		GameObject go = Make (name, parent);
		go.SetActive (false);
		return go;
	}

	static void Splash () {
		splash s = Make ("splash", null).AddComponent<splash> ();
		s.SceneName = "menu";
		s.splashTime = 1;
	}

	static void Menu () {
		turnon intro = Make ("turnon", null).AddComponent<turnon> ();
		intro.code = Make ("code", null);
		menu m = intro.code.AddComponent<menu> ();
		intro.uiroot = Make ("UIRoot", null);
		intro.uiroot.transform.localScale = new Vector3 (2f / 1280f, 2f / 1280f, 2f / 1280f);
		intro.st = Make ("st", null);
		NEWCODING letters = intro.st.AddComponent<NEWCODING> ();
		letters.a = Make ("a", intro.st, -1.5f);
		letters.b = Make ("b", intro.st, -1f);
		letters.c = Make ("c", intro.st, -0.5f);
		letters.d = Make ("d", intro.st, 0f);
		letters.e = Make ("e", intro.st, 0.5f);
		letters.f = Make ("f", intro.st, 1f);
		letters.g = Make ("g", intro.st, 1.5f);
		letters.w = Make ("w", intro.st, 0f, -1f);
		m.bgsnd = Make ("bgsnd", null);
		m.bgsnd.AddComponent<AudioSource> ();
		m.PlayBtn = Make ("startgame", intro.uiroot);
		m.SettingBtn = Make ("setting", intro.uiroot);
		m.HelpBtn = Make ("help", intro.uiroot);
		m.MoreGameBtn = Make ("moregames", intro.uiroot);
		m.lvlPnl = Panel ("lvlPnl", intro.uiroot, out m.lvlbackBtn, out m.lvlmoregameBtn);
		m.settingPnl = Panel ("settingPnl", intro.uiroot, out m.settingbackBtn, out m.settingmoregameBtn);
		m.helpPnl = Panel ("helpPnl", intro.uiroot, out m.helpbackBtn, out m.helpmoregameBtn);
		m.SoundBtn = Switch ("soundBtn", m.settingPnl, 200f);
		m.MusicBtn = Switch ("musicBtn", m.settingPnl, 0f);
		m.VibrateBtn = Make ("vibrateBtn", m.settingPnl, 0f, -200f);
		m.UIGrid = Make ("UIGrid", m.lvlPnl);
		m.levels = new GameObject[9];
		for (int i = 0; i < m.levels.Length; i++) {
			// i % 3 - 1 gives column -1, 0 or 1 and 1 - i / 3 gives row 1, 0 or -1, so level 5 (i
			// 4) sits at 0, 0 and level 9 at 300, -250.
			m.levels[i] = Make ((i + 1).ToString (), m.UIGrid, (i % 3 - 1) * 300f, (1 - i / 3) * 250f);
			foreach (string star in new[] { "star1", "star2", "star3" })
				Make ("inner", Make (star, m.levels[i]));
			// As the editor does, the lock is handed to the menu's field of that name.
			typeof (menu).GetField ("lockObj" + (i + 1)).SetValue (m, Make ("lock", m.levels[i]));
		}
		// The buttons start off-screen, where the menu's own set() puts them.
		intro.code.SendMessage ("set");
	}

	static GameObject Panel (string name, GameObject uiroot, out GameObject back, out GameObject moregames) {
		GameObject panel = Hidden (name, uiroot);
		back = Make ("back", panel, -500f, -400f);
		moregames = Make ("moregames", panel, 500f, -400f);
		return panel;
	}

	/// <summary>
	/// The enabled flag of each child's UITexture is the visible switch state; the button itself
	/// has no texture, and vibrateBtn gets no children at all.
	/// </summary>
	static GameObject Switch (string name, GameObject panel, float y) {
		GameObject button = Make (name, panel, 0f, y);
		Make ("on", button).AddComponent<UITexture> ();
		Make ("off", button).AddComponent<UITexture> ();
		return button;
	}

	/// <summary>
	/// play1Btn and part1 start hidden, so they can be found only after a click on playBtn or an
	/// OnTriggerEnter from a Player-tagged collider.
	/// </summary>
	static void Play () {
		NewBehaviourScript buttons = Make ("play", null).AddComponent<NewBehaviourScript> ();
		buttons.playBtn = Make ("playBtn", buttons.gameObject);
		buttons.play1Btn = Hidden ("play1Btn", buttons.gameObject);
		part trigger = Make ("part", null).AddComponent<part> ();
		trigger.part1 = Hidden ("part1", trigger.gameObject);
		NewBehaviourScript2 holder = Make ("holder", null).AddComponent<NewBehaviourScript2> ();
		holder.po = Make ("po", holder.gameObject);
	}

	/// <summary>
	/// Must run before Engine.Run, which looks names up in this table; running it again overwrites
	/// the same keys.
	/// </summary>
	public static void Register () {
		Engine.scenes["splash"] = Splash;
		Engine.scenes["menu"] = Menu;
		Engine.scenes["play"] = Play;
	}

	/// <summary>
	/// Invariant culture and at most three decimals: 0.78125 prints 0.781 and 1 prints 1 on any
	/// locale.
	/// </summary>
	static string F (float value) {
		return value.ToString ("0.###", CultureInfo.InvariantCulture);
	}

	/// <summary>Carries out one typed command.</summary>
	public static void Execute (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// wait takes a number as its second word; every other command takes an object name or
		// slash path, looked up among active objects only.
		bool named = words.Length > 1 && words[0] != "wait";
		GameObject target = named ? GameObject.Find (words[1]) : null;
		if (named && target == null) {
			Console.WriteLine ("no active object " + words[1]);
			return;
		}
		switch (words[0]) {
		// Seconds round to whole 60 Hz frames: wait 5.4 runs 324.
		case "wait":
			Engine.Wait (float.Parse (words[1], CultureInfo.InvariantCulture));
			break;
		case "click":
			target.SendMessage ("OnClick");
			break;
		case "enter":
			// The collider object joins Engine.objects like any new object, so it stays until the
			// next scene load.
			GameObject other = new GameObject ("collider");
			other.tag = words[2];
			target.SendMessage ("OnTriggerEnter", other.AddComponent<Collider> ());
			break;
		case "show":
			Console.WriteLine ("scene " + Application.loadedLevelName + ", time " + F (Time.time) + ", volume " + F (AudioListener.volume) + ", levelClicked " + menu.levelClicked);
			Console.WriteLine ("prefs: " + (File.Exists (PlayerPrefs.path) ? string.Join (" ", File.ReadAllLines (PlayerPrefs.path)) : ""));
			// ToArray copies the list first; without a name each root starts a tree, with one only
			// the target and its children print.
			foreach (GameObject go in Engine.objects.ToArray ())
				if (target == null ? go.transform.parent == null : go == target)
					Tree (go, "");
			break;
		default:
			Console.WriteLine ("commands: wait SECONDS, click NAME, enter NAME TAG, show [NAME], quit");
			break;
		}
	}

	/// <summary>
	/// Children are found by scanning Engine.objects, so they print in creation order; AudioSource
	/// and UITexture are named only when disabled.
	/// </summary>
	static void Tree (GameObject go, string indent) {
		Vector3 p = go.transform.position;
		string line = indent + go.name + (go.activeSelf ? "" : " (hidden)") + " x " + F (p.x) + " y " + F (p.y);
		if (go.transform.localEulerAngles.x != 0f)
			line += " rotation x " + F (go.transform.localEulerAngles.x);
		foreach (Behaviour b in new Behaviour[] { go.GetComponent<AudioSource> (), go.GetComponent<UITexture> () })
			if (b != null && !b.enabled)
				line += " " + b.GetType ().Name + " disabled";
		Console.WriteLine (line);
		foreach (GameObject child in Engine.objects)
			if (child.transform.parent == go.transform)
				Tree (child, indent + "  ");
	}

	static void Main (string[] args) {
		Register ();
		Engine.Run (args.Length > 0 ? args[0] : "splash");
		// help is no case of the switch, so the default prints the command list.
		Execute ("help");
		string line;
		// Input stops at end of stream or a trimmed line reading quit; an exception from one
		// command, such as a bad number, is printed and reading goes on.
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			try {
				Execute (line);
			}
			catch (Exception e) {
				Console.WriteLine (e.Message);
			}
		}
	}
}
