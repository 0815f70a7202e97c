/*
 * Every 80th frame, ends the level when the car's pivot is within 2.7 units of this object and its
 * speed is below 0.1.
 */
using UnityEngine;

public class Finish : MonoBehaviour {
public Transform car_pivot;

public GameObject Finish_object;

	void Start () {
	
		car_pivot = FindObjectOfType<CarControllerV2>().transform;
	}
	
	
	void LateUpdate () {
	if (Time.frameCount %80 == 0) {
			float Distance = Vector3.Distance (car_pivot.position, this.transform.position);
			if (Distance < 2.7f & CarControllerV2.Speed < .1f) {
				Finish_object.SetActive(false);
				PauseRCS.FinishLevel = 1;
				

			}
		}
	}
}
