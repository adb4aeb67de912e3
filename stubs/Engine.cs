// Stand-in for the Unity 4.x engine's core (UnityEngine): objects, components, scripts, the run loop,
// scene loads, time, input and the log. Not the engine; a plain replacement that lets the scripts in
// src/ run. The class Engine is the host's side of it: step frames, fill scenes, reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		// As in the engine, a destroyed object equals null and is false as a bool.
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (Dead(a) && Dead(b)); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>A copy of a GameObject, its components and children, placed at position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = GameObject.Copy((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Awaken();
			return copy;
		}

		/// <summary>Removes a GameObject, its children and their components from the scene.</summary>
		public static void Destroy(Object o) {
			if (!Dead(o)) ((GameObject)o).Remove();
		}

		public static T[] FindObjectsOfType<T>() where T : Component {
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		internal Object Clone() { Object c = (Object)MemberwiseClone(); c.destroyed = false; return c; }
	}

	public sealed class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool inScene = true;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public static GameObject Find(string name) {
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindGameObjectWithTag(string tag) {
			return scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public void SetActive(bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (MonoBehaviour b in Behaviours(true)) if (b.enabled) b.Call(value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && inScene && activeInHierarchy) { b.Call("Awake"); b.Call("OnEnable"); }
			return c;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			if (!includeInactive && !activeInHierarchy) return new T[0];
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
		}

		/// <summary>Calls the method of that name on every component that has one, with arg where it takes one.</summary>
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (Component c in components.ToList()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null || m.GetParameters().Length > 1) continue;
				received = true;
				Engine.Run(() => m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { value } : null, null));
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal IEnumerable<MonoBehaviour> Behaviours(bool withChildren) {
			IEnumerable<MonoBehaviour> own = components.OfType<MonoBehaviour>().ToList();
			return withChildren ? own.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Behaviours(true))) : own;
		}

		internal static GameObject Copy(GameObject original, Transform parent) {
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				Component k = (Component)c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal void Awaken() {
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in Behaviours(true)) { b.started = false; b.Call("Awake"); b.Call("OnEnable"); }
		}

		internal void Remove() {
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
			transform.parent = null;
			scene.Remove(this);
			foreach (Component c in components) c.Removed();
			destroyed = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		/// <summary>The old engine's shortcut to its object's active state.</summary>
		public bool active { get { return gameObject.activeSelf; } set { gameObject.SetActive(value); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }

		internal virtual void Removed() { destroyed = true; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		internal void Call(string method) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null) Engine.Run(() => m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null));
		}

		internal override void Removed() {
			if (enabled && gameObject.activeInHierarchy) Call("OnDisable");
			Call("OnDestroy");
			base.Removed();
		}

		/// <summary>Runs the routine up to its first yield; the run loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}
		public void StartCoroutine(string methodName) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's side of the stand-in engine: frames, scene loads and a clean start.</summary>
	public static class Engine {
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double resumeAt; }
		static List<Routine> routines = new List<Routine>();
		internal static double now;

		/// <summary>Fills the scene of that build index once the old one is gone.</summary>
		public static Action<int> sceneLoader;

		/// <summary>One frame: Start for new scripts, Update, coroutines, then a load asked for in the frame.</summary>
		public static void Step(float deltaTime) {
			now += deltaTime;
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Live().Where(b => !b.started).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in Live()) if (!b.destroyed && b.gameObject.activeInHierarchy) b.Call("Update");
			foreach (Routine r in routines.ToList()) if (now >= r.resumeAt - 1e-6) { routines.Remove(r); Resume(r); }
			ApplyLoad();
		}

		static List<MonoBehaviour> Live() {
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.Behaviours(false)).Where(b => b.enabled).ToList();
		}

		internal static void Resume(Routine r) {
			if (r.owner == null || !r.owner.gameObject.activeInHierarchy) return;
			bool more = false;
			Run(() => more = r.body.MoveNext());
			if (!more) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = now + (wait != null ? wait.seconds : 1e-5);
			routines.Add(r);
		}

		/// <summary>Ends the old scene and fills the new one, when a load has been asked for.</summary>
		public static void ApplyLoad() {
			if (Application.pending < 0) return;
			int level = Application.pending;
			Application.pending = -1;
			Clear();
			Application.loadedLevel = level;
			Application.loadedLevelName = Application.levels[level];
			if (sceneLoader != null) sceneLoader(level);
		}

		/// <summary>An empty scene and no time, input or pending load: a fresh start.</summary>
		public static void Reset() {
			Clear();
			Application.pending = -1;
			Application.loadedLevel = 0;
			now = 0;
			Input.touches = new Touch[0];
			Input.axes.Clear();
		}

		static void Clear() {
			foreach (GameObject g in GameObject.scene.Where(g => g.transform.parent == null).ToList()) g.Remove();
			routines.Clear();
		}

		/// <summary>The scene's object of that name, active or not, as the host sees it.</summary>
		public static GameObject Find(string name) {
			return GameObject.scene.FirstOrDefault(g => g.name == name);
		}

		/// <summary>An object kept out of the scene, as a prefab is, for Instantiate.</summary>
		public static GameObject Prefab(string name) {
			GameObject g = new GameObject(name);
			GameObject.scene.Remove(g);
			g.inScene = false;
			return g;
		}

		// As in the engine, a script's exception is logged and the frame goes on.
		internal static void Run(Action a) {
			try { a(); } catch (Exception e) { Debug.Log(e.GetType().Name + ": " + e.Message); }
		}
	}

	public static class Application {
		internal static readonly string[] levels = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "BuildSettings.txt"));
		internal static int pending = -1;
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>Loads the scene when the frame ends.</summary>
		public static void LoadLevel(int index) {
			if (index < 0 || index >= levels.Length) Debug.Log("Level " + index + " couldn't be loaded because it is not in the build settings.");
			else pending = index;
		}
		public static void LoadLevel(string name) {
			if (Array.IndexOf(levels, name) < 0) Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build settings.");
			else pending = Array.IndexOf(levels, name);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
	}
}
