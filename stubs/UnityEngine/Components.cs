// Stand-in for the Unity engine's built-in components and assets (GUITexture, GUIText, Collider,
// Rigidbody, Animator, textures, clips, GUI styles): data and the little behaviour the game calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Font : Object { }

	public enum FontStyle { Normal, Bold }

	public class GUIStyle
	{
		public FontStyle fontStyle;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
		public GUIStyle box = new GUIStyle ();
	}

	/// <summary>A screen-space picture: its rect comes from the viewport position, scale and pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect (
				(p.x - s.x / 2) * Screen.width + pixelInset.x,
				(p.y - s.y / 2) * Screen.height + pixelInset.y,
				s.x * Screen.width + pixelInset.width,
				s.y * Screen.height + pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition) { return GetScreenRect ().Contains (screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	/// <summary>A sphere of radius around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;

		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody> () != null) return t.GetComponent<Rigidbody> ();
				return null;
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, int> integers = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) { integers [name] = value; }
		public int GetInteger (string name) { int v; integers.TryGetValue (name, out v); return v; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}
}
