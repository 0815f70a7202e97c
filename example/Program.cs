using UnityEngine;

/// <summary>
/// Plays one delivery level as the engine would: the car drives to the finish and stops, the level
/// completes, and the finish panel's OK button saves the level.
/// </summary>
public class Program {

	static void Main () {
		DeliveryLevel level = new DeliveryLevel();
		Host.Play(1);
		PauseRCS pause = level.Pause;
		string texts = "";
		foreach (UnityEngine.UI.Text text in pause.GameText) {
			texts += (texts == "" ? "" : " | ") + text.text;
		}
		System.Console.WriteLine("Level texts: " + texts);
		System.Console.WriteLine("Reward rolled: " + PauseRCS.Money_level + " (from " + pause.Money_level_min + " up to " + pause.Money_level_max + ")");

		while (level.Car.transform.position.z < level.Finish.transform.position.z) {
			level.Drive(10);
		}
		for (int i = 0; i < 1000 && PauseRCS.FinishLevel == 0; i++) {
			level.Drive(0);
		}
		System.Console.WriteLine("Car stopped at the finish: FinishLevel " + PauseRCS.FinishLevel + ", finish object shown: " + level.Finish.Finish_object.activeSelf);
		for (int i = 0; i < 1000 && Time.timeScale > 0; i++) {
			level.Drive(0);
		}
		System.Console.WriteLine("Panel shown: " + (pause.FinishPanel.gameObject.activeSelf ? "FinishPanel" : "none") + ", game buttons shown: " + pause.GameButtonsPanel.gameObject.activeSelf + ", time scale: " + Time.timeScale);

		int before = PlayerPrefs.GetInt("Moneyall", Menu_TDN.Money_all);
		pause.SaveLEVEL(1);
		System.Console.WriteLine("OK pressed: money saved " + before + " -> " + PlayerPrefs.GetInt("Moneyall", 0) + ", scene loaded: " + Application.levelAsked);
	}
}
