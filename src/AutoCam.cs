using UnityEngine;

/// <summary>
/// Camera rig value that RotateMe sets when the helicopter passes a turn point.
/// </summary>
public class AutoCam : MonoBehaviour
{
	public static float zval;
}
