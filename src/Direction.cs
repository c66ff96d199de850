using System;
using UnityEngine;

public class Direction : MonoBehaviour {

	public Texture2D wheelTexture;		// Wheel texture
	public float maximumAngle = 500;	// The maximum possible rotation of the wheel
	public float wheelSize = 256;		// The wheel size
	public Vector2 deltaPivot = Vector2.zero;	// Sometimes the texture may be unaligned from the actual rotation point, just tweak it here in that case
	public float wheelFreeSpeed = 200;	// How fast the wheel will spin back down in degrees per second

    public float RectX = 25;//wheelPosition.x
    public float RectY = 25;

	private float wheelAngle;			// Wheel angle
	private bool wheelBeingHeld;		// If the wheel being held
	private Rect wheelPosition;			// The position of the wheel on the screen
	private Vector2 wheelCenter;		// Center of the wheel
	private float wheelTempAngle;		// An angle that helps make the rotation appear smoother
	private Vector2 touchPosition;
	private int touchId = -1;

	// Use this for initialization
	void Start () {
		wheelBeingHeld = false;
        // Rect is in GUI space, origin top-left, so the wheel sits RectY pixels above the bottom
        // edge. With a 1080 screen, size 256 and RectY 25, y = 799.
        wheelPosition = new Rect(RectX, Screen.height - wheelSize - RectY, wheelSize, wheelSize);
		// Center is flipped back to touch space, origin bottom-left, so it can be compared with
		// Touch.position. With the example above, y = 1080 - 799 - 128 = 153.
		wheelCenter = new Vector2 (wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;
	}

	// Wheel angle normalized
	public float GetAngle() {
		// Returns -1 to 1 once the clamp has run. Positive when the wheel is turned to the left,
		// because a touch right of center lowers the angle.
		return wheelAngle / maximumAngle;
	}

	// Update is called once per frame
	void Update () {
		if (wheelBeingHeld) {		// We are currently holding the wheel
			foreach (Touch touch in Input.touches) {		// Because we could have more than one touches in the screen
				if (touch.fingerId == touchId) {			// We found our finger
					touchPosition = touch.position;			// Update touch location

					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)      // Touch ended or was destroyed
						wheelBeingHeld = false;				// Stop holding
				}
			}

			// Vector2.Angle is unsigned, 0 to 180, so the side of the center is taken from x
			// below. touchPosition keeps its last value if the tracked finger is no longer
			// reported.
			float targetangle = Vector2.Angle (Vector2.up, touchPosition - wheelCenter);		// Locate the angle of the touch relative to the center of the wheel

			// Near the center the angle swings wildly for tiny moves. Those frames are skipped,
			// but wheelTempAngle is still updated below, so the next frame starts from the new
			// angle without a jump.
			if (Vector2.Distance (touchPosition, wheelCenter) > 20) {		// We touched too close to the center, map angles only when the touch remains further than 20px from center
				// Only the change since last frame is applied, so the wheel can pass one full turn
				// up to maximumAngle degrees instead of snapping to the touch angle.
				if (touchPosition.x > wheelCenter.x)						// Map the delta angle
					wheelAngle -= (targetangle - wheelTempAngle);
				else
					wheelAngle += (targetangle - wheelTempAngle);
			}

			// Limit the angle to my maximum angle
			if (wheelAngle > maximumAngle)
				wheelAngle = maximumAngle;

			else if (wheelAngle < -maximumAngle)
				wheelAngle = -maximumAngle;

			// Must run every held frame, even when the mapping above was skipped. Otherwise the
			// next delta would span several frames.
			wheelTempAngle = targetangle;
		} 

		else {		// Free rotate
			foreach (Touch touch in Input.touches) {		// Because we could have more than one touches in the screen
				if (touch.phase == TouchPhase.Began) {
					// Touch y is flipped to GUI space before the hit test, because wheelPosition
					// is a GUI rect.
					if(wheelPosition.Contains(new Vector2(touch.position.x, (Screen.height - touch.position.y)))) {		// Did we touch the wheel?

						wheelBeingHeld = true;			// Yes we did, start holding the wheel

						// Seeds the previous angle so the first held frame gives a delta of zero
						// rather than a jump.
						wheelTempAngle = Vector2.Angle (Vector2.up, touch.position - wheelCenter);	// Set an initial angle that will help make the rotation smooth

						touchId = touch.fingerId;		// Save the id of the finger moving the wheel
					}
				}
			}

			// The spring-back runs only on frames with no hold. On the frame a new hold starts it
			// still runs once.
			if (!Mathf.Approximately(0, wheelAngle))	// We are still rotating
			{
				float deltaTempAngle = wheelFreeSpeed * Time.deltaTime;				// Find the delta angle in degrees by using the set speed and delta time

				// Snaps to zero when the step would overshoot. Without it the wheel would
				// oscillate around center. For example, 200 deg/s at 0.1 s gives a 20 degree step,
				// so an angle of 15 becomes 0.
				if (Mathf.Abs(deltaTempAngle) > Mathf.Abs(wheelAngle))				// We had a huge frame time and the wheel did not rotate for a considerable amount of time
				{
					wheelAngle = 0;
					// Returning early is safe because nothing follows in Update.
					return;
				}
				
				if (wheelAngle > 0)					// Rotate back in contrary direction of the wheel
					wheelAngle -= deltaTempAngle;
				else
					wheelAngle += deltaTempAngle;

			}
		}
	}

        void OnGUI() {
		// RotateAroundPivot changes GUI.matrix for all later GUI calls, so the matrix is restored
		// after drawing.
		Matrix4x4 matrixBackup = GUI.matrix;
		// rotate with respect to pivot 
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
        GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = matrixBackup;
        }
}
