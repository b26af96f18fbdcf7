// Plain stand-in for the game engine (namespace UnityEngine): only the members that the scripts in
// src/ call, plus what a host program needs to do the engine's part (AddComponent, SendMessage,
// GameObject.Find, Engine.Step for one frame, and the build list that Application.LoadLevel loads
// from). Nothing is rendered, heard or simulated: physics and input are the host's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Removes a game object at the end of the frame once t seconds have passed; the earliest call wins.</summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			float at = Engine.time + t;
			Engine.Destroys [obj] = Engine.Destroys.TryGetValue (obj, out var earlier) ? Math.Min (earlier, at) : at;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.Objects.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
		}

		/// <summary>Copies a game object and its components (not its children) to a new root object.</summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.SetActive (source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Where (c => !(c is Transform))) {
				var clone = (Component)c.MemberwiseClone ();
				if (clone is MonoBehaviour b) {
					b.awoken = b.started = false;
				}
				copy.Add (clone);
			}
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) => activeSelf = value;

		public bool CompareTag (string tag) => this.tag == tag;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof(T));

		public Component AddComponent (Type type) => Add ((Component)Activator.CreateInstance (type));

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b) {
				Engine.Behaviours.Add (b);
			}
			return c;
		}

		/// <summary>Calls the named method on each enabled script of this object.</summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ()) {
				if (b.enabled) {
					Engine.Call (b, methodName, value);
				}
			}
		}

		public static GameObject Find (string name) => Engine.Objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag (string tag) => Engine.Objects.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public new string name => gameObject.name;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) => Engine.Invokes.Add ((this, methodName, Engine.time + time));
	}

	/// <summary>Position and facing. A child moves with its parent.</summary>
	public class Transform : Component
	{
		Vector3 _position;
		Transform _parent;
		readonly List<Transform> children = new List<Transform> ();
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get => _position;
			set {
				var moved = value - _position;
				_position = value;
				foreach (var child in children) {
					child.position += moved;
				}
			}
		}

		public Transform parent {
			get => _parent;
			set {
				_parent?.children.Remove (this);
				_parent = value;
				value?.children.Add (this);
			}
		}

		internal IEnumerable<Transform> Children => children;

		public void Translate (Vector3 translation) => position += rotation * translation;

		public void LookAt (Transform target) => LookAt (target.position);

		public void LookAt (Vector3 worldPosition)
		{
			if ((worldPosition - position).magnitude > 0f) {
				rotation = Quaternion.LookRotation (worldPosition - position);
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		public Collision (GameObject other) => gameObject = other;
	}

	public class Material : Object
	{
		public Material (string name) => this.name = name;
	}

	public class Renderer : Behaviour
	{
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;
	}

	public class Canvas : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
		public static bool pause;
	}

	/// <summary>Remembers the clip it was last told to play.</summary>
	public class Animation : Behaviour
	{
		public string clip;

		public bool Play (string animation)
		{
			clip = animation;
			return true;
		}
	}

	public class Animator : Behaviour
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0f, 0f, 0f);
		public static Vector3 up => new Vector3 (0f, 1f, 0f);
		public static Vector3 forward => new Vector3 (0f, 0f, 1f);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		/// <summary>Moves current toward target by at most maxDistanceDelta, never past it.</summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float left = Distance (current, target);
			return left <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / left);
		}

		public override string ToString () => $"({x:0.#}, {y:0.#}, {z:0.#})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0f, 0f, 0f, 1f);

		static Quaternion AngleAxis (float degrees, Vector3 axis)
		{
			float half = degrees * MathF.PI / 360f;
			return new Quaternion (axis.x * MathF.Sin (half), axis.y * MathF.Sin (half), axis.z * MathF.Sin (half), MathF.Cos (half));
		}

		/// <summary>Turns z degrees about the z axis, then x about the x axis, then y about the y axis.</summary>
		public static Quaternion Euler (float x, float y, float z) => AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1f, 0f, 0f)) * AngleAxis (z, Vector3.forward);

		public static Quaternion LookRotation (Vector3 forward)
		{
			const float degrees = 180f / MathF.PI;
			return Euler (-MathF.Asin (forward.y / forward.magnitude) * degrees, MathF.Atan2 (forward.x, forward.z) * degrees, 0f);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var axis = new Vector3 (q.x, q.y, q.z);
			var t = Vector3.Cross (axis, v) * 2f;
			return v + t * q.w + Vector3.Cross (axis, t);
		}
	}

	public static class Mathf
	{
		public static float Floor (float f) => MathF.Floor (f);

		public static int RoundToInt (float f) => (int)Math.Round (f);
	}

	public static class Time
	{
		/// <summary>The frame's step times timeScale, fixed when the frame starts.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		static string last;

		/// <summary>Prints the message; one repeated in a row is printed once, as a collapsed console shows it.</summary>
		public static void Log (object message)
		{
			if (message?.ToString () != last) {
				last = message?.ToString ();
				Console.WriteLine (last);
			}
		}
	}

	/// <summary>Saved settings, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) => prefs.TryGetValue (key, out var v) && v is int i ? i : 0;

		public static float GetFloat (string key) => prefs.TryGetValue (key, out var v) && v is float f ? f : 0f;

		public static void SetInt (string key, int value) => prefs [key] = value;

		public static void SetFloat (string key, float value) => prefs [key] = value;

		public static bool HasKey (string key) => prefs.ContainsKey (key);

		public static void DeleteKey (string key) => prefs.Remove (key);

		public static void DeleteAll () => prefs.Clear ();
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; } = "";

		/// <summary>Replaces the whole scene with build list entry index at the end of the frame.</summary>
		public static void LoadLevel (int index) => Engine.levelToLoad = index;

		internal static void Loaded (int index)
		{
			loadedLevel = index;
			loadedLevelName = Engine.BuildList [index].name;
		}

		/// <summary>Records and prints the address; nothing is fetched.</summary>
		public static void OpenURL (string url)
		{
			Engine.OpenedURL = url;
			Console.WriteLine ("Opens " + url);
		}

		public static void Quit ()
		{
			Engine.HasQuit = true;
			Console.WriteLine ("Application quits");
		}
	}

	/// <summary>The host's side of the engine: the build list, the scene's contents and one frame step.</summary>
	public static class Engine
	{
		public static readonly List<(string name, Action build)> BuildList = new List<(string name, Action build)> ();
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		/// <summary>Seconds one frame lasts before timeScale.</summary>
		public static float FrameLength = 0.02f;
		public static string OpenedURL;
		public static bool HasQuit;
		internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour> ();
		internal static readonly List<(MonoBehaviour script, string method, float at)> Invokes = new List<(MonoBehaviour, string, float)> ();
		internal static readonly Dictionary<Object, float> Destroys = new Dictionary<Object, float> ();
		internal static float time;
		internal static int? levelToLoad;

		/// <summary>
		/// One frame: Awake for scripts whose object has become active, then Start before a script's
		/// first Update, Update for enabled scripts on active objects, due invokes, due removals, and
		/// last a requested scene load.
		/// </summary>
		public static void Step ()
		{
			Time.deltaTime = FrameLength * Time.timeScale;
			for (int i = 0; i < Behaviours.Count; i++) {
				var b = Behaviours [i];
				if (!b.awoken && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			for (int i = 0; i < Behaviours.Count; i++) {
				var b = Behaviours [i];
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (var b in Behaviours.ToList ()) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) {
					Call (b, "Update");
				}
			}
			time += Time.deltaTime;
			foreach (var call in Invokes.Where (c => c.at <= time).ToList ()) {
				Invokes.Remove (call);
				Call (call.script, call.method);
			}
			foreach (var obj in Destroys.Where (d => d.Value <= time).Select (d => d.Key).ToList ()) {
				Destroys.Remove (obj);
				Remove ((GameObject)obj);
			}
			if (levelToLoad is int level) {
				levelToLoad = null;
				Objects.Clear ();
				Behaviours.Clear ();
				Invokes.Clear ();
				Destroys.Clear ();
				Application.Loaded (level);
				BuildList [level].build ();
			}
		}

		static void Remove (GameObject obj)
		{
			foreach (var child in obj.transform.Children.ToList ()) {
				Remove (child.gameObject);
			}
			obj.transform.parent = null;
			Objects.Remove (obj);
			Behaviours.RemoveAll (b => b.gameObject == obj);
			Invokes.RemoveAll (c => c.script.gameObject == obj);
		}

		internal static void Call (MonoBehaviour script, string method, object argument = null)
		{
			var m = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (script, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { argument }, null);
		}
	}
}
