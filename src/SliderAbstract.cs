using UnityEngine;

/// <summary>
/// Touch slider base: its GUITexture's screen rect is the rest spot. Each frame every touch goes to
/// ForEachTouch, the slider resets when there is none, and position.y drives the forward thrust.
/// </summary>
public abstract class SliderAbstract : MonoBehaviour
{
	protected static SliderAbstract[] joysticks;

	public bool useY = true;
	public Vector2 position;

	protected GUITexture gui;
	protected Rect defaultRect;
	protected Vector2 guiTouchOffset;
	protected Vector2 guiCenter;
	protected Rect guiBoundary;
	protected bool moveStick;
	protected int lastFingerId = -1;

	void OnEnable ()
	{
		joysticks = FindObjectsOfType<SliderAbstract> ();
		gui = guiTexture;
		// The pixel inset takes over the whole screen rect, so the transform goes to the corner.
		defaultRect = gui.GetScreenRect ();
		transform.position = new Vector3 (0, 0, transform.position.z);
		gui.pixelInset = defaultRect;
		TypeSpecificOnEnable ();
	}

	void Update ()
	{
		if (Input.touchCount == 0)
			ResetJoystick ();
		else
			foreach (Touch touch in Input.touches)
				ForEachTouch (touch, touch.position - guiTouchOffset);
		ZeroWhenUnused ();
		MoveJoystickGraphic ();
		InputControllerHeli.vSliderValue = position.y;
	}

	public void LatchedFinger (int fingerId)
	{
		if (lastFingerId == fingerId)
			ResetJoystick ();
	}

	protected void ResetJoystick ()
	{
		gui.pixelInset = defaultRect;
		lastFingerId = -1;
		position = Vector2.zero;
	}

	protected abstract void TypeSpecificOnEnable ();
	protected abstract void ZeroWhenUnused ();
	protected abstract void ForEachTouch (Touch touch, Vector2 guiTouchPos);
	protected abstract void MoveJoystickGraphic ();
}
