using UnityEngine;

/// <summary>
/// The car. Other scripts read its speed and the time of day from the statics.
/// </summary>
public class CarControllerV2 : MonoBehaviour {
public static float Speed;
public static int Night_day;

Rigidbody rb;

	void Start () {
		rb = GetComponent<Rigidbody>();
	}

	void Update () {
		// km/h from the body's velocity in metres per second.
		Speed = rb.velocity.magnitude * 3.6f;
	}
}
