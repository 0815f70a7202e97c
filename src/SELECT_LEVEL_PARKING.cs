using UnityEngine;
using UnityEngine.UI;

public class SELECT_LEVEL_PARKING : MonoBehaviour {

	
	public AudioClip Clip_Close;
	public Image ImageLevel;
	public Sprite[] SpriteLevel;
	public GameObject money_panel;
	public int ID;
	
	public int CLOSED;
	
	
	void Start () {


		if (ID == 1) {
			// Level 1 is forced open on every Start so the first parking level is always playable.
			PlayerPrefs.SetInt("LEVEL_PARKING1", 0);//Открываем первый уровень
		}

		// Missing key defaults to 1, so a parking level never unlocked reads as closed.
		CLOSED = PlayerPrefs.GetInt("LEVEL_PARKING" + ID ,1);
		
		
		
		if (CLOSED == 0) {
			
			ImageLevel.sprite = SpriteLevel [0];
			
			
		}else{
			
			ImageLevel.sprite = SpriteLevel [1];
			
   
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SELECT_LEVELS_PARKING(){
		
		
		if (CLOSED == 0) {


            Menu_TDN.LOADING_SCREEN = 1;
            money_panel.SetActive(false);
			// The static ID is read by the parking scene to pick which level to run.
			LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING = ID;
			Application.LoadLevel ("ParkingMode");
			
			
		} else {
			
			
			AudioSource.PlayClipAtPoint(Clip_Close, Camera.main.transform.position);
		}
		
	}
}
