// Stand-in for the engine's objects (UnityEngine): only what the scripts call. Not the engine.
using System.Collections.Generic;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed;

	// False for null and for a destroyed object, as the engine gives.
	public static implicit operator bool (Object exists) {
		return exists != null && !exists.destroyed;
	}

	public static void Destroy (Object obj) { Destroy(obj, 0); }

	// The object goes at the end of the frame in which the delay, in scaled time, has passed.
	public static void Destroy (Object obj, float t) {
		Host.Destroy(obj, t);
	}

	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		GameObject source = original as GameObject ?? ((Component)original).gameObject;
		GameObject clone = new GameObject(source.name + "(Clone)");
		clone.tag = source.tag;
		clone.SetActive(source.activeSelf);
		Object result = clone;
		foreach (Component c in source.components) {
			Component copy = c is Transform ? clone.transform : clone.Join((Component)c.MemberwiseClone());
			if (c == original) {
				result = copy;
			}
		}
		clone.transform.localScale = source.transform.localScale;
		clone.transform.position = position;
		clone.transform.rotation = rotation;
		return result;
	}

	public static T FindObjectOfType<T> () where T : Object {
		foreach (T found in Host.All<T>()) {
			return found;
		}
		return null;
	}
}

public class GameObject : Object {
	internal List<Component> components = new List<Component>();
	public readonly Transform transform;
	public string tag = "Untagged";
	public bool activeSelf { get; private set; }

	public GameObject (string name) {
		this.name = name;
		activeSelf = true;
		transform = Join(new Transform());
		Host.objects.Add(this);
	}

	public void SetActive (bool value) { activeSelf = value; }
	public bool CompareTag (string tag) { return this.tag == tag; }

	public T GetComponent<T> () where T : Component {
		foreach (Component c in components) {
			if (c is T) {
				return (T)c;
			}
		}
		return null;
	}

	public T AddComponent<T> () where T : Component, new() {
		return Join(new T());
	}

	internal T Join<T> (T component) where T : Component {
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	// Calls the method, private too, on each of the object's components that has it.
	public void SendMessage (string methodName, object value) {
		foreach (Component c in components.ToArray()) {
			System.Reflection.MethodInfo method = c.GetType().GetMethod(methodName, Host.Methods);
			if (method != null) {
				Host.Call(c, method, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	// Active objects only.
	public static GameObject Find (string name) {
		foreach (GameObject go in Host.objects) {
			if (go.activeSelf && go.name == name) {
				return go;
			}
		}
		return null;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public Camera camera { get { return GetComponent<Camera>(); } }

	public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	// Runs at once up to its first yield, then on the frames after, with the other coroutines.
	public void StartCoroutine (System.Collections.IEnumerator routine) {
		Host.StartCoroutine(this, routine);
	}
}

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds (float seconds) { this.seconds = seconds; }
}
}
