// Stand-in for the Unity engine (UnityEngine), a host program that can't be had here. It holds only the
// members that easy.cs, GameManager and the example host call, and runs frames on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Debug.Log("made " + clone.name + " at " + position + " turned " + rotation);
			return clone;
		}

		public static void Destroy(Object target){
			var o = (GameObject)target;
			Engine.scene.Remove(o);
			o.SetActive(false);
			foreach (var c in o.components) c.Send("OnDestroy");
		}

		public static void DontDestroyOnLoad(Object target){
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name){
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		/// <summary>
		/// Runs Awake, then OnEnable while the object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new(){
			var c = new T { gameObject = this };
			components.Add(c);
			c.Send("Awake");
			if (activeSelf) c.Send("OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Deactivating stops the coroutines of the object's components.
		/// </summary>
		public void SetActive(bool value){
			if (activeSelf == value) return;
			activeSelf = value;
			if (!value) Engine.coroutines.RemoveAll(r => r.owner.gameObject == this);
			foreach (var c in components) c.Send(value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage(string methodName, object value = null){
			if (components.Count(c => c.Send(methodName, value)) == 0)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver");
		}

		/// <summary>
		/// Finds an active object of the scene by name.
		/// </summary>
		public static GameObject Find(string name){
			return Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		// Calls a method by name, private ones too; one that returns IEnumerator runs as a coroutine.
		internal bool Send(string methodName, object value = null){
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			var args = m.GetParameters().Length == 0 ? null : new[] { value };
			if (m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				((MonoBehaviour)this).StartCoroutine(routine);
			return true;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Runs the body to its first yield at once; the frames resume it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName){
			Send(methodName);
		}
	}

	/// <summary>
	/// The engine's own part: the scene's objects, the frames and the coroutines. The host runs it.
	/// </summary>
	public static class Engine {
		public const float frame = 1f / 64;
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Routine> coroutines = new List<Routine>();

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float at;
		}

		// A WaitForSeconds resumes the body at that time, any other yield on the next frame.
		internal static void Step(Routine r){
			if (!r.body.MoveNext()) return;
			r.at = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			coroutines.Add(r);
		}

		/// <summary>
		/// Runs frames for the given seconds: each moves the clock, runs Start once before the first
		/// Update of each active component, Update, then the coroutines that are due.
		/// </summary>
		public static void Run(float seconds){
			for (float end = Time.time + seconds; Time.time < end;){
				Time.time += frame;
				foreach (var b in scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()){
					if (!b.started){
						b.started = true;
						b.Send("Start");
					}
					b.Send("Update");
				}
				foreach (var r in coroutines.Where(r => r.at <= Time.time).ToList())
					if (coroutines.Remove(r)) Step(r);
			}
		}

		/// <summary>
		/// As a new run of the program: no objects, the clock at 0, the stored preferences not yet read.
		/// </summary>
		public static void Reset(){
			foreach (var o in scene.ToList()) Object.Destroy(o);
			Time.time = 0;
			PlayerPrefs.prefs = null;
		}
	}

	public static class Application {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Destroys the scene's objects but those kept on load, then builds the named scene.
		/// </summary>
		public static void LoadLevel(string name){
			foreach (var o in Engine.scene.Where(o => !o.kept).ToList()) Object.Destroy(o);
			loadedLevelName = name;
			scenes[name]();
		}
	}

	// Unity keeps these in the system's own store; this stand-in keeps them in one plain file in the working folder.
	public static class PlayerPrefs {
		public const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs => prefs ??= !File.Exists(file) ? new Dictionary<string, int>()
			: File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));

		public static int GetInt(string key, int defaultValue){
			return Prefs.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value){
			Prefs[key] = value;
		}

		public static void Save(){
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
			Debug.Log("progress saved to " + file);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
	}

	public static class Screen {
		public static int width = 800;
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Mathf {
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static int Clamp(int value, int min, int max) => Math.Max(min, Math.Min(max, value));
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static float Distance(Vector3 a, Vector3 b){
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };

		/// <summary>
		/// The turn that points the forward axis along forward with the world's up kept up: a yaw about
		/// Y after a pitch about X, as Unity composes them. A zero vector gives identity.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward){
			double yaw = Math.Atan2(forward.x, forward.z) / 2;
			double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) / 2;
			double cy = Math.Cos(yaw), sy = Math.Sin(yaw), cp = Math.Cos(pitch), sp = Math.Sin(pitch);
			return new Quaternion { x = (float)(cy * sp), y = (float)(sy * cp), z = (float)(-sy * sp), w = (float)(cy * cp) };
		}
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
	}

	public struct Bounds {
		public Vector3 min, max;
	}

	public class BoxCollider : Component {
		public Vector3 size;
		public Bounds bounds => new Bounds { min = transform.position - size * .5f, max = transform.position + size * .5f };
	}

	public class AudioClip : Object {
		public float length;
	}

	/// <summary>
	/// Plays nothing aloud: it writes what it plays, and is playing for the clip's length on the clock.
	/// </summary>
	public class AudioSource : Component {
		public AudioClip clip;
		float end;
		public bool isPlaying => Time.time < end;
		public void Play(){
			end = Time.time + (clip?.length ?? 0);
			Debug.Log("sound " + gameObject.name + ": " + clip?.name);
		}
	}

	public class Animator : Component {
		public string state;
		public void Play(string stateName){
			state = stateName;
			Debug.Log("animation " + stateName);
		}
	}

	public class Texture2D : Object {
	}
}
