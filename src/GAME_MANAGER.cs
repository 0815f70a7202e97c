/*
 * Defines an empty component with no behaviour of its own.
 */
using UnityEngine;

public class GAME_MANAGER : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
