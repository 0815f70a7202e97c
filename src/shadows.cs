/*
 * Each frame, puts this object at entity's x and z at a fixed height of −1.9. It copies entity's
 * rotation with the quaternion's x and z parts zeroed, then tilts it rotateX degrees about its own
 * X axis.
 */
using UnityEngine;

public class shadows : MonoBehaviour 
{
	public Transform entity;
	public float rotateX;
	void Start () 
	{
	}

	void Update () 
	{
		Vector3 pos = entity.position;
		pos.y = -1.9f;

		transform.position = pos;
		
		Quaternion rot = entity.rotation;

		rot.x = 0f;
		rot.z = 0f;

		transform.rotation = rot;
		transform.Rotate(Vector3.right, rotateX);//Rotate X

	}
}
