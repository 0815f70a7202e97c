using UnityEngine;

public class FinishTrigerParking : MonoBehaviour {

	public GameObject Finish_object;
// Use this for initialization
void Start () {

}

// Update is called once per frame
void Update () {

}

void OnTriggerStay (Collider other)
{

// The collider must be named exactly "TrigerFinish". The level finishes once the car is nearly
// stopped inside it.
if(other.gameObject.name =="TrigerFinish" & CarControllerV2.Speed <= .1f){
Finish_object.SetActive(false);
PauseRCS.FinishLevel = 1;
}
}
}
