// Stand-in for the engine's time, input, saved settings and scene loading (UnityEngine): only what
// the scripts call, and the setters the host uses. Not the engine.
using System.Collections.Generic;

namespace UnityEngine {

public static class Time {
	public static float unscaledDeltaTime = 0.02f;
	public static float timeScale = 1;
	public static int frameCount;
	public static float time;

	public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
}

public enum KeyCode { A, D, T, Escape }

public struct Touch {
	public Vector2 position;
}

// The host holds keys, the mouse button and touches; a key is down or up on the frame it changes.
public static class Input {
	public static HashSet<KeyCode> held = new HashSet<KeyCode>();
	public static bool mouseHeld;
	public static Vector3 mousePosition;
	public static List<Vector2> touches = new List<Vector2>();
	static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
	static bool mouseBefore;

	public static bool GetKey (KeyCode key) { return held.Contains(key); }
	public static bool GetKeyDown (KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }
	public static bool GetKeyUp (KeyCode key) { return !held.Contains(key) && heldBefore.Contains(key); }
	public static bool GetMouseButtonUp (int button) { return button == 0 && !mouseHeld && mouseBefore; }
	public static int touchCount { get { return touches.Count; } }
	public static Touch GetTouch (int index) { return new Touch { position = touches[index] }; }

	internal static void EndFrame () {
		heldBefore = new HashSet<KeyCode>(held);
		mouseBefore = mouseHeld;
	}

	internal static void Clear () {
		held.Clear();
		touches.Clear();
		mouseHeld = false;
		EndFrame();
	}
}

// Kept in memory for the run.
public static class PlayerPrefs {
	static Dictionary<string, object> saved = new Dictionary<string, object>();

	public static int GetInt (string key) { return GetInt(key, 0); }
	public static int GetInt (string key, int defaultValue) { return saved.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
	public static float GetFloat (string key, float defaultValue) { return saved.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
	public static void SetInt (string key, int value) { saved[key] = value; }
	public static void SetFloat (string key, float value) { saved[key] = value; }
	public static void Save () { }
	public static void DeleteAll () { saved.Clear(); }
}

// Scenes are not rebuilt: a load records which scene was asked for, by index or by name.
public static class Application {
	public static int loadedLevel;
	public static object levelAsked;

	public static void LoadLevel (int index) { levelAsked = index; }
	public static void LoadLevel (string name) { levelAsked = name; }
}

public static class QualitySettings {
	static int level;
	public static int masterTextureLimit;

	public static void SetQualityLevel (int index) { level = index; }
	public static int GetQualityLevel () { return level; }
}
}
