/*
 * Shows a level button as open or closed from its saved LEVEL key. When the level is open, a click
 * stores ID + 1 in Menu_TDN.GAME_ID and loads scene ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour {

	
	public Image Obj;
	public Sprite[] ObjS;
	
	public int ID;
	
	int CLOSED;
	
	
	void Start () {
	
	    // With no default given, an absent key reads 0, so a level never saved shows as open.
	    CLOSED = PlayerPrefs.GetInt("LEVEL" + ID);
		
		
		if (CLOSED == 0) {
	
	    Obj.sprite = ObjS [0];


		}else{
		
		Obj.sprite = ObjS [1];
		
		
		}
	
	
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	



		
	public void SELECT_LEVEL(){
		
		
		if (CLOSED == 0) {

  
		
				Menu_TDN.GAME_ID = ID + 1;
				Application.LoadLevel (ID);
			
			
		} else {
		
		

		}
		
		}
}
