// Stand-in for the iTween plug-in: MoveTo, FadeTo and ScaleTo really move, fade and scale the object
// over "time" seconds after "delay"; every ease type is linear. A new tween of the same kind on an
// object replaces the running one, as iTween does.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine }

	string kind;
	Hashtable args;
	float created;
	bool running;
	Vector3 from;

	public static Hashtable Hash (params object[] pairs)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < pairs.Length; i += 2) table [pairs [i]] = pairs [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, "fade", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.components.OfType<iTween> ().ToArray ())
			if (old.kind == kind) {
				target.components.Remove (old);
				old.destroyed = true;
			}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.created = Time.time;
	}

	float Arg (string key, float otherwise) { return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise; }

	Vector3 Current {
		get {
			if (kind == "move") return transform.position;
			if (kind == "scale") return transform.localScale;
			return new Vector3 (guiTexture ? guiTexture.color.a : 1, 0, 0);
		}
		set {
			if (kind == "move") transform.position = value;
			else if (kind == "scale") transform.localScale = value;
			else if (guiTexture) { Color c = guiTexture.color; c.a = value.x; guiTexture.color = c; }
		}
	}

	void Update ()
	{
		float elapsed = Time.time - created - Arg ("delay", 0);
		if (elapsed < 0) return;
		if (!running) { running = true; from = Current; }
		Vector3 to = kind == "fade" ? new Vector3 (Arg ("alpha", from.x), 0, 0) : new Vector3 (Arg ("x", from.x), Arg ("y", from.y), Arg ("z", from.z));
		float time = Arg ("time", 0), t = time > 0 ? Mathf.Clamp (elapsed / time, 0, 1) : 1;
		Current = from + (to - from) * t;
		if (t >= 1) Destroy (this);
	}
}
