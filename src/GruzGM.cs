using UnityEngine;

/// <summary>
/// Every 50th frame, if this object is farther than Distance_gruz from the car, the level fails.
/// </summary>
public class GruzGM : MonoBehaviour {
public Transform cars;
public static int seletc_gruz_random;

public float Distance_gruz;
	// Use this for initialization
	void Start () {
	
 	cars = FindObjectOfType<CarControllerV2>().transform;

	}
	
	// Update is called once per frame
	void LateUpdate () {

	if (Time.frameCount %50 == 0) {
			// The check is skipped while the car transform is missing or destroyed.
			if (cars) {

				float Distance = Vector3.Distance (cars.position, this.transform.position);

				if (Distance > Distance_gruz) {
					PauseRCS.GameOver = 1;
					return;
				}

			}
		}
	}
}
