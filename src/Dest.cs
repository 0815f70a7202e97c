using UnityEngine;

public class Dest : MonoBehaviour {
private Light LightSource;
private float intensity;
	// Use this for initialization
	void Start () {
	
		// Destroyed after 4 s. Intensity falls from 5 at 3 per second and reaches 0 after about
		// 1.7 s.
		Destroy(this.gameObject,4);
		LightSource = GetComponent<Light>();
		intensity = 5;
		LightSource.intensity = intensity;

	}
	
	// Update is called once per frame
	void Update () {

		intensity -= 3 * Time.deltaTime;
		LightSource.intensity = intensity;

		if (intensity <= 0) {
			LightSource.enabled = false;
		}

	}
}
