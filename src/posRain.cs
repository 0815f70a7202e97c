/*
 * Each frame, keeps this object at a fixed world offset (X, Y, Z) from Pivot's position, ignoring
 * Pivot's rotation.
 */
using UnityEngine;

public class posRain : MonoBehaviour
{
	public GameObject Pivot;//position parent
	public float X;//X
	public float Y;//Y
	public float Z;//Z
	void Start () 
	{
	}
 
	void Update () 
	{
		transform.position = new Vector3 (Pivot.transform.position.x + X, Pivot.transform.position.y + Y, Pivot.transform.position.z+Z);
	
	}
	
}
