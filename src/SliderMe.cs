using UnityEngine;

public class SliderMe : SliderAbstract
{

	protected override void TypeSpecificOnEnable ()
	{
				// The touch area reaches 1.8 heights above and below the rest spot. For a 50 px
				// rect, that is 90 px each way.
				guiTouchOffset.x = defaultRect.width * 0.5f; 
				guiTouchOffset.y = defaultRect.height * 1.8f;   

				// Calculate the joystick center position which is the local center of the GUI
				guiCenter.x = defaultRect.x + guiTouchOffset.x;
				guiCenter.y = defaultRect.y + guiTouchOffset.y;

				// Determine the input boundary
				guiBoundary.xMin = defaultRect.x - guiTouchOffset.x;
				guiBoundary.xMax = defaultRect.x + guiTouchOffset.x;
				guiBoundary.yMin = defaultRect.y - guiTouchOffset.y;
				guiBoundary.yMax = defaultRect.y + guiTouchOffset.y;

				// Show the joystick
				moveStick = true;
		
	}

	protected override void ZeroWhenUnused ()
	{
				if (lastFingerId == -1) {
						Rect pos = gui.pixelInset;
				}
		
	}

	protected override void ForEachTouch (Touch touch, Vector2 guiTouchPos)
	{
				// Latch joysticks
				bool insideRect = gui.HitTest (touch.position);
		
				// Latch the finger if this is a new touch. If we're already tracking a finger for this stick
				// the lastFingerId won't be -1 and we leave the latch as it is
				if (insideRect) {
						// Taking a finger releases it from every other stick, so one touch drives
						// one control.
						if (lastFingerId == -1 || lastFingerId != touch.fingerId) {
								// If this finger matches any of the other joysticks, "kill" it for those
								lastFingerId = touch.fingerId;
								for (int i = 0; i < joysticks.Length; i++) {
										if (joysticks [i] != this)
												joysticks [i].LatchedFinger (touch.fingerId);
								}
						}
				}

			
				if (lastFingerId == touch.fingerId) {
						// Override the gui position to match the touch position
						gui.pixelInset = new Rect (
							Mathf.Clamp(guiTouchPos.x, (guiBoundary.xMin+guiBoundary.xMax)/2, (guiBoundary.xMin+guiBoundary.xMax)/2),
							Mathf.Clamp(guiTouchPos.y, (guiBoundary.yMin+guiBoundary.yMax)/2, guiBoundary.yMax),
								gui.pixelInset.width,
								gui.pixelInset.height);
						
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
								ResetJoystick ();
				}
		
	}

	protected override void MoveJoystickGraphic ()
	{


		// This only ever sets the flag to true. Past halfway the engine stays on.
		if(!EngineOnOff.isEngineStart&& (position.y>0.5f))
		{
			EngineOnOff.isEngineStart=true;
		}
		if (useY&& EngineOnOff.isEngineStart)
						position.y = (gui.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
		
	}
}
