using UnityEngine;

public class Dest : MonoBehaviour {
private Light Ligh;
private float inte;
	// Use this for initialization
	void Start () {
	
		// Destroyed after 4 s. Intensity falls from 5 at 3 per second and reaches 0 after about
		// 1.7 s.
		Destroy(this.gameObject,4);
		Ligh = GetComponent<Light>();
		inte = 5;
		Ligh.intensity = inte;

	}
	
	// Update is called once per frame
	void Update () {

		inte -= 3 * Time.deltaTime;
		Ligh.intensity = inte;

		if (inte <= 0) {
			Ligh.enabled = false;
		}

	}
}
