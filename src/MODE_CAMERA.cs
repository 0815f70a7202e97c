/*
 * Each left click that hits Camera_button advances a camera mode counter through the values 0 to
 * 11, and the pivot is placed every frame from shared static coordinates. Mode 1 shows the first
 * two hide_objects and hides the third; every other mode does the reverse, so the array needs at
 * least three entries. pos_x, pos_y, pos_z and rot_y are public statics reapplied each Update, so
 * a write to them from anywhere moves the pivot on the next frame.
 */
using UnityEngine;

public class MODE_CAMERA : MonoBehaviour {
	RaycastHit hit;
	public static int CAMERA_MODE1 = 0;
	public AudioClip Click_sound;
	public Transform camera;
	public GameObject Camera_button;
	public GameObject Camera_PIVOT_ENTITY;
	public static float pos_x;
	public static float pos_y;
	public static float pos_z;
	public static float rot_y;
	
	public GameObject[] hide_objects;

	// Use this for initialization
	void Start () {

	pos_x = 0;
	pos_y = 1;
	pos_z = 0;

	rot_y = 0;

		CAMERA_MODE1 = 0;
		

	}
	
	// Update is called once per frame

	void Update () {


		if (CAMERA_MODE1 == 1) {
		hide_objects[0].SetActive(true);
		hide_objects[1].SetActive(true);
		hide_objects[2].SetActive(false);

		}else{
		hide_objects[0].SetActive(false);
		hide_objects[1].SetActive(false);
		hide_objects[2].SetActive(true);
		}


		Camera_PIVOT_ENTITY.transform.localPosition = new Vector3(pos_x, pos_y, pos_z);

		Camera_PIVOT_ENTITY.transform.localEulerAngles = new Vector3(0, rot_y, 0);


				if (Input.GetMouseButtonUp (0)) {
						Ray obj_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (obj_ray, out hit))
								if (hit.collider.gameObject == Camera_button) {
				     
										CAMERA_MODE1++;
										PlaySound_click_button ();
										
								}
				}
		
		
		// The wrap check runs after the click, so a click at mode 11 reaches 12 and is reset to 0
		// in the same frame.
		if (CAMERA_MODE1 == 12) {
			CAMERA_MODE1 = 0;

		}
		
		}
	
	
	
	
	
	
	void PlaySound_click_button () {
		AudioSource.PlayClipAtPoint (Click_sound, camera.position);
		
		
		}
	
	
}
