/*
 * Runs one gameplay scene's session. Start applies saved settings from PlayerPrefs and resets the
 * shared static flags. LateUpdate fades in a black overlay, mirrors PauseGame into
 * AudioListener.pause and opens the game-over or finish panel once. PauseGame, GameOver and
 * FinishLevel are public statics, so any code can raise an end state and this component reacts on
 * its next LateUpdate. Panel swaps run as coroutines that animate the old panel out and the new
 * one in, then freeze time. The exit methods write money and unlock keys to PlayerPrefs before
 * loading a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class PauseRCS : MonoBehaviour {
	
	
	
	public GameObject Audio_Sounds_Camera;
	public GameObject Audio_Sounds_Level;
	
	public GameObject Hud_Control;
	
	public CanvasGroup PausePanel;
	public CanvasGroup GameButtonsPanel;
	
	public AudioListener Listern;
	
	public static int PauseGame = 0;
	
	public static int GameOver;
	public CanvasGroup GameOverPanel;
	
	public static int FinishLevel;
    public CanvasGroup FinishPanel;
	
	public CanvasGroup LoadingScreen;
	public CanvasGroup BlackScreen;
	
	float AlphaBS;
	
	int StartPanelMode;
	
	public AudioSource RadioMR;
	
	
	public Light LightSun;
	public Light LightSunReflect;
	
	
	public GameObject GrassObjects;
	public GameObject MelkieKObjects;
	
	public ColorCorrectionCurves PostEffects;
	
	public int LEVEL_C;
	
	public int LightMode;
	public Image LightImage;
	public Sprite[] SpLightImage;

	public static int GAME_ID;

	int ShadowsScene;

	public Text[] GameText;

	public bool ParkingMode;

	public static int Money_level;
	public int Money_level_min;
	public int Money_level_max;


	public int OpenSesons;


	public int Rshowint;
	

	
	void Start () {
		
		// ReShow counts restarts made after a game over (see Restart_Ads). At exactly 3 an
		// Appodeal ad is shown here and the count is saved as 0. For example, a third counted
		// restart writes 3, and the next Start shows the ad and saves 0. Any value above 3 is
		// reset without an ad.
		Rshowint = PlayerPrefs.GetInt ("ReShow", Rshowint);

		if (Rshowint >= 3) {

			if (Rshowint == 3) {
				
				Appodeal.show(3); 

			}

			Rshowint = 0;
			PlayerPrefs.SetInt("ReShow", 0);
			PlayerPrefs.Save ();
		}
		
		
		Menu_TDN.Money_all = PlayerPrefs.GetInt("Moneyall" ,Menu_TDN.Money_all);

		// Unity's integer Random.Range excludes the maximum, so a minimum of 100 and a maximum of
		// 200 give a reward from 100 to 199. SaveLEVEL and SaveLEVEL_PARKING add it to the saved
		// total.
		Money_level = Random.Range (Money_level_min, Money_level_max);


		Menu_TDN.QUALITY = PlayerPrefs.GetInt ("QUALITYSET", Menu_TDN.QUALITY);
		QualitySettings.SetQualityLevel (Menu_TDN.QUALITY);
		

		Menu_TDN.Light_Reflect = PlayerPrefs.GetInt ("LightReflect", Menu_TDN.Light_Reflect);
		
		// A setting of 1 enables the reflect light. A setting of 0 destroys only its Light
		// component and leaves its GameObject in place. The outer check skips both when no light
		// is assigned.
		if (LightSunReflect) {
		
			if (Menu_TDN.Light_Reflect == 1) {
				LightSunReflect.gameObject.SetActive (true);
				LightSunReflect.enabled = true;
			
			}
			else if (Menu_TDN.Light_Reflect == 0) {
			
				Destroy (LightSunReflect);
			}
		
		}

		
		Menu_TDN.QUALITY_TextureSize = PlayerPrefs.GetInt("QUALITY_TextureSize", Menu_TDN.QUALITY_TextureSize);
		
		// Each value from 0 to 3 becomes the same masterTextureLimit, and each step halves texture
		// resolution. Any other saved value leaves the current limit unchanged.
		if (Menu_TDN.QUALITY_TextureSize == 3) {
			QualitySettings.masterTextureLimit = 3;
		}else{
			if (Menu_TDN.QUALITY_TextureSize == 2) {
				QualitySettings.masterTextureLimit = 2;
			}else{
				if (Menu_TDN.QUALITY_TextureSize == 1) {
					QualitySettings.masterTextureLimit = 1;
				}else{
					if (Menu_TDN.QUALITY_TextureSize == 0) {
						QualitySettings.masterTextureLimit = 0;
					}
				}
			}
		}



		Menu_TDN.Perevod_numers = PlayerPrefs.GetInt("Perevods",Menu_TDN.Perevod_numers);

		// Language 0 fills English labels and 1 fills Russian ones; GameText needs at least 11
		// entries. In parking levels the game-over title is replaced. Any other language value
		// leaves the texts as they are in the scene.
		if (Menu_TDN.Perevod_numers == 0) {

			GameText[0].text = "PAUSE";
			GameText[1].text = "RESUME";
			GameText[2].text = "RESTART";
			GameText[3].text = "MENU";
			GameText[4].text = "LEVEL COMPLETE" ;
			GameText[5].text = "OK";
			GameText[6].text = "GAME OVER";
			GameText[7].text = "RESTART";
              if (ParkingMode) {
				
				GameText[6].text = "You have touched an obstacle";
				GameText[7].text = "RESTART";
				
			}
			GameText[8].text = "MENU";
			GameText[9].text = "CLOSE";
			GameText[10].text = "LOADING";
		}
		if (Menu_TDN.Perevod_numers == 1) {
			
			GameText[0].text = "ПАУЗА";
			GameText[1].text = "ВЕРНУТСЯ В ИГРУ";
			GameText[2].text = "НАЧАТЬ ЗАНОВО";
			GameText[3].text = "МЕНЮ";
			GameText[4].text = "УРОВЕНЬ ПРОЙДЕН" ;
			GameText[5].text = "OK";
			GameText[6].text = "ГРУЗ ПОТЕРЯН";
			GameText[7].text = "НАЧАТЬ ЗАНОВО";
			if (ParkingMode) {
				
				GameText[6].text = "Вы задели припятсвие";
				GameText[7].text = "НАЧАТЬ ЗАНОВО";
				
			}
			GameText[8].text = "МЕНЮ";
			GameText[9].text = "ЗАКРЫТЬ";
			GameText[10].text = "ЗАГРУЗКА";
		}


		// 0 turns the sun's shadows off and 1 makes them hard; any other value keeps the light's
		// own setting.
		ShadowsScene = PlayerPrefs.GetInt ("SHADOWS", Menu_TDN.SHADOWS);

		if (ShadowsScene == 0) {
						
			LightSun.shadows = LightShadows.None;
		}
		if (ShadowsScene == 1) {
			
			LightSun.shadows = LightShadows.Hard;
		}
		
		


		// A saved 0 destroys the grass or small-object root for this scene, and nothing here
		// recreates them.
		Menu_TDN.GrassGet = PlayerPrefs.GetInt("GrassMap", Menu_TDN.GrassGet);
		
		if (Menu_TDN.GrassGet == 0) {
			
			Destroy (GrassObjects);
		}
		
		
		Menu_TDN.MelkieObjGet = PlayerPrefs.GetInt("MelkieObjMap", Menu_TDN.MelkieObjGet);
		
		if (Menu_TDN.MelkieObjGet == 0) {
			
			Destroy (MelkieKObjects);
		}
		
		
		Menu_TDN.POST_EFFECTS_ON = PlayerPrefs.GetInt("POSTEFFECTS_ON", Menu_TDN.POST_EFFECTS_ON);
		
		if (Menu_TDN.POST_EFFECTS_ON == 0) {
			
			PostEffects.enabled = false;
		}
		
		if (Menu_TDN.POST_EFFECTS_ON == 1) {
			
			PostEffects.enabled = true;
		}
		
		

		// LightMode is forced to 0 here, so only the first sprite can be chosen at load;
		// LightSprite advances it afterwards.
		LightMode = 0;
		
		if (LightMode == 0) {
			
			LightImage.sprite = SpLightImage [0];
			
		}else{
			
			if (LightMode == 1) {
				
				LightImage.sprite = SpLightImage [1];
				
				
			}else{
				
				if (LightMode == 2) {
					
					LightImage.sprite = SpLightImage [2];
					
					
				}
				
			}
			
		}
		
		
		Menu_TDN.AudioSound_Volume = PlayerPrefs.GetFloat("AudioSoundVolume", Menu_TDN.AudioSound_Volume);// Управление Звуком
		
		// A volume of 0 or less removes the level and camera sound objects outright instead of
		// muting them. Each is checked first because either may be unassigned.
		if (Menu_TDN.AudioSound_Volume <= 0) {
			
			if (Audio_Sounds_Level) {
				
				Destroy(Audio_Sounds_Level);
				
			}
			
			if (Audio_Sounds_Camera) {
				
				Destroy(Audio_Sounds_Camera);
				
			}
			
			
		}
		
		
		
		
		// Static fields and Time.timeScale carry over between scene loads. Without this reset, a
		// scene loaded after a pause or end screen could begin frozen or with a stale GameOver or
		// FinishLevel flag.
		AudioListener.pause = false;
		BlackScreen.gameObject.SetActive(true);
		AlphaBS = 1.0f;
		BlackScreen.alpha = AlphaBS;
		StartPanelMode = 0;
		PauseGame = 0;
		GameOver = 0;
		FinishLevel = 0;

		Time.timeScale = 1.0f;
		LoadingScreen.gameObject.SetActive(false);
		PausePanel.gameObject.SetActive(false);
		GameOverPanel.gameObject.SetActive(false);
    	FinishPanel.gameObject.SetActive(false);
		
		if (RadioMR) {
			// Inside the null check, the assigned source is swapped for the MusicManagerS's source
			// found in the scene.
			RadioMR = FindObjectOfType<MusicManagerS>().audio;
			
		}
		
		
		
	}
	
	void LateUpdate () {
		
		if (BlackScreen) {
		
			BlackScreen.alpha = AlphaBS;
			
			// Alpha drops by 0.5 per second of scaled time, so the fade from 1.0 takes about 2
			// seconds and halts while time is frozen. Once the overlay is destroyed, the enclosing
			// check skips it on later frames.
			AlphaBS -= 0.5f * Time.deltaTime;
			if(AlphaBS <= 0){
				Destroy(BlackScreen.gameObject);
			}
			
		}
		
		
		// The listener pause follows PauseGame every frame, so setting the static from elsewhere
		// silences or resumes all audio by the next LateUpdate.
		if (PauseGame == 0) {
			
			AudioListener.pause = false;	
			
		}
		
		if (PauseGame == 1) {
			
			AudioListener.pause = true;	
			
		}
		
		
		
		
		// End states are checked only while unpaused and before a panel sequence has started. When
		// both flags are 1, game over wins, because it is tested first and clears FinishLevel.
		if (PauseGame == 0 && StartPanelMode == 0) {
     

			
    // Clearing the other flag and returning stops both end screens; StartPanelMode stops repeat
    // coroutines on later frames until the game is paused again.
    if (GameOver == 1) {
			
			FinishLevel = 0;
			StartPanelMode = 1;
		
	    PauseGame = 0;
		
				if (RadioMR) {
					
					RadioMR.Stop();
				}
				
	    // The early return also skips the Escape check on this one frame.
	    StartCoroutine(StartGameOver());
				
	    return ;
	}
    
	    else if (FinishLevel == 1) {
			
			GameOver = 0;
			StartPanelMode = 1;
		
	    PauseGame = 0;
		
				if (RadioMR) {
					
					RadioMR.Stop();
				}
				
	    StartCoroutine(StartFinish());
				
	    return ;
	   
	    }
	        
		}
		
		
		
		
		
		// Escape toggles pause through PauseMode and is still read after an end panel has opened,
		// since only the frame that starts one returns early.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			PauseMode();
		}

	}


	/// <summary>
	/// Counts one restart toward the ad shown by Start and saves it at once, so the count survives
	/// the scene reload that RestartLevel performs next.
	/// </summary>
	void Restart_Ads(){
		Rshowint++;
		PlayerPrefs.SetInt ("ReShow", Rshowint);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Cycles LightMode through 0, 1, 2 and back to 0, showing the matching sprite, so SpLightImage
	/// needs three entries. For example, from 2 it reaches 3 and wraps to 0.
	/// </summary>
	public void LightSprite(){
		
		
		LightMode++;
		if (LightMode == 3) {
			
			LightMode = 0;
		}
		
		
		if (LightMode == 0) {
			
			LightImage.sprite = SpLightImage [0];
			
		}else{
			
			if (LightMode == 1) {
				
				LightImage.sprite = SpLightImage [1];
				
				
			}else{
				
				if (LightMode == 2) {
					
					LightImage.sprite = SpLightImage [2];
					
					
				}
				
			}
			
		}
		
	}
	
	
	
	
	
	
	
	public void SGAME_OVER() {
		if (GameOver == 1) {
			
			
		}
		
	}
	
	
	/// <summary>
	/// Waits 2 seconds of scaled time, then swaps the gameplay buttons for the game-over panel;
	/// StartFinish does the same after 1 second.
	/// </summary>
	IEnumerator StartGameOver()
	{
		yield return new WaitForSeconds (2f);
		ChangeUiPanel(GameButtonsPanel ,GameOverPanel);
	}
	
	
	/// <summary>
	/// Unlike PauseMode, this sets PauseGame to 0 directly, so calling it while already unpaused
	/// changes nothing rather than toggling.
	/// </summary>
	public void ResumeGame()
	{
		PauseGame = 0;
		Time.timeScale = 1.0f;
		Hud_Control.SetActive(true);
		
		PausePanel.gameObject.SetActive(false);
		GameButtonsPanel.gameObject.SetActive(true);
	}
	
	
	IEnumerator StartFinish()
	{
		yield return new WaitForSeconds(1f);
		ChangeUiPanel(GameButtonsPanel ,FinishPanel);
		
	}
	
	void ChangeUiPanel(CanvasGroup oldPanel , CanvasGroup newPanel){
		StartCoroutine(ChangingPanelsGame (oldPanel , newPanel));
	}
	
	
	/// <summary>
	/// The old panel stops taking clicks first and is hidden after its Hide_Panel clip's length.
	/// The new panel then appears with the HUD hidden. Time.timeScale becomes 0 only after the
	/// Show_Panel clip's length, so both clips play at normal speed before the game freezes. Both
	/// panels need an Animation component with these clip names.
	/// </summary>
	IEnumerator ChangingPanelsGame (CanvasGroup oldPanel , CanvasGroup newPanel) {

		oldPanel.blocksRaycasts = false;
		oldPanel.GetComponent<Animation>().Play("Hide_Panel");

		yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["Hide_Panel"].length );

		oldPanel.gameObject.SetActive(false);
		newPanel.gameObject.SetActive(true);

		Hud_Control.SetActive(false);
		newPanel.blocksRaycasts = true;
		newPanel.GetComponent<Animation>().Play("Show_Panel");

		yield return new WaitForSeconds(newPanel.GetComponent<Animation>()["Show_Panel"].length );
		Time.timeScale = 0f;
		
	}
	
	
	/// <summary>
	/// Writes STARTSCREENSS as 0 and saves before showing the loading screen and loading the scene
	/// at build index 0.
	/// </summary>
	public void LoadMenu()
	{
        System.GC.Collect();
		PlayerPrefs.SetInt("STARTSCREENSS" , 0);
		PlayerPrefs.Save();
		LoadingScreen.gameObject.SetActive(true);
		
		
		Application.LoadLevel(0);
		
		
	}


	/// <summary>
	/// The parameter hides the static GAME_ID, so this method leaves the static unchanged. An
	/// OpenSesons of 10, 20 or 30 writes 0 to the matching season key. GAME_ID 1 to 4 sets the
	/// delivery panel value to the same number and 5 sets it to 4; any other ID leaves it as it
	/// was.
	/// </summary>
	public void SaveLEVEL(int GAME_ID)
	{
        System.GC.Collect();
        PlayerPrefs.SetInt("ShowAp",1);
		Menu_TDN.Money_panels_on = 1;
		PlayerPrefs.SetInt("STARTSCREENSS" , 0);


		if (OpenSesons == 10) {
            PlayerPrefs.SetInt("DostavkaSeson2",0);
		}
		if(OpenSesons == 20){
            PlayerPrefs.SetInt("DostavkaSeson3",0);
		}
		if(OpenSesons == 30){
            PlayerPrefs.SetInt("DostavkaSeson4",0);
		}


		if (GAME_ID == 1) {
			Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 1;

		}
		else{
			
			if (GAME_ID == 2) {
				Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 2;

				
			}else{
				
				if (GAME_ID == 3) {
					Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 3;
					
					
				}else{
					
					if (GAME_ID == 4) {
						Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 4;
						
						
					}

				}
				
			}
			
		}

		if (GAME_ID == 5) {
						Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 4;
				}
		


       Menu_TDN.PANEL_SHOW_PARKING_SESON1 = 0;




	    // Adds the reward to the saved total, falling back to Menu_TDN.Money_all when none is
	    // stored; for example, 500 saved plus a 150 reward stores 650. This one Save also persists
	    // the keys written above.
	    PlayerPrefs.SetInt("Moneyall", PlayerPrefs.GetInt("Moneyall",Menu_TDN.Money_all) + Money_level);
	    PlayerPrefs.Save();



		LoadingScreen.gameObject.SetActive(true);
		Application.LoadLevel(0);
		
	}
	
	
	
	public void SaveLEVEL_PARKING()
	{
        System.GC.Collect();
		// Writes 0 to the next parking level's key: finishing level 3 gives GAME_ID 4 and sets
		// LEVEL_PARKING4 to 0, which SELECT_LEVEL_PARKING reads as open.
		GAME_ID = LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING + 1;
		PlayerPrefs.SetInt("Moneyall", PlayerPrefs.GetInt("Moneyall",Menu_TDN.Money_all) + Money_level);
		Menu_TDN.PANEL_SHOW_PARKING_SESON1 = 1;
		Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1 = 0;
		PlayerPrefs.SetInt("ShowAp",1);
		Menu_TDN.Money_panels_on = 1;
		
		PlayerPrefs.SetInt("LEVEL_PARKING" + GAME_ID, 0);

		PlayerPrefs.Save();
		LoadingScreen.gameObject.SetActive(true);
		Application.LoadLevel(0);
		
	}
	
	
	IEnumerator LoadScenes()
	{
		PlayerPrefs.SetInt("STARTSCREENSS" , 0);
		PlayerPrefs.Save();
		
		ChangePanel2(FinishPanel ,LoadingScreen);
		yield return new WaitForSeconds(1f);
		
		Application.LoadLevel(0);
		
	}
	
	void ChangePanel2(CanvasGroup oldPanel , CanvasGroup newPanel) {
		StartCoroutine(ChangingPanels (oldPanel , newPanel));
	}
	
	
	
	/// <summary>
	/// Follows the same hide-then-show order as ChangingPanelsGame, but with lowercase clip names,
	/// no HUD change and no time freeze.
	/// </summary>
	IEnumerator  ChangingPanels (CanvasGroup oldPanel , CanvasGroup newPanel) {
		oldPanel.blocksRaycasts = false;
		oldPanel.GetComponent<Animation>().Play("hide_panel");
		
		yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["hide_panel"].length );
		
		oldPanel.gameObject.SetActive(false);
		newPanel.gameObject.SetActive(true);		
		newPanel.blocksRaycasts = true;
		newPanel.GetComponent<Animation>().Play("show_panel");
	}
	
	
	
	
	
	public void  PauseMode()
	{
		
		// Maps 0 to 1 and 1 to 0; any other stored value, such as 2 becoming -1, matches neither
		// branch below.
		PauseGame = -PauseGame+1;
		
		if (PauseGame == 0) {
			
			Time.timeScale = 1.0f;
			PausePanel.gameObject.SetActive(false);
			GameButtonsPanel.gameObject.SetActive(true);
			Hud_Control.SetActive(true);
			
		}
		
		if (PauseGame == 1) {
            System.GC.Collect();
			// Clearing StartPanelMode lets LateUpdate open a pending end panel again once play
			// resumes.
			StartPanelMode = 0;
			Time.timeScale = 0.0f;
			PausePanel.gameObject.SetActive(true);
			GameButtonsPanel.gameObject.SetActive(false);
			Hud_Control.SetActive(false);
			
		}
	}


	public void RestartLevel()
	{
        System.GC.Collect();
        // Only restarts from a game over count toward the ad shown by Start.
        if (GameOver == 1) {
            Restart_Ads();
		}
		LoadScene(Application.loadedLevel);
	}
	
	public void ExitToMenu()
	{
        System.GC.Collect();
		PlayerPrefs.SetInt("STARTSCREENSS" , 0);
		PlayerPrefs.Save();
		
		LoadingScreen.gameObject.SetActive(true);
		LoadScene(0);
		
	}
	
	private void LoadScene(int scene)
	{
		Application.LoadLevel(scene);
	}




	
}
