using UnityEngine;

public class rotate_sprite : MonoBehaviour
{
	public float Rotate_x;//Sprite Rotate X
	public float Rotate_y;//Sprite Rotate Y
	public float Rotate_z;//Sprite Rotate Z
	public bool start_rotate;
	void Start () 
	{
	}
 
	void Update () 
	{
		// Rotate_z is in degrees per second around local Z.
		transform.Rotate(new Vector3(0, 0, Rotate_z)  * Time.deltaTime);
	}
	
}
