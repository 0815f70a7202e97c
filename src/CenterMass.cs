/*
 * Sets this object's Rigidbody center of mass at startup from the com marker's local position,
 * scaled per axis.
 */
using UnityEngine;

public class CenterMass : MonoBehaviour {
	public Transform com;
	public Rigidbody rb;

	void Start () {
		rb = GetComponent<Rigidbody>();
		// Example: marker at (0,-1,0) with local scale (1,2,1) gives (0,-2,0).
		rb.centerOfMass = new Vector3(
			com.localPosition.x * transform.localScale.x,
			com.localPosition.y * transform.localScale.y,
			com.localPosition.z * transform.localScale.z
		);
	}
}
