// Stand-in for the host, the engine's own loop: the small part of the engine that the scripts never
// call (new scene, frames, messages, coroutines, delayed destroys). Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public static class Host {
	internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	internal static List<GameObject> objects = new List<GameObject>();
	static List<Routine> routines = new List<Routine>();
	static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
	static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public float resumeAt;
		public int frame;
	}

	// An empty scene at time 0, with no input.
	public static void NewScene () {
		objects.Clear();
		routines.Clear();
		doomed.Clear();
		awoken.Clear();
		started.Clear();
		Time.frameCount = 0;
		Time.time = 0;
		Time.timeScale = 1;
		AudioListener.pause = false;
		Input.Clear();
	}

	// Each frame: Awake once for every behaviour of an active object (all before any Start), Start
	// once, Update, the coroutines, LateUpdate, then the destroys that fall due.
	public static void Play (int frames) {
		for (int i = 0; i < frames; i++) {
			Time.frameCount++;
			Time.time += Time.deltaTime;
			foreach (AudioSource source in All<AudioSource>()) {
				source.Tick();
			}
			foreach (MonoBehaviour b in All<MonoBehaviour>()) {
				if (b.gameObject.activeSelf && awoken.Add(b)) {
					Call(b, "Awake");
				}
			}
			Run("Start");
			Run("Update");
			foreach (Routine r in routines.ToArray()) {
				if (!r.owner || !r.owner.gameObject.activeSelf) {
					routines.Remove(r);
				} else if (Time.frameCount > r.frame && Time.time >= r.resumeAt && !Step(r)) {
					routines.Remove(r);
				}
			}
			Run("LateUpdate");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray()) {
				if (Time.time >= d.Value) {
					doomed.Remove(d);
					Remove(d.Key);
				}
			}
			Input.EndFrame();
		}
	}

	static void Run (string message) {
		foreach (MonoBehaviour b in All<MonoBehaviour>()) {
			if (b.enabled && b.gameObject.activeSelf && (message != "Start" || started.Add(b))) {
				Call(b, message);
			}
		}
	}

	static void Call (Component c, string message) {
		MethodInfo method = c.GetType().GetMethod(message, Methods, null, System.Type.EmptyTypes, null);
		if (method != null) {
			Call(c, method, null);
		}
	}

	// As the engine does, an exception in a script is written to the console and the frame goes on.
	internal static void Call (Component c, MethodInfo method, object[] arguments) {
		try {
			method.Invoke(c, arguments);
		} catch (TargetInvocationException e) {
			System.Console.Error.WriteLine(e.InnerException);
		}
	}

	// Components of active objects, in the order the objects were made.
	internal static List<T> All<T> () where T : Object {
		List<T> found = new List<T>();
		foreach (GameObject go in objects.ToArray()) {
			foreach (Component c in go.components) {
				if (go.activeSelf && c is T t) {
					found.Add(t);
				}
			}
		}
		return found;
	}

	internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
		Routine r = new Routine { owner = owner, body = body };
		if (Step(r)) {
			routines.Add(r);
		}
	}

	// Runs the routine to its next yield; false once it has ended.
	static bool Step (Routine r) {
		try {
			if (!r.body.MoveNext()) {
				return false;
			}
		} catch (System.Exception e) {
			System.Console.Error.WriteLine(e);
			return false;
		}
		WaitForSeconds wait = r.body.Current as WaitForSeconds;
		r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		r.frame = Time.frameCount;
		return true;
	}

	internal static void Destroy (Object obj, float t) {
		if (obj) {
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
	}

	// A GameObject takes its components with it; a component alone leaves its GameObject.
	static void Remove (Object obj) {
		if (obj is GameObject go) {
			objects.Remove(go);
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
		} else {
			((Component)obj).gameObject.components.Remove((Component)obj);
		}
		obj.destroyed = true;
	}
}
}
