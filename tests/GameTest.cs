using System;
using System.IO;
using UnityEngine;
using Xunit;

// Engine state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test gets its own save file and drives the example's scenes with its commands.</summary>
public abstract class GameTest : IDisposable {
	readonly string save = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");

	protected GameTest () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS", save);
		Program.Register ();
	}

	public void Dispose () {
		File.Delete (save);
	}

	protected static void Run (string scene, params string[] commands) {
		Engine.Run (scene);
		Do (commands);
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands)
			Program.Execute (command);
	}

	/// <summary>What the commands print.</summary>
	protected static string Output (params string[] commands) {
		TextWriter console = Console.Out;
		StringWriter said = new StringWriter ();
		Console.SetOut (said);
		try {
			Do (commands);
		}
		finally {
			Console.SetOut (console);
		}
		return said.ToString ();
	}

	protected static bool Shown (string path) {
		return GameObject.Find (path) != null;
	}

	protected static Vector3 At (string path) {
		return GameObject.Find (path).transform.position;
	}

	protected static void Save (params string[] pairs) {
		foreach (string pair in pairs)
			PlayerPrefs.SetInt (pair.Split ('=')[0], int.Parse (pair.Split ('=')[1]));
	}
}
