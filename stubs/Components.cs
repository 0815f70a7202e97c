// Stand-in for the engine's components (UnityEngine): only what the scripts call, and the fields the
// host sets (clip and animation lengths, a collider's box, the screen size). Nothing is rendered,
// heard or simulated. Not the engine.
using System.Collections.Generic;

namespace UnityEngine {

// No parents: local values are the world values.
public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	Quaternion turn = new Quaternion(0, 0, 0, 1);

	public Quaternion rotation { get { return turn; } set { turn = value.normalized; } }
	public Vector3 localPosition { get { return position; } set { position = value; } }
	public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
	public Vector3 eulerAngles { get { return turn.eulerAngles; } set { turn = Quaternion.Euler(value); } }
	public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

	public void Rotate (float x, float y, float z) { rotation = turn * Quaternion.Euler(x, y, z); }
	public void Rotate (Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
	public void Rotate (Vector3 axis, float angle) { rotation = turn * Quaternion.AngleAxis(angle, axis); }
	public Vector3 TransformDirection (Vector3 direction) { return turn * direction; }
}

public class Camera : Behaviour {
	public float orthographicSize = 5;
	public int pixelWidth = 800;
	public int pixelHeight = 600;

	// The first enabled camera tagged MainCamera.
	public static Camera main {
		get {
			foreach (Camera c in Host.All<Camera>()) {
				if (c.enabled && c.gameObject.CompareTag("MainCamera")) {
					return c;
				}
			}
			return null;
		}
	}

	// Orthographic: the ray starts on the view plane under the point and looks forward.
	public Ray ScreenPointToRay (Vector3 position) {
		float unit = 2 * orthographicSize / pixelHeight;
		Vector3 onPlane = new Vector3((position.x - pixelWidth / 2f) * unit, (position.y - pixelHeight / 2f) * unit, 0);
		return new Ray { origin = transform.position + transform.TransformDirection(onPlane), direction = transform.TransformDirection(new Vector3(0, 0, 1)) };
	}
}

public struct Ray {
	public Vector3 origin, direction;
}

public struct RaycastHit {
	public Collider collider;
}

// A box of size around its transform's position.
public class Collider : Component {
	public Vector3 size = new Vector3(1, 1, 1);
}

public class Collision {
	public GameObject gameObject;
}

public static class Physics {
	// The nearest collider whose box the ray crosses.
	public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
		hitInfo = new RaycastHit();
		float nearest = float.MaxValue;
		foreach (Collider c in Host.All<Collider>()) {
			Vector3 low = c.transform.position - c.size / 2, high = c.transform.position + c.size / 2;
			float enter = 0, exit = float.MaxValue;
			Slab(ray.origin.x, ray.direction.x, low.x, high.x, ref enter, ref exit);
			Slab(ray.origin.y, ray.direction.y, low.y, high.y, ref enter, ref exit);
			Slab(ray.origin.z, ray.direction.z, low.z, high.z, ref enter, ref exit);
			if (enter <= exit && enter < nearest) {
				nearest = enter;
				hitInfo.collider = c;
			}
		}
		return hitInfo.collider != null;
	}

	static void Slab (float origin, float direction, float low, float high, ref float enter, ref float exit) {
		if (direction == 0) {
			if (origin < low || origin > high) {
				enter = float.MaxValue;
			}
			return;
		}
		float a = (low - origin) / direction, b = (high - origin) / direction;
		enter = System.Math.Max(enter, System.Math.Min(a, b));
		exit = System.Math.Min(exit, System.Math.Max(a, b));
	}
}

public enum LightShadows { None, Hard }

public class Light : Behaviour {
	public float intensity = 1;
	public LightShadows shadows;
}

public class Material : Object {
	public Color color;
}

public class Renderer : Component { }

public class Rigidbody : Component {
	public Vector3 centerOfMass;
	public Vector3 velocity;
}

public class Sprite : Object { }

public class CanvasGroup : Component {
	public float alpha = 1;
	public bool blocksRaycasts = true;
}

public class ParticleSystem : Component {
	public bool isPlaying { get; private set; }

	public void Play () { isPlaying = true; }
	public void Stop () { isPlaying = false; }
}

public class AnimationState {
	public float length;
}

public class Animation : Behaviour {
	Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
	string playing;

	// No such clip: null.
	public AnimationState this[string name] { get { clips.TryGetValue(name, out AnimationState state); return state; } }

	public void AddClip (string name, float length) { clips[name] = new AnimationState { length = length }; }
	public bool Play (string name) { playing = name; return clips.ContainsKey(name); }
	public bool IsPlaying (string name) { return playing == name; }
}

public class AudioClip : Object {
	public float length;
}

public class AudioListener : Behaviour {
	public static bool pause;
}

// A playing source stops by itself once its clip's length has passed, unless the listener is paused.
public class AudioSource : Behaviour {
	public AudioClip clip;
	public bool mute;
	public bool isPlaying { get; private set; }
	float played;

	public void Play () { isPlaying = clip != null; played = 0; }
	public void Pause () { isPlaying = false; }
	public void Stop () { isPlaying = false; played = 0; }

	internal void Tick () {
		if (isPlaying && !AudioListener.pause) {
			played += Time.unscaledDeltaTime;
			if (played >= clip.length) {
				Stop();
			}
		}
	}

	// A one-shot source, gone when the clip ends.
	public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
		GameObject shot = new GameObject("One shot audio");
		shot.transform.position = position;
		AudioSource source = shot.AddComponent<AudioSource>();
		source.clip = clip;
		source.Play();
		Destroy(shot, clip.length);
	}
}
}
