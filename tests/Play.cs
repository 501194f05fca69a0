using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the game as a player would, through the example's input commands.</summary>
static class Play
{
	public static void Do (params string[] commands)
	{
		foreach (string c in commands) Program.Command (c);
	}

	public static void Wait (float seconds) { Do ("wait " + seconds); }

	public static GameObject Find (string name) { return GameObject.Find (name); }

	public static void Click (string name)
	{
		Rect r = Find (name).GetComponent<GUITexture> ().GetScreenRect ();
		Do ("click " + r.center.x + " " + r.center.y);
	}

	/// <summary>True when the GUITexture's centre lies on the screen.</summary>
	public static bool Shown (string name)
	{
		Vector2 c = Find (name).GetComponent<GUITexture> ().GetScreenRect ().center;
		return c.x >= 0 && c.x < Screen.width && c.y >= 0 && c.y < Screen.height;
	}

	public static void Load (string scene)
	{
		Application.LoadLevel (scene);
		Wait (2);
	}

	public static bool Drew (string text) { return GUI.drawn.Any (d => d.Contains (text)); }

	public static bool Logged (string text) { return Debug.lines.Any (l => l.Contains (text)); }
}
