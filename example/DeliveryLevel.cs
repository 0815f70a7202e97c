using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One delivery level's objects, made and joined as the level's scene holds them: the car, its
/// cargo, the finish, the radio and the level's PauseRCS with its panels, texts, lights and screens.
/// </summary>
public class DeliveryLevel {
public GameObject Car;
public GameObject Cargo;
public Finish Finish;
public MusicManagerS Radio;
public PauseRCS Pause;

	public DeliveryLevel () {
		GameObject view = new GameObject("Main Camera");
		view.tag = "MainCamera";
		view.AddComponent<Camera>();

		Car = new GameObject("Car");
		Car.AddComponent<Rigidbody>();
		Car.AddComponent<CarControllerV2>();

		Cargo = new GameObject("Gruz");
		Cargo.transform.position = new Vector3(0, 1, 0);
		Cargo.AddComponent<GruzGM>().Distance_gruz = 3;

		Finish = new GameObject("Finish").AddComponent<Finish>();
		Finish.transform.position = new Vector3(0, 0, 50);
		Finish.Finish_object = new GameObject("Finish_object");

		Radio = new GameObject("Radio").AddComponent<MusicManagerS>();
		Radio.gameObject.AddComponent<AudioSource>();
		Radio.songs = new AudioClip[] { new AudioClip { name = "Song1", length = 30 }, new AudioClip { name = "Song2", length = 40 } };
		Radio.On_radio_but = new GameObject("On_radio_but");
		Radio.Off_radio_but = new GameObject("Off_radio_but");

		Pause = new GameObject("PauseRCS").AddComponent<PauseRCS>();
		Pause.Audio_Sounds_Camera = new GameObject("Audio_Sounds_Camera");
		Pause.Audio_Sounds_Level = new GameObject("Audio_Sounds_Level");
		Pause.Hud_Control = new GameObject("Hud_Control");
		Pause.PausePanel = Panel("PausePanel");
		Pause.GameButtonsPanel = Panel("GameButtonsPanel");
		Pause.GameOverPanel = Panel("GameOverPanel");
		Pause.FinishPanel = Panel("FinishPanel");
		Pause.LoadingScreen = Panel("LoadingScreen");
		Pause.BlackScreen = Panel("BlackScreen");
		Pause.Listern = view.AddComponent<AudioListener>();
		Pause.RadioMR = Radio.audio;
		Pause.LightSun = new GameObject("Sun").AddComponent<Light>();
		Pause.LightSunReflect = new GameObject("SunReflect").AddComponent<Light>();
		Pause.GrassObjects = new GameObject("Grass");
		Pause.MelkieKObjects = new GameObject("MelkieObjects");
		Pause.PostEffects = view.AddComponent<ColorCorrectionCurves>();
		Pause.LightImage = new GameObject("LightButton").AddComponent<Image>();
		Pause.SpLightImage = new Sprite[] { new Sprite { name = "LightOff" }, new Sprite { name = "LightNear" }, new Sprite { name = "LightFar" } };
		Pause.GameText = new Text[11];
		for (int i = 0; i < Pause.GameText.Length; i++) {
			Pause.GameText[i] = new GameObject("Text" + i).AddComponent<Text>();
		}
		Pause.Money_level_min = 100;
		Pause.Money_level_max = 200;
	}

	// A panel that can hide and show, as PauseRCS plays them.
	public static CanvasGroup Panel (string name) {
		GameObject panel = new GameObject(name);
		Animation animation = panel.AddComponent<Animation>();
		animation.AddClip("Hide_Panel", 0.5f);
		animation.AddClip("Show_Panel", 0.5f);
		return panel.AddComponent<CanvasGroup>();
	}

	// Plays one frame with the car, and the cargo on it, moving along z at speed metres per second.
	public void Drive (float speed) {
		Vector3 step = new Vector3(0, 0, speed * Time.deltaTime);
		Car.transform.position += step;
		Cargo.transform.position += step;
		Car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
		Host.Play(1);
	}
}
