/*
 * Start and Update have empty bodies, so this component does no work.
 */
using UnityEngine;

public class screenresolution : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
