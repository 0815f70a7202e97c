using UnityEngine;

/// <summary>
/// Follows the car: each LateUpdate moves a step toward the car's position plus Offset.
/// </summary>
public class SmoothCameraC1_ORIR : MonoBehaviour {
public Transform car;
public Vector3 Offset;
public float Smooth = 5;

	void Start () {
		car = FindObjectOfType<CarControllerV2>().transform;
	}

	void LateUpdate () {
		transform.position = Vector3.Lerp(transform.position, car.position + Offset, Smooth * Time.deltaTime);
	}
}
