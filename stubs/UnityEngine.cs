// Stand-in for the Unity engine (UnityEngine): only what the game's scripts and the example call. No physics,
// rendering or sound: it keeps the scene's objects, sends them their messages frame by frame (Engine.Step) and
// says on the console which clip plays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Only null is false here; in Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }

		// Copies a GameObject with its components and children; references inside the copy point at the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Copy((GameObject)original, map);
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component)
					foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
						object value = field.GetValue(pair.Key);
						field.SetValue(pair.Value, value != null && map.ContainsKey(value) ? map[value] : value);
					}
			copy.activeSelf = true;
			copy.transform.parent = null;
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<object, object> map) {
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = copy;
			foreach (Component part in original.parts)
				map[part] = part is Transform ? copy.transform : copy.AddComponent(part.GetType());
			foreach (GameObject child in original.transform.children)
				Copy(child, map);
			return copy;
		}

		/// <summary>
		/// Takes GameObjects only: a component fails the cast here, where Unity would remove just
		/// that component.
		/// </summary>
		public static void Destroy(Object o) { Engine.doomed.Add((GameObject)o); }
		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject>();
		public List<Component> parts = new List<Component>();
		public string tag = "";
		public bool activeSelf = true, kept, gone;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Component AddComponent(Type type) {
			Component part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			parts.Add(part);
			part.Send("Awake");
			return part;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() where T : Component { return parts.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Only sets the flag; Unity would also call OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SendMessage(string message, params object[] args) {
			foreach (Component part in parts.ToArray())
				part.Send(message, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// Calls the method of that name, private ones too, if this component has one.
		internal void Send(string message, params object[] args) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, args);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal Dictionary<string, float> invokes = new Dictionary<string, float>();
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		/// <summary>
		/// A second Invoke of the same name replaces the pending one here; Unity would run both.
		/// </summary>
		public void Invoke(string methodName, float time) { invokes[methodName] = Time.time + time; }
	}

	// Runs the frames that the engine would run.
	public static class Engine {
		public static List<GameObject> doomed = new List<GameObject>();

		public static void Reset() {
			GameObject.all.Clear();
			doomed.Clear();
			PlayerPrefs.ints.Clear();
			Time.time = 0;
			Application.quit = false;
			Social.Active = null;
		}

		// One frame: Start and Update, the Invokes that are due, destroys, then a level load; input lasts one frame.
		public static void Step() {
			Time.time += Time.deltaTime;
			MonoBehaviour[] live = GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.parts.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in live.Where(b => !b.started)) {
				b.started = true;
				b.Send("Start");
			}
			foreach (MonoBehaviour b in live)
				b.Send("Update");
			foreach (MonoBehaviour b in live)
				foreach (string method in b.invokes.Where(i => i.Value <= Time.time).Select(i => i.Key).ToArray()) {
					b.invokes.Remove(method);
					if (!b.gameObject.gone)
						b.Send(method);
				}
			string level = Application.level;
			if (level != null)
				doomed.AddRange(GameObject.all.Where(o => !o.transform.root.gameObject.kept));
			foreach (GameObject o in doomed.ToArray())
				Kill(o);
			doomed.Clear();
			if (level != null) {
				Application.level = null;
				Application.loadedLevelName = level;
				Console.WriteLine("level: " + level);
				Application.levels[level]();
			}
			Input.touchCount = 0;
			Input.key = KeyCode.None;
			Input.button = null;
		}

		static void Kill(GameObject o) {
			if (o.gone)
				return;
			o.gone = true;
			GameObject.all.Remove(o);
			foreach (GameObject child in o.transform.children)
				Kill(child);
			o.SendMessage("OnDestroy");
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation { get { return parent == null ? localRotation : parent.rotation * localRotation; } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Transform root { get { return parent == null ? this : parent.root; } }
		internal GameObject[] children { get { return GameObject.all.Where(o => o.transform.parent == this).ToArray(); } }
		public void Translate(Vector3 translation) { position += rotation * translation; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + b * -1; }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Turns about z, then x, then y, as the engine does.
		public static Quaternion Euler(float x, float y, float z) {
			return Turn(new Vector3(0, 1, 0), y) * Turn(new Vector3(1, 0, 0), x) * Turn(new Vector3(0, 0, 1), z);
		}

		static Quaternion Turn(Vector3 axis, float degrees) {
			float half = degrees * Mathf.Deg2Rad / 2, sin = Mathf.Sin(half);
			return new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, (float)Math.Cos(half));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Sin(float f) { return (float)Math.Sin(f); }

		// Steps at most maxDelta degrees the shorter way round.
		public static float MoveTowardsAngle(float current, float target, float maxDelta) {
			// Within reach this gives current plus the short difference, which may differ from
			// target by 360; Unity returns target itself then.
			float delta = ((target - current) % 360 + 540) % 360 - 180;
			return current + Math.Max(-maxDelta, Math.Min(maxDelta, delta));
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time {
		public static float time, deltaTime = 1 / 30f;
	}

	public enum KeyCode { None, Escape, JoystickButton1 }

	// What was pressed this frame, set by the example.
	public static class Input {
		public static KeyCode key;
		public static string button;
		public static int touchCount;
		public static bool GetKeyDown(KeyCode k) { return k == key; }
		public static bool GetButtonDown(string buttonName) { return buttonName == button; }
	}

	public static class Application {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string level, loadedLevelName;
		public static bool quit;
		public static void LoadLevel(string name) { level = name; }
		public static void Quit() { quit = true; }
	}

	public static class PlayerPrefs {
		public static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		/// <summary>
		/// A missing key throws here; Unity returns 0.
		/// </summary>
		public static int GetInt(string key) { return ints[key]; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public class Camera : Component {
		/// <summary>
		/// Takes the first active object with a Camera and throws if there is none; Unity looks for
		/// the MainCamera tag and gives null.
		/// </summary>
		public static Camera main { get { return GameObject.all.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).First(c => c != null); } }
	}

	public struct AnimatorStateInfo {
		public string tag;
		public bool IsTag(string t) { return t == tag; }
	}

	// A bool parameter set true enters the state of that name; a state's tag is its name.
	public class Animator : Component {
		public string state;

		public void SetBool(string name, bool value) {
			if (value)
				state = name;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { tag = state }; }
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Rigidbody : Component {
		public Vector3 force;
		/// <summary>
		/// Forces only add up and nothing moves, unlike Unity, where the body would be pushed.
		/// </summary>
		public void AddForce(Vector3 f) { force += f; }
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound: " + clip.name); }
	}

	public class Collider : Component {
	}

	public class Collision {
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class HideInInspector : Attribute {
	}

	public static class Social {
		public static SocialPlatforms.ISocialPlatform Active;
		public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser {
		void Authenticate(Action<bool> callback);
	}
}
