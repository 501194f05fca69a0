using UnityEngine;

/// <summary>
/// Runs a level: shows the task and waits paused, ends the level on the last ring, a crash or the
/// timer, and opens the pause popup.
/// </summary>
public class GameManager : MonoBehaviour {

	public GUITexture pauseGui;
	public GameObject pausePopUp;

	private Vector3 pauseObjPos = new Vector3 (-5f, 0f, 0f);

	void Start () {
		Instantiate (Resources.Load ("TaskBox"));
		Instantiate (Resources.Load ("TaskText"));
		// Time stands still until TaskHandler closes the task box.
		Time.timeScale = 0;
	}

	void Update () {
		if (pauseGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
			pausePopUp.transform.position = Vector3.zero;
			Time.timeScale = 0;
			// PauseHandler's EnableSound brings the volume back.
			AudioListener.volume = 0;
		}
	}

	void CheckLevelComplete () {
		// The collected ring is only destroyed at the end of this frame, so the last ring still counts.
		if (GameObject.FindGameObjectsWithTag ("Ring").Length == 1) {
			GameObject.Find ("TimeManager").SendMessage ("TimerFalse");
			PlayerPrefs.SetInt ("Score", (int)TimeManager.guiTime);
			Application.LoadLevel ("LevelComplete");
		}
	}

	void LevelFail () {
		PlayerPrefs.SetInt ("Score", 0);
		Application.LoadLevel ("LevelFail");
	}

	void LevelFailByTime () {
		// The wait lets the explosion show first.
		Invoke ("LevelFail", 2f);
	}

	void HidePausePopUp () {
		pausePopUp.transform.position = pauseObjPos;
	}
}
