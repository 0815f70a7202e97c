/*
 * Holds a target Transform and has no behaviour of its own.
 */
using UnityEngine;

public class LensFlareZilFares : MonoBehaviour {


public Transform target;
	void Start () {
	}
	
	
	void Update () {
	}
}
