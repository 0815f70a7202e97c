/*
 * Holds a Music_Listern reference; Start and LateUpdate have empty bodies.
 */
using UnityEngine;

public class OnOffSounds_td : MonoBehaviour {
	
	public GameObject Music_Listern;
	

	void Start () {

	}
	

	void LateUpdate () {

	}
}
