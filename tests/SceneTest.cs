using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, PlayerPrefs and the scene: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch: an empty scene, nothing saved, the scripts' statics at their
/// first values.
/// </summary>
public class SceneTest {
	// The scripts' statics as a launch finds them, taken before any test runs.
	static readonly Dictionary<FieldInfo, object> launch = Statics();

	static Dictionary<FieldInfo, object> Statics () {
		Dictionary<FieldInfo, object> found = new Dictionary<FieldInfo, object>();
		foreach (System.Type type in typeof(PauseRCS).Assembly.GetTypes()) {
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!field.IsLiteral && !field.IsInitOnly) {
					found[field] = field.GetValue(null);
				}
			}
		}
		return found;
	}

	public SceneTest () {
		Host.NewScene();
		PlayerPrefs.DeleteAll();
		Application.loadedLevel = 0;
		Application.levelAsked = null;
		foreach (KeyValuePair<FieldInfo, object> field in launch) {
			field.Key.SetValue(null, field.Value);
		}
	}

	// The car at a speed in km/h, its Speed computed on the next frame.
	protected static GameObject Car (float speed) {
		GameObject car = new GameObject("Car");
		car.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, speed / 3.6f);
		car.AddComponent<CarControllerV2>();
		return car;
	}

	protected static Camera MainCamera () {
		GameObject view = new GameObject("Main Camera");
		view.tag = "MainCamera";
		return view.AddComponent<Camera>();
	}

	protected static ParticleSystem[] Particles (int count) {
		ParticleSystem[] ps = new ParticleSystem[count];
		for (int i = 0; i < count; i++) {
			ps[i] = new GameObject("PS" + i).AddComponent<ParticleSystem>();
		}
		return ps;
	}

	protected static Collider Box (string name) {
		return new GameObject(name).AddComponent<Collider>();
	}

	// The clip of the one-shot sound that is playing, if any.
	protected static AudioClip OneShot () {
		GameObject shot = GameObject.Find("One shot audio");
		return shot ? shot.GetComponent<AudioSource>().clip : null;
	}

	// The camera button of a level: a main camera 10 in front of the button's collider.
	protected static MODE_CAMERA CameraButton () {
		Camera view = MainCamera();
		view.transform.position = new Vector3(0, 0, -10);
		MODE_CAMERA modes = new GameObject("ModeCamera").AddComponent<MODE_CAMERA>();
		modes.camera = view.transform;
		modes.Click_sound = new AudioClip { length = 1 };
		modes.Camera_button = Box("CameraButton").gameObject;
		modes.Camera_PIVOT_ENTITY = new GameObject("Pivot");
		modes.hide_objects = new GameObject[] { new GameObject("Hide0"), new GameObject("Hide1"), new GameObject("Hide2") };
		return modes;
	}

	// A press and release at a screen point, a frame each.
	protected static void Click (float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseHeld = true;
		Host.Play(1);
		Input.mouseHeld = false;
		Host.Play(1);
	}
}
