using UnityEngine;

public class Enabled_light_st : MonoBehaviour {
public Light lights_objetcs;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Values other than 0 or 1 leave the light unchanged.
		if (CarControllerV2.Night_day == 1) {
			lights_objetcs.enabled = true;
		}
		if (CarControllerV2.Night_day == 0) {
			lights_objetcs.enabled = false;
		}
	}
}
