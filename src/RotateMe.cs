/*
 * A trigger zone that snaps whatever enters it to a fixed yaw. It also publishes its turn side to
 * InputControllerHeli.isRight and one of its own coordinates to AutoCam.zval. Start clears the
 * "Isturning" and "isGamePause" prefs.
 */
using UnityEngine;

public class RotateMe : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.SetString("Isturning", "false");
		PlayerPrefs.SetString("isGamePause", "false");
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		InputControllerHeli.isRight = this.isRight;
		Debug.Log(col.gameObject.name);
		Debug.Log(col.gameObject.name);
		// The entering collider must have a parent or this throws; the parent is what gets
		// rotated.
		this.colobj = col.transform.parent.gameObject;
		col.transform.parent.gameObject.transform.rotation = Quaternion.Euler(0f, this.rotationval, 0f);
		if (InputControllerHeli.isRight)
		{
			// Right turns store this zone's z, others its x.
			AutoCam.zval = base.transform.position.z;
			return;
		}
		AutoCam.zval = base.transform.position.x;
	}

	private void ResetPlayerPrefs()
	{
		PlayerPrefs.SetString("Isturning", "false");
		PlayerPrefs.SetString("isGamePause", "false");
		this.colobj.transform.rotation = Quaternion.Euler(0f, this.rotationval, 0f);
	}

	private void SmoothRotate()
	{
		if (this.Player)
		{
			this.Player.transform.rotation = Quaternion.Slerp(this.Player.transform.rotation, base.transform.rotation, Time.deltaTime * 0.1f);
			if (base.transform.rotation == this.Player.transform.rotation)
			{
				Debug.Log("Same");
			}
			this.turnMe = false;
		}
	}

	private GameObject colobj;

	public int rotationval;

	public bool isRight;

	public bool turnMe;

	public GameObject Player;

	public int rotationVal;
}
