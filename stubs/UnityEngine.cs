// Stand-in for the Unity engine (namespace UnityEngine), which can't run here and is not rebuilt:
// just the members that the game's scripts call, and what the host in example/ needs to drive them
// (each marked "Not Unity's"). Nothing is rendered.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		public string name;

		/// <summary>
		/// Destroys at once; a destroyed object compares == null, and a GameObject takes its
		/// components (and so their invokes) with it.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject gameObject) {
				GameObject.live.Remove (gameObject);
				foreach (var component in gameObject.components) component.destroyed = true;
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// An active copy of a GameObject, named as Unity names clones; the scenes' prefabs carry
		/// no components, so none are copied.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T[] FindObjectsOfType<T> (bool includeInactive) where T : Object {
			return GameObject.live.Where (o => includeInactive || o.activeSelf)
				.SelectMany (o => o.components.Prepend<Object> (o)).OfType<T> ().ToArray ();
		}

		public static bool operator == (Object a, Object b) {
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			live.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		readonly List<Invocation> invokes = new List<Invocation> ();

		class Invocation {
			public string method;
			public double due;
			public float repeatRate;
		}

		public void Invoke (string methodName, float time) {
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			invokes.Add (new Invocation { method = methodName, due = PlayerLoop.time + time, repeatRate = repeatRate });
		}

		public void CancelInvoke () {
			invokes.Clear ();
		}

		public static void print (object message) {
			Debug.Log (message);
		}

		internal void RunDueInvokes () {
			foreach (var invocation in invokes.ToArray ()) {
				if (invocation.due > PlayerLoop.time || !invokes.Contains (invocation)) continue;
				if (invocation.repeatRate > 0) invocation.due += invocation.repeatRate;
				else invokes.Remove (invocation);
				Call (invocation.method);
			}
		}

		/// <summary>
		/// Calls a message such as Start or Update by name, as Unity does; an exception is logged
		/// and the frame goes on.
		/// </summary>
		internal void Call (string method) {
			var found = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			try {
				found?.Invoke (this, null);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}

	/// <summary>
	/// Not Unity's: the host steps one frame. Start on each behaviour of an active object before
	/// its first Update, then Update, then the due invokes, then OnGUI.
	/// </summary>
	public static class PlayerLoop {
		/// <summary>
		/// Scaled seconds played; the invoke timers run on it, so timeScale 0 holds them.
		/// </summary>
		internal static double time;

		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			foreach (var behaviour in Running (false)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			foreach (var behaviour in Running (true)) behaviour.Call ("Update");
			time += Time.deltaTime;
			foreach (var behaviour in Behaviours ()) {
				if (!behaviour.destroyed) behaviour.RunDueInvokes ();
			}
			GUI.drawn = "";
			foreach (var behaviour in Running (true)) behaviour.Call ("OnGUI");
			Input.pressed = KeyCode.None;
		}

		static MonoBehaviour[] Behaviours () {
			return GameObject.live.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
		}

		static IEnumerable<MonoBehaviour> Running (bool started) {
			foreach (var behaviour in Behaviours ()) {
				if (!behaviour.destroyed && behaviour.gameObject.activeSelf && behaviour.started == started) yield return behaviour;
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Values last as long as the process.
	/// </summary>
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();

		public static int GetInt (string key) {
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}

		/// <summary>
		/// Not Unity's: every key set so far, for the host to show.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, int>> all { get { return values; } }
	}

	public static class Application {
		/// <summary>
		/// Not Unity's: the host builds the named scene, and levels is the build order.
		/// </summary>
		public static System.Action<string> buildScene;
		public static string[] levels = new string[0];

		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get { return System.Array.IndexOf (levels, loadedLevelName); } }

		public static void LoadLevel (int index) {
			LoadLevel (levels[index]);
		}

		/// <summary>
		/// Ends the current scene (its objects destroyed, their invokes dropped), then has the host
		/// build the named one.
		/// </summary>
		public static void LoadLevel (string name) {
			foreach (var gameObject in GameObject.live.ToArray ()) Object.Destroy (gameObject);
			loadedLevelName = name;
			buildScene?.Invoke (name);
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input {
		internal static KeyCode pressed;

		public static bool GetKeyDown (KeyCode key) {
			return key != KeyCode.None && key == pressed;
		}

		/// <summary>
		/// Not Unity's: the host presses a key; it is down in the next frame only.
		/// </summary>
		public static void Press (KeyCode key) {
			pressed = key;
		}
	}

	public static class Screen {
		public static int width = 1280, height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Random {
		static readonly System.Random source = new System.Random ();

		/// <summary>
		/// The int overload never returns max.
		/// </summary>
		public static int Range (int min, int max) {
			return source.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Matrix4x4 {
		public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Matrix4x4 {
				m00 = (1 - 2 * (y * y + z * z)) * s.x, m01 = 2 * (x * y - z * w) * s.y, m02 = 2 * (x * z + y * w) * s.z, m03 = pos.x,
				m10 = 2 * (x * y + z * w) * s.x, m11 = (1 - 2 * (x * x + z * z)) * s.y, m12 = 2 * (y * z - x * w) * s.z, m13 = pos.y,
				m20 = 2 * (x * z - y * w) * s.x, m21 = 2 * (y * z + x * w) * s.y, m22 = (1 - 2 * (x * x + y * y)) * s.z, m23 = pos.z,
				m33 = 1
			};
		}
	}

	public struct Rect {
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static Matrix4x4 matrix;

		/// <summary>
		/// Not Unity's: the text labelled in the last frame, for the host to show.
		/// </summary>
		public static string drawn = "";

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn += text;
		}
	}
}
