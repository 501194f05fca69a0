using UnityEngine;

/// <summary>
/// The menu's camera. View 0 faces the menu and views 1 to 5 the helicopters. On a helicopter view
/// the select button loads the level when that helicopter is unlocked, and opens the store when not.
/// </summary>
public class CamSwitch : MonoBehaviour {

	public Transform[] camViews;
	public GUITexture selectGui;

	private int camIndex;

	void Start () {
		MoveCam ();
	}

	void Update () {
		if (camIndex > 0 && selectGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, transform.position);
			// IsHeliLock1 to IsHeliLock5 read "false" once that helicopter is open.
			if (PlayerPrefs.GetString ("IsHeliLock" + camIndex) == "false") {
				Application.LoadLevel ("Loading");
			} else {
				GameObject.Find ("MenuManager").SendMessage ("OpenStore");
			}
		}
	}

	void SwitchCamPositive () {
		if (camIndex < 5) camIndex++;
		MoveCam ();
	}

	void SwitchCamNegative () {
		if (camIndex > 1) camIndex--;
		MoveCam ();
	}

	void SitchCamZero () {
		camIndex = 0;
		MoveCam ();
	}

	void MoveCam () {
		Vector3 view = camViews [camIndex].position;
		iTween.MoveTo (gameObject, iTween.Hash ("x", view.x, "y", view.y, "z", view.z, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		selectGui.gameObject.SetActive (camIndex > 0);
	}
}
