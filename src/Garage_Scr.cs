/*
 * Lets the player pick one of four car models: NEXT_CAR and PREV_CAR step the static Select_car,
 * LateUpdate wraps it and shows the matching model every 20th frame, and SelectCarsModel saves it
 * under SelectCar, which Start reads back.
 */
using UnityEngine;

public class Garage_Scr : MonoBehaviour {

public static int Select_car;

public GameObject[] Cars_Model;
// Use this for initialization
void Start () {
// If nothing has been saved yet, the current static value is kept.
Select_car = PlayerPrefs.GetInt("SelectCar", Select_car);
}

	// Update is called once per frame
	void LateUpdate () {

	if (Time.frameCount %20 == 0) {

		if (Select_car == 0) {
		
		Cars_Model[0].SetActive(true);
		Cars_Model[1].SetActive(false);
		Cars_Model[2].SetActive(false);
		Cars_Model[3].SetActive(false);

		}

		else if (Select_car == 1) {
			
		Cars_Model[0].SetActive(false);
		Cars_Model[1].SetActive(true);
		Cars_Model[2].SetActive(false);
		Cars_Model[3].SetActive(false);
		}

		else if (Select_car == 2) {
			
		Cars_Model[0].SetActive(false);
		Cars_Model[1].SetActive(false);
		Cars_Model[2].SetActive(true);
		Cars_Model[3].SetActive(false);
		}

		else if (Select_car == 3) {

		Cars_Model[0].SetActive(false);
		Cars_Model[1].SetActive(false);
		Cars_Model[2].SetActive(false);
		Cars_Model[3].SetActive(true);
		}
	}


	// Wrapping runs every frame, so 4 becomes 0 and -1 becomes 3 before the next display step.
	if (Select_car >= 4) {
		Select_car = 0;
	}

	if (Select_car <= -1) {
		Select_car = 3;
	}
	
	}


	public void BACK_MENU() {
		Application.LoadLevel(0);
	}

	public void NEXT_CAR() {
		Select_car = Select_car + 1;	
	}

	public void PREV_CAR() {
		Select_car = Select_car - 1;	
	}
	

	public void SelectCarsModel () {
    PlayerPrefs.SetInt("SelectCar", Select_car);
	PlayerPrefs.Save();
	}
}
