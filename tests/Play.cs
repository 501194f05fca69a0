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

	/// <summary>Level n after the loading screen, with its task box still up.</summary>
	public static void StartLevel (int n)
	{
		Program.Begin ();
		PlayerPrefs.SetInt ("Level", n);
		Load ("Loading");
	}

	/// <summary>Closes the task box, starts the engine and drags the slider to the top.</summary>
	public static void TakeOff ()
	{
		Click ("task_bg");
		Click ("EngineOnOff");
		Do ("touch 1 1182 110 began", "touch 1 1182 300 moved");
	}

	public static Transform Heli { get { return GameObject.FindWithTag ("Player").transform; } }

	public static bool Drew (string text) { return GUI.drawn.Any (d => d.Contains (text)); }

	public static bool Logged (string text) { return Debug.lines.Any (l => l.Contains (text)); }
}
