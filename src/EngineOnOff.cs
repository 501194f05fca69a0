using UnityEngine;

/// <summary>
/// Engine button of the level: a tap switches the engine on or off. A level starts with it off.
/// </summary>
public class EngineOnOff : MonoBehaviour
{
	public static bool isEngineStart;

	void Start ()
	{
		isEngineStart = false;
	}

	void Update ()
	{
		if (guiTexture.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			isEngineStart = !isEngineStart;
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
	}
}
