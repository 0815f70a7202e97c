/*
 * Reacts to objects entering this trigger. A collider named "Koleso1" hides the shadow projector,
 * disables the follow camera and sets the shared PauseRCS.GameOver flag. "ColiderW" spawns the PS
 * and PS2 effects on the water surface below the car. Start must find the camera and car first,
 * because both handlers use them.
 */
using UnityEngine;

public class Triger_die_wat : MonoBehaviour {
	public SmoothCameraC1_ORIR ScriptCamera;
	public CarControllerV2 car;
	public ParticleSystem PS;
	public ParticleSystem PS2;
	public GameObject ShadowProjector;
	public Transform Water;
	void Start () 
	{
		ScriptCamera = FindObjectOfType<SmoothCameraC1_ORIR>();		
		ScriptCamera.enabled = true;
		car = FindObjectOfType<CarControllerV2>();
}
 

	void Update () 
	{
	}
	void OnTriggerEnter (Collider other) 
	{
		 if (other.gameObject.name == "Koleso1")
			{
				if ( ShadowProjector )
                {
				ShadowProjector.SetActive (false);
                }
				ScriptCamera.enabled = false;
				PauseRCS.GameOver = 1;
			}	
		if (other.gameObject.name == "ColiderW" )
		{
				if ( PS )
   		     {
								// Both effects take the car's x and z at the Water transform's
								// height, and the first is placed 3.5 units further along world z.
								Instantiate(PS, new Vector3 (car.transform.position.x, Water.transform.position.y, car.transform.position.z + 3.5f), Quaternion.Euler(-90f, 0, 0));
									
								Instantiate(PS2, new Vector3 (car.transform.position.x, Water.transform.position.y, car.transform.position.z), Quaternion.Euler(-90f, 0, 0));

		}
	}
}
}
