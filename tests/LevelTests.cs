/*
 * Drives a delivery level frame by frame through Host.Play and checks what PauseRCS and
 * MusicManagerS do to the scene: settings applied at start, pausing, game over, finishing,
 * restarts and the radio. Each test builds its level with new DeliveryLevel(), then sets PauseRCS
 * or MusicManagerS statics or calls their public methods between runs of frames. It reads the
 * results back from components, Time.timeScale, AudioListener.pause, PlayerPrefs and
 * Application.levelAsked. The SceneTest constructor clears the scene, PlayerPrefs and statics
 * first, so each test starts from that fresh state.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {

	[Fact]
	public void FirstStartKeepsEverythingRollsTheRewardAndFadesIn () {
		DeliveryLevel level = new DeliveryLevel();
		PauseRCS pause = level.Pause;
		// A placeholder source is assigned before the first frame; afterwards RadioMR must be the
		// level's own radio source, so start replaces whatever was set here.
		pause.RadioMR = new GameObject("Placeholder").AddComponent<AudioSource>();
		// With nothing in PlayerPrefs, one frame of start keeps reflection, hard shadows, grass,
		// objects, post effects and sounds, and shows the English texts.
		Host.Play(1);
		Assert.True(pause.LightSunReflect && pause.LightSunReflect.enabled);
		Assert.Equal(LightShadows.Hard, pause.LightSun.shadows);
		Assert.True(pause.GrassObjects && pause.MelkieKObjects);
		Assert.True(pause.PostEffects.enabled);
		Assert.True(pause.Audio_Sounds_Level && pause.Audio_Sounds_Camera);
		Assert.Equal("PAUSE", pause.GameText[0].text);
		Assert.Equal("GAME OVER", pause.GameText[6].text);
		Assert.Equal("LOADING", pause.GameText[10].text);
		// Assert.InRange checks both ends, so the reward may be 100 or 199 but nothing outside.
		Assert.InRange(PauseRCS.Money_level, 100, 199);
		Assert.False(pause.PausePanel.gameObject.activeSelf || pause.GameOverPanel.gameObject.activeSelf || pause.FinishPanel.gameObject.activeSelf || pause.LoadingScreen.gameObject.activeSelf);
		Assert.Same(level.Radio.audio, pause.RadioMR);

		// After 99 frames in all the black screen still exists with alpha above zero; three frames
		// later it is null or destroyed, both of which Unity's bool test reads as false.
		Host.Play(98);
		Assert.True(pause.BlackScreen && pause.BlackScreen.alpha > 0);
		Host.Play(3);
		Assert.False(pause.BlackScreen);
	}

	[Fact]
	public void LevelStartAppliesTheSavedSettings () {
		// Every key is saved before the level exists, so the first frame's start reads them:
		// quality level 2, texture limit 1, and zeroes for reflection, shadows, grass, objects,
		// post effects and sound volume.
		PlayerPrefs.SetInt("QUALITYSET", 2);
		PlayerPrefs.SetInt("QUALITY_TextureSize", 1);
		PlayerPrefs.SetInt("LightReflect", 0);
		PlayerPrefs.SetInt("SHADOWS", 0);
		PlayerPrefs.SetInt("GrassMap", 0);
		PlayerPrefs.SetInt("MelkieObjMap", 0);
		PlayerPrefs.SetInt("POSTEFFECTS_ON", 0);
		PlayerPrefs.SetFloat("AudioSoundVolume", 0);
		// Perevods at 1 switches the texts from the English ones of the first test to those
		// checked at the end.
		PlayerPrefs.SetInt("Perevods", 1);
		PauseRCS pause = new DeliveryLevel().Pause;
		pause.ParkingMode = true;
		Host.Play(1);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal(1, QualitySettings.masterTextureLimit);
		// The reference on the pause script is gone, yet an active object named SunReflect can
		// still be found in the scene.
		Assert.False(pause.LightSunReflect);
		Assert.True(GameObject.Find("SunReflect"));
		Assert.Equal(LightShadows.None, pause.LightSun.shadows);
		Assert.False(pause.GrassObjects || pause.MelkieKObjects);
		Assert.False(pause.PostEffects.enabled);
		Assert.False(pause.Audio_Sounds_Level || pause.Audio_Sounds_Camera);
		Assert.Equal("ПАУЗА", pause.GameText[0].text);
		Assert.Equal("Вы задели припятсвие", pause.GameText[6].text);
	}

	[Fact]
	public void EscapePausesAndResumeUndoesIt () {
		PauseRCS pause = new DeliveryLevel().Pause;
		Host.Play(1);
		// Escape stays held for the rest of the test, yet after ResumeGame the next frame does not
		// pause again.
		Input.held.Add(KeyCode.Escape);
		Host.Play(2);
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.PausePanel.gameObject.activeSelf);
		Assert.False(pause.GameButtonsPanel.gameObject.activeSelf || pause.Hud_Control.activeSelf);
		Assert.True(AudioListener.pause);

		pause.ResumeGame();
		Host.Play(1);
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.PausePanel.gameObject.activeSelf);
		Assert.True(pause.GameButtonsPanel.gameObject.activeSelf && pause.Hud_Control.activeSelf);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void GameOverStopsTheRadioShowsItsPanelAndRestartCounts () {
		DeliveryLevel level = new DeliveryLevel();
		PauseRCS pause = level.Pause;
		// RestartLevel reloads the level named by loadedLevel, as the levelAsked check at the end
		// shows.
		Application.loadedLevel = 3;
		Host.Play(1);
		Assert.True(level.Radio.audio.isPlaying);
		PauseRCS.GameOver = 1;
		Host.Play(1);
		Assert.False(level.Radio.audio.isPlaying);
		// The panel is still hidden 96 frames after the flag and shown by 156, with time frozen
		// and the buttons and HUD hidden.
		Host.Play(95);
		Assert.False(pause.GameOverPanel.gameObject.activeSelf);
		Host.Play(60);
		Assert.True(pause.GameOverPanel.gameObject.activeSelf);
		Assert.False(pause.GameButtonsPanel.gameObject.activeSelf || pause.Hud_Control.activeSelf);
		Assert.Equal(0, Time.timeScale);

		// Paused and resumed on the panel, the game runs again until the panel comes back 2 s later.
		Input.held.Add(KeyCode.Escape);
		Host.Play(1);
		// Escape is released between the two presses so the second one is not a continued hold.
		Input.held.Clear();
		Host.Play(1);
		Input.held.Add(KeyCode.Escape);
		Host.Play(1);
		Input.held.Clear();
		Host.Play(10);
		Assert.Equal(1, Time.timeScale);
		Host.Play(150);
		Assert.Equal(0, Time.timeScale);

		// Starting from deleted prefs, a restart after game over writes ReShow as 1.
		pause.RestartLevel();
		Assert.Equal(3, Application.levelAsked);
		Assert.Equal(1, PlayerPrefs.GetInt("ReShow"));
	}

	[Fact]
	public void AdIsAskedAtTheThirdRestartAfterGameOverOnly () {
		PauseRCS pause = new DeliveryLevel().Pause;
		// With GameOver still 0 a restart leaves ReShow at 1; once GameOver is 1, two restarts
		// raise it to 3.
		PlayerPrefs.SetInt("ReShow", 1);
		Host.Play(1);
		pause.RestartLevel();
		Assert.Equal(1, PlayerPrefs.GetInt("ReShow"));
		PauseRCS.GameOver = 1;
		pause.RestartLevel();
		pause.RestartLevel();
		Assert.Equal(3, PlayerPrefs.GetInt("ReShow"));

		// The ad request is checked through console output, so Console.Out is swapped for a
		// StringWriter and restored afterwards.
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter said = new System.IO.StringWriter();
		System.Console.SetOut(said);
		// The next start sees ReShow at 3, writes Appodeal.show(3) and sets the key to 0 rather
		// than deleting it, as the -1 default shows.
		Host.NewScene();
		new DeliveryLevel();
		Host.Play(1);
		System.Console.SetOut(console);
		Assert.Contains("Appodeal.show(3)", said.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("ReShow", -1));
	}

	[Fact]
	public void FinishedLevelShowsItsPanelAndSavesTheReward () {
		PauseRCS pause = new DeliveryLevel().Pause;
		pause.OpenSesons = 20;
		PlayerPrefs.SetInt("Moneyall", 1000);
		Host.Play(1);
		PauseRCS.FinishLevel = 1;
		// After 60 frames the game buttons are playing Hide_Panel while the finish panel is still
		// hidden; 20 more frames bring the panel up.
		Host.Play(60);
		Assert.False(pause.FinishPanel.gameObject.activeSelf);
		Assert.True(pause.GameButtonsPanel.GetComponent<Animation>().IsPlaying("Hide_Panel"));
		Host.Play(20);
		Assert.True(pause.FinishPanel.gameObject.activeSelf);
		Assert.False(pause.GameButtonsPanel.gameObject.activeSelf);

		// SaveLEVEL(2) adds Money_level to Moneyall, writes 0 under DostavkaSeson3 while
		// DostavkaSeson2 stays 1 or unset, sets the menu panel to 2 and asks for scene 0 behind
		// the loading screen.
		pause.SaveLEVEL(2);
		Assert.Equal(1000 + PauseRCS.Money_level, PlayerPrefs.GetInt("Moneyall"));
		Assert.Equal(0, PlayerPrefs.GetInt("DostavkaSeson3", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("DostavkaSeson2", 1));
		Assert.Equal(2, Menu_TDN.PANEL_SHOW_DOSTAVKA_SESON1);
		Assert.Equal(0, Application.levelAsked);
		Assert.True(pause.LoadingScreen.gameObject.activeSelf);

		// Parking ID 4 writes 0 under LEVEL_PARKING5 and adds Money_level again, so Moneyall
		// becomes 1000 + 2 × Money_level.
		LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING = 4;
		pause.SaveLEVEL_PARKING();
		Assert.Equal(1000 + 2 * PauseRCS.Money_level, PlayerPrefs.GetInt("Moneyall"));
		Assert.Equal(0, PlayerPrefs.GetInt("LEVEL_PARKING5", 1));
		// levelAsked is cleared so each of the two menu calls must ask for scene 0 on its own.
		Application.levelAsked = null;
		pause.LoadMenu();
		Assert.Equal(0, Application.levelAsked);
		Application.levelAsked = null;
		pause.ExitToMenu();
		Assert.Equal(0, Application.levelAsked);
	}

	[Fact]
	public void GameOverWinsOverFinishAndClearsIt () {
		PauseRCS pause = new DeliveryLevel().Pause;
		Host.Play(1);
		// Both flags are raised on the same frame; game over takes precedence, resets FinishLevel
		// to 0 and only its own panel appears.
		PauseRCS.GameOver = 1;
		PauseRCS.FinishLevel = 1;
		Host.Play(200);
		Assert.Equal(0, PauseRCS.FinishLevel);
		Assert.True(pause.GameOverPanel.gameObject.activeSelf);
		Assert.False(pause.FinishPanel.gameObject.activeSelf);
	}

	[Fact]
	public void LightButtonCyclesThreeModes () {
		PauseRCS pause = new DeliveryLevel().Pause;
		Host.Play(1);
		// LightSprite steps LightMode 0, 1, 2, back to 0, the image showing SpLightImage at the
		// mode's index.
		Assert.Same(pause.SpLightImage[0], pause.LightImage.sprite);
		pause.LightSprite();
		Assert.Same(pause.SpLightImage[1], pause.LightImage.sprite);
		pause.LightSprite();
		Assert.Same(pause.SpLightImage[2], pause.LightImage.sprite);
		pause.LightSprite();
		Assert.Equal(0, pause.LightMode);
		Assert.Same(pause.SpLightImage[0], pause.LightImage.sprite);
	}

	[Fact]
	public void RadioPlaysSkipsPausesAndMutes () {
		MusicManagerS radio = new DeliveryLevel().Radio;
		AudioSource source = radio.audio;
		// The clip is not in radio.songs, so finding a songs clip afterwards shows the radio
		// picked a new track.
		AudioClip other = new AudioClip { length = 100 };
		Host.Play(1);
		Assert.True(source.isPlaying);
		Assert.Contains(source.clip, radio.songs);

		source.clip = other;
		source.Play();
		// Next_radio_tracks at 1 swaps in a track from songs within a frame and is reset to 0.
		MusicManagerS.Next_radio_tracks = 1;
		Host.Play(1);
		Assert.Contains(source.clip, radio.songs);
		Assert.Equal(0, MusicManagerS.Next_radio_tracks);

		source.clip = other;
		// The T key makes the same skip, seen a frame after release.
		Input.held.Add(KeyCode.T);
		Host.Play(1);
		Input.held.Clear();
		Host.Play(1);
		Assert.Contains(source.clip, radio.songs);

		// Play_radio 1 stops the source and shows the Off button; 2 plays it again and shows On.
		MusicManagerS.Play_radio = 1;
		Host.Play(1);
		Assert.False(source.isPlaying);
		Assert.True(radio.Off_radio_but.activeSelf);
		Assert.False(radio.On_radio_but.activeSelf);
		MusicManagerS.Play_radio = 2;
		Host.Play(1);
		Assert.True(source.isPlaying && radio.On_radio_but.activeSelf);
		Assert.False(radio.Off_radio_but.activeSelf);

		// With pause_music at 0 the source is muted after a frame.
		MusicManagerS.pause_music = 0;
		Host.Play(1);
		Assert.True(source.mute);
	}
}
