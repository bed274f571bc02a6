// Stand-in for the Unity engine: only the members the game's scripts call, and the host's Player that runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool dead;

		public static implicit operator bool(Object o) => o != null && !(o is Component c ? c.gameObject : o).dead;

		/// <summary>
		/// Destroy here acts at once and accepts only a GameObject. Unity delays destruction until
		/// after the current frame's update and also accepts components, which this cast would
		/// reject with an InvalidCastException.
		/// </summary>
		public static void Destroy(Object o)
		{
			var go = (GameObject)o;
			if (go.activeSelf) go.Send("OnDisable");
			go.Send("OnDestroy");
			go.dead = true;
			Player.objects.Remove(go);
		}

		/// <summary>
		/// The copy here always starts active, and its components are memberwise copies; Unity
		/// gives the clone the original's active state.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Component
		{
			var go = new GameObject(original.gameObject.name) { tag = original.tag };
			go.components.Clear();
			foreach (var c in original.gameObject.components) go.Add((Component)c.MemberwiseClone());
			go.transform = go.GetComponent<Transform>();
			return go.GetComponent<T>();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public GUITexture guiTexture => GetComponent<GUITexture>();

		internal void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b) Player.fresh.Add(b);
		}

		/// <summary>
		/// In this stub, an added behaviour gets Awake and OnEnable only at the next Player.Frame,
		/// whereas Unity calls them inside AddComponent when the object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Send(value ? "OnEnable" : "OnDisable");
		}

		public void SetActiveRecursively(bool value) => SetActive(value);

		// lifecycle messages go only to behaviours that have woken
		internal void Send(string method)
		{
			foreach (var b in components.OfType<Behaviour>().Where(b => b.awake).ToArray()) b.Call(method);
		}

		public void SendMessage(string method, object value = null)
		{
			var args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (var c in components.ToArray()) received |= c.Call(method, args);
			if (!received) Console.WriteLine("SendMessage " + method + " has no receiver!");
		}

		static IEnumerable<GameObject> Active => Player.objects.Where(o => o.activeSelf);
		public static GameObject Find(string name) => Active.FirstOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Active.FirstOrDefault(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Active.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public void SendMessage(string method, object value = null) => gameObject.SendMessage(method, value);

		internal bool Call(string method, params object[] args)
		{
			var m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			m?.Invoke(this, args);
			return m != null;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awake;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(string methodName) => Player.Start(this, (IEnumerator)GetType()
			.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Player.Start(this, Repeat(methodName, time, repeatRate));

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			do
			{
				Call(methodName);
				yield return new WaitForSeconds(repeatRate);
			} while (repeatRate > 0);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localEulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }
		public void Rotate(float x, float y, float z) => localEulerAngles += new Vector3(x, y, z);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, force;
		public float drag, mass = 1;
		public void AddRelativeForce(Vector3 f) => force += f;
	}

	public class Collider : Component { }
	public class Renderer : Component { public bool enabled = true; }
	public class GUIText : Component { public string text; }
	public class GUITexture : Component { public Texture texture; }
	public class Texture : Object { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float sqrMagnitude => x * x + y * y + z * z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion { public Vector3 eulerAngles; }

	public static class Mathf { public static float Floor(float f) => (float)Math.Floor(f); }

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + value * (max - min);
		public static float value => (float)random.NextDouble();
	}

	/// <summary>
	/// Prefs live in a tab-separated PlayerPrefs.txt in the working directory; they are read on
	/// first use and written only by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= System.IO.File.Exists(FileName)
			? System.IO.File.ReadAllLines(FileName).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => Prefs.TryGetValue(key, out var v) ? v : "";
		public static int GetInt(string key) => int.TryParse(GetString(key), out var v) ? v : 0;
		public static float GetFloat(string key) => float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static void SetFloat(string key, float value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));
		public static void Save() => System.IO.File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "\t" + p.Value));
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public class AsyncOperation
	{
		public float progress;
		internal string level;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;

		/// <summary>
		/// This destroys every object and builds the new scene inside the call; Unity does not load
		/// the scene within the call.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (var o in Player.objects.ToArray()) Object.Destroy(o);
			Player.loading.Clear();
			loadedLevelName = name;
			Console.WriteLine("Loaded level " + name);
			if (Player.Scenes.TryGetValue(name, out var build)) build();
		}

		/// <summary>
		/// Progress here rises by 0.25 each Frame, and the level loads on the frame after it
		/// reaches 1, so the load lands five frames after the request whatever the scene holds.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { level = name };
			Player.loading.Add(op);
			return op;
		}

		public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
	}

	// The host's part of the engine: scenes registered by name, and the frames that drive the behaviours.
	public static class Player
	{
		public const float Step = 0.02f;
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Behaviour> fresh = new List<Behaviour>();
		internal static List<AsyncOperation> loading = new List<AsyncOperation>();
		static List<(Behaviour b, IEnumerator e, float wait)> routines = new List<(Behaviour, IEnumerator, float)>();

		static bool Live(Behaviour b) => b && b.gameObject.activeSelf;

		static IEnumerable<Behaviour> Running => objects.ToArray().SelectMany(o => o.components.OfType<Behaviour>())
			.Where(b => b.awake && b.enabled && Live(b));

		internal static void Start(Behaviour b, IEnumerator e) => Resume((b, e, 0));

		static void Resume((Behaviour b, IEnumerator e, float wait) r)
		{
			if (r.e.MoveNext()) routines.Add((r.b, r.e, r.e.Current is WaitForSeconds w ? w.seconds : 0));
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (var op in loading.ToArray())
			{
				if (op.progress >= 1) { loading.Remove(op); Application.LoadLevel(op.level); }
				else op.progress = Math.Min(1, op.progress + 0.25f);
			}
			var woken = fresh.Where(Live).ToArray();
			fresh.RemoveAll(b => woken.Contains(b));
			foreach (var b in woken) { b.awake = true; b.Call("Awake"); if (Live(b)) b.Call("OnEnable"); }
			foreach (var b in woken.Where(Live)) b.Call("Start");
			foreach (var b in Running) b.Call("FixedUpdate");
			foreach (var r in objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null))
			{
				r.velocity = (r.velocity + r.force * (Time.deltaTime / r.mass)) * Math.Max(0, 1 - r.drag * Time.deltaTime);
				r.transform.position += r.velocity * Time.deltaTime;
				r.force = Vector3.zero;
			}
			foreach (var b in Running) b.Call("Update");
			foreach (var r in routines.ToArray())
			{
				routines.Remove(r);
				if (!r.b) continue;
				// A coroutine on an inactive object keeps its remaining wait and resumes later,
				// whereas Unity stops coroutines when their object is deactivated.
				var wait = Live(r.b) ? r.wait - Time.deltaTime : r.wait;
				if (wait > 0.0001f) routines.Add((r.b, r.e, wait));
				else Resume((r.b, r.e, wait));
			}
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - Step / 2; t += Step) Frame(Step);
		}

		public static void Quit()
		{
			foreach (var b in Running) b.Call("OnApplicationQuit");
			PlayerPrefs.Save();
		}
	}
}
