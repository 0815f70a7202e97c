/*
 * Lets touch input drive an orthographic camera: one finger pans, and two fingers pan, rotate
 * about the view axis and zoom together. Update compares each frame's touches with positions saved
 * in oldTouchPositions, plus oldTouchVector and oldTouchDistance for two fingers. A null slot
 * marks a gesture that has just started and has no baseline yet.
 */
using UnityEngine;

public class TouchCamera : MonoBehaviour
{
	Vector2 oldTouchVector;
	float oldTouchDistance;
	Vector2?[] oldTouchPositions = {
		null,
		null
	};
	void Update()
	{
		if (Input.touchCount == 0) {
			oldTouchPositions[0] = null;
			oldTouchPositions[1] = null;
		} else if (Input.touchCount == 1) {
            // A new single touch, or a drop from two fingers to one, only stores a baseline so the
            // camera does not jump.
            if (oldTouchPositions[0] == null || oldTouchPositions[1] != null) 
				{
				oldTouchPositions[0] = Input.GetTouch(0).position;
				oldTouchPositions[1] = null;
			} else {
					Vector2 newTouchPosition = Input.GetTouch(0).position;
			// The visible height is 2 × orthographicSize world units, so pixels scale by that over
			// pixelHeight; size 5 at 1000 px turns a 100 px drag into 1 unit.
			transform.position += transform.TransformDirection((Vector3)((oldTouchPositions[0] - newTouchPosition) * camera.orthographicSize / camera.pixelHeight * 2f));
			oldTouchPositions[0] = newTouchPosition;
			}
		} 
			else {
				// The second finger has only just landed, so this frame only records the starting
				// vector and distance.
				if (oldTouchPositions[1] == null) {
					oldTouchPositions[0] = Input.GetTouch(0).position;
					oldTouchPositions[1] = Input.GetTouch(1).position;
			oldTouchVector = (Vector2)(oldTouchPositions[0] - oldTouchPositions[1]);
					oldTouchDistance = oldTouchVector.magnitude;
		} else {
					Vector2 screen = new Vector2(camera.pixelWidth, camera.pixelHeight);
					Vector2[] newTouchPositions = {
				Input.GetTouch(0).position,
				Input.GetTouch(1).position
						};
			Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
            float newTouchDistance = newTouchVector.magnitude;
			transform.position += transform.TransformDirection((Vector3)((oldTouchPositions[0] + oldTouchPositions[1] - screen) * camera.orthographicSize / screen.y));
            // The normalized cross product is the sine of the signed turn between finger vectors;
            // clamping keeps rounding from pushing Asin's input past ±1.
            transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, Mathf.Asin(Mathf.Clamp((oldTouchVector.y * newTouchVector.x - oldTouchVector.x * newTouchVector.y) / oldTouchDistance / newTouchDistance, -1, 1)) / Mathf.PI * 180));
						// If the fingers move twice as far apart, the size halves, which zooms in
						// by a factor of 2.
						camera.orthographicSize *= oldTouchDistance / newTouchDistance;
					transform.position -= transform.TransformDirection((Vector3)((newTouchPositions[0]  + newTouchPositions[1] - screen) * camera.orthographicSize / screen.y));
				oldTouchPositions[0] = newTouchPositions[0];
				oldTouchPositions[1] = newTouchPositions[1];
				oldTouchVector = newTouchVector;
					oldTouchDistance = newTouchDistance;
						}
	}
}
}
