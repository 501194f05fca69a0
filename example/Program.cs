// The start: plays the engine's host part. It registers the scenes, loads "Menu", then reads typed
// commands from stdin (click, touch, axis, wait, show) and runs frames.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static partial class Program
{
	public static void Main ()
	{
		Begin ();
		string line;
		while ((line = Console.ReadLine ()) != null) Command (line);
	}

	/// <summary>A fresh engine with every scene and resource registered, on the "Menu" scene.</summary>
	public static void Begin ()
	{
		Engine.Reset ();
		Register ();
		Application.LoadLevel ("Menu");
		Engine.Frame ();
	}

	public static void Command (string line)
	{
		string[] w = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		Func<int, float> f = i => float.Parse (w [i], CultureInfo.InvariantCulture);
		switch (w [0]) {
		case "click":
			Input.mousePosition = new Vector3 (f (1), f (2), 0);
			Input.buttonDown = true;
			Engine.Frame ();
			Engine.Frame ();
			break;
		case "touch":
			TouchPhase phase = (TouchPhase)Enum.Parse (typeof(TouchPhase), w [4], true);
			Input.touches = Input.touches.Where (t => t.fingerId != (int)f (1))
				.Concat (new[] { new Touch { fingerId = (int)f (1), position = new Vector2 (f (2), f (3)), phase = phase } }).ToArray ();
			Engine.Frame ();
			break;
		case "axis":
			Input.axes [w [1]] = f (2);
			break;
		case "wait":
			for (int i = 0; i < Math.Round (f (1) / Engine.frameTime); i++) Engine.Frame ();
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName);
		foreach (GameObject g in Engine.objects.Where (o => o.activeInHierarchy)) {
			string line = "  " + g.name + " " + g.transform.position;
			GUITexture t = g.GetComponent<GUITexture> ();
			if (t) line += " rect " + t.GetScreenRect () + " texture " + (t.texture ? t.texture.name : "none") + " alpha " + t.color.a.ToString ("0.##");
			GUIText text = g.GetComponent<GUIText> ();
			if (text) line += " text '" + text.text.Replace ("\n", "\\n") + "'";
			Console.WriteLine (line);
		}
		foreach (string d in GUI.drawn) Console.WriteLine ("  drew " + d);
		foreach (var p in PlayerPrefs.values) Console.WriteLine ("  pref " + p.Key + " = " + p.Value);
	}
}
