// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// call, and the frame loop (Engine) that the start drives in the host's place. Nothing is drawn or
// heard: a sprite is one unit wide at scale 1, and a sound is a line on the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		// Destroyed: it then compares equal to null, as in the engine.
		internal bool gone;

		public static bool operator == (Object a, Object b) => a is null || a.gone ? b is null || b.gone : ReferenceEquals(a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => base.Equals(other);
		public override int GetHashCode () => base.GetHashCode();

		// The copy enters the scene with each component's field values and starts like any new object.
		public static GameObject Instantiate (GameObject original) {
			var copy = new GameObject(original.name);
			copy.components.Clear();
			foreach (var c in original.components) copy.components.Add(c.CopyTo(copy));
			copy.SendMessage("Awake");
			return copy;
		}

		public static void Destroy (GameObject target) {
			Engine.doomed.Add(target);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();

		public static GameObject Find (string name) => Engine.scene.FirstOrDefault(g => g.name == name);

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			c.Call("Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage (string method, object value = null) {
			foreach (var c in components.ToArray()) c.Call(method, value);
		}

		internal void Destroyed () {
			gone = true;
			foreach (var c in components) c.gone = true;
		}
	}

	public class Component : Object {
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public GUIText guiText => GetComponent<GUIText>();
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();

		internal Component CopyTo (GameObject owner) {
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}

		// Calls the script's method of that name, private too, with the value; as in the engine, a value
		// of another type than the method takes is not converted, and the call fails.
		internal void Call (string method, object value = null) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || gone) return;
			var p = m.GetParameters();
			if (p.Length > 0 && !p[0].ParameterType.IsInstanceOfType(value)) {
				Debug.LogError("Failed to call " + method + " of " + GetType().Name + " with " + value);
				return;
			}
			m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, p.Length == 0 ? null : new[] { value }, null);
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		// The game is 2D: only the turn about z, in degrees, is kept.
		float turn;

		public Quaternion rotation {
			get => new Quaternion(0, 0, MathF.Sin(turn * MathF.PI / 360), MathF.Cos(turn * MathF.PI / 360));
			set => turn = MathF.Atan2(value.z, value.w) * 360 / MathF.PI;
		}

		public void Rotate (Vector3 eulers) {
			turn += eulers.z;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Bounds bounds => new Bounds { size = transform.localScale };
	}

	public struct Bounds {
		public Vector3 size;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUIText : Component {
		public string text;
	}

	public class AudioSource : Component {
		float level = 1;
		public float volume { get => level; set => level = Math.Clamp(value, 0, 1); }

		// The speaker: the clip is named on the console.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
			Debug.Log("sound: " + clip.name + " at " + position);
		}
	}

	public class AudioClip : Object { }

	public class Texture2D : Object { }

	public class Collider2D : Component { }

	public class Camera : Component {
		public static Camera main => Engine.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator * (Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public override string ToString () => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Input {
		internal static bool tapped;

		public static bool GetMouseButtonDown (int button) => tapped && button == 0;
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// Time.timeScale carries over to the new scene, as in the engine.
		public static void LoadLevel (string name) {
			Debug.Log("level: " + name);
			foreach (var g in Engine.scene) g.Destroyed();
			Engine.scene.Clear();
			loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			Engine.Build(name);
		}
	}

	// Kept for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt (string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static string GetString (string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static bool HasKey (string key) => prefs.ContainsKey(key);
		public static void DeleteAll () { prefs.Clear(); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogError (object message) { Console.WriteLine("error: " + message); }
	}

	public static class Random {
		static readonly System.Random numbers = new System.Random();

		public static float Range (float min, float max) => min + (float)numbers.NextDouble() * (max - min);
	}

	// The loop that the engine runs: a frame moves the clock by a fixed step times Time.timeScale.
	public static class Engine {
		public const float step = .02f;
		// Builds the named scene, in the place of the engine's scene files.
		public static Action<string> Build;
		internal static readonly List<GameObject> scene = new List<GameObject>(), doomed = new List<GameObject>();

		// Takes an object out of the scene and its loop, to be held in an inspector field.
		public static GameObject Prefab (GameObject original) {
			scene.Remove(original);
			return original;
		}

		public static void Wait (float seconds) {
			for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
		}

		// A tap on an object, or on the screen with none, even while time is stopped.
		public static void Tap (GameObject target) {
			Input.tapped = true;
			Frame(target);
			Input.tapped = false;
		}

		public static void Trigger (GameObject target) {
			target.SendMessage("OnTriggerEnter2D", new Collider2D());
		}

		public static void Frame (GameObject tapped = null) {
			Time.deltaTime = step * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Each("Start");
			if (Time.timeScale > 0) Each("FixedUpdate");
			tapped?.SendMessage("OnMouseDown");
			Each("Update");
			foreach (var g in doomed) {
				scene.Remove(g);
				g.Destroyed();
			}
			doomed.Clear();
		}

		// Start goes once to each component not started yet; the others go to started ones.
		static void Each (string method) {
			foreach (var g in scene.ToArray()) {
				foreach (var c in g.components.ToArray()) {
					if (method == "Start" && !c.started) {
						c.started = true;
						c.Call(method);
					} else if (method != "Start" && c.started) {
						c.Call(method);
					}
				}
			}
		}
	}
}
