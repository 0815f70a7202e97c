/*
 * A level button's lock state depends on saved money. The level opens once the saved total reaches
 * Open_amount_money, and the unlock is saved. This code only ever writes 0 to the level's key, so
 * dropping below the price later does not close it here. Clicking an open level loads the scene
 * with build index ID; clicking a closed one only plays Clip_Close.
 */
using UnityEngine;
using UnityEngine.UI;

public class SELECT_LEVEL : MonoBehaviour {

	public int Open_amount_money;
   public GameObject TextMoneyLV;

	public AudioClip Clip_Close;
	public Image ImageLevel;
	public Sprite[] SpriteLevel;
	
	public int ID;
	
	public int CLOSED;
	
	int moneyALLS;
	
	
	void Start () {
	
	
	    moneyALLS = PlayerPrefs.GetInt("Moneyall",Menu_TDN.Money_all);
	    	
	    	
	    // Example: 300 saved against a price of 250 writes 0 to this level's key. A key never
	    // written reads as the default 1, which means closed.
	    if (moneyALLS   >= Open_amount_money) {
	        PlayerPrefs.SetInt("LEVEL" + ID, 0);
	        PlayerPrefs.Save ();
	    }
	
	    CLOSED = PlayerPrefs.GetInt("LEVEL" + ID, 1);
	
	    if (CLOSED == 0) {
	
	        ImageLevel.sprite = SpriteLevel [0];
	        TextMoneyLV.SetActive(false);
	
	
	    }
	    else {
	
	        ImageLevel.sprite = SpriteLevel [1];
	        TextMoneyLV.SetActive(true);
	
	    }
	
	
	

	}



		
	public void SELECT_LEVELS() {


		if (CLOSED == 0) {

            Menu_TDN.HidePanel = 1;
                 Menu_TDN.LOADING_SCREEN = 1;
              Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 0;
            Menu_TDN.PANEL_SHOW_PARKING_SESON1 = 0;
				Application.LoadLevel (ID);


		} else {
		
		
		AudioSource.PlayClipAtPoint(Clip_Close, Camera.main.transform.position);
		}
		
		}
}
