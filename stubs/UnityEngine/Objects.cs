// Stand-in for the Unity engine's object model: Object (with Unity's null rule), GameObject,
// Component, Transform, Behaviour, MonoBehaviour. Plain working behaviour, only what is called.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : !Dead (b) && ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }

		public static void Destroy (Object o) { if (o) Engine.destroys.Add (o); }

		/// <summary>
		/// Casts to GameObject, so passing a Component throws InvalidCastException here, whereas
		/// Unity also clones components.
		/// </summary>
		public static Object Instantiate (Object original) { return Engine.Clone ((GameObject)original); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone ((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static T FindObjectOfType<T> () where T : Object { return FindObjectsOfType<T> ().FirstOrDefault (); }

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return Engine.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			// The Transform is not added to components, so GetComponent<Transform> () gives null,
			// unlike Unity, where it returns the transform.
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value) Engine.DisableTree (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : class { return components.OfType<T> ().FirstOrDefault (); }

		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public void SendMessage (string methodName, object value = null)
		{
			if (!Engine.Send (this, methodName, value))
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy); }

		public static GameObject FindWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage (methodName, value); }
		internal Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		/// <summary>
		/// Ignores every parent's scale, unlike Unity, which scales localPosition by the parent's
		/// lossy scale before rotating it; the two agree only while every parent keeps a scale of
		/// one.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }

		public void Translate (Vector3 v) { position += rotation * v; }

		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler (eulers); }

		public void LookAt (Transform target) { rotation = Quaternion.LookRotation (target.position - position); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool enableCalled, started;

		public bool enabled {
			get { return isEnabled; }
			set {
				isEnabled = value;
				if (!value) Engine.Disable (this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { Engine.invokes.Add (Tuple.Create (this, methodName, Engine.clock + time)); }

		public static void print (object message) { Debug.Log (message); }
	}
}
