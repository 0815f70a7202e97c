using UnityEngine;

public class Collide_parking : MonoBehaviour {

// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void Update () {
	
}

/// <summary>
/// Any collision with an object tagged "Ograda" fails the level. Other hits are ignored.
/// </summary>
void OnCollisionEnter (Collision collision)
{
if(collision.gameObject.CompareTag("Ograda"))
{
PauseRCS.GameOver = 1;
}

}
}
