// Stand-in for the Unity engine (plain stand-in: nothing is drawn and no sound is made). It holds the
// engine types that the scripts use, and Engine, the host's part: the scenes, the frame loop, the
// messages (Awake, OnEnable, Start, Update, LateUpdate), Invoke and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// The host: the start registers a builder for each scene, loads one and runs frames of 1/60 s.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string scene;
		public static int frameCount;
		internal static double time;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		internal static string pendingScene;
		internal static AsyncOperation loading;

		/// <summary>Empties the world and the PlayerPrefs store, as a fresh start of the program.</summary>
		public static void Reset()
		{
			Unload();
			PlayerPrefs.DeleteAll();
			frameCount = 0;
			time = 0;
			Input.Release();
			Input.EndFrame();
		}

		public static void Load(string name)
		{
			Unload();
			scene = name;
			Action build;
			if (Scenes.TryGetValue(name, out build))
			{
				build();
				Debug.Log("scene " + name + " loaded");
			}
			else
			{
				Debug.LogError("no scene named " + name);
			}
		}

		static void Unload()
		{
			// Objects are only flagged as destroyed here. Unity sends OnDestroy to each behaviour
			// when a scene is unloaded; this stub sends no message.
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			pendingScene = null;
			loading = null;
		}

		/// <summary>Finds an object by name, inactive ones too.</summary>
		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>The enabled components of type T on active objects.</summary>
		public static T[] Live<T>() where T : Behaviour
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.ToArray()).OfType<T>().Where(b => b.enabled).ToArray();
		}

		public static void Frame()
		{
			frameCount++;
			time = frameCount * (double)Time.deltaTime;
			MonoBehaviour[] live = Live<MonoBehaviour>();
			foreach (MonoBehaviour b in live)
			{
				Wake(b);
			}
			foreach (MonoBehaviour b in live.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => b.started))
			{
				Send(b, "Update");
			}
			foreach (var call in invokes.Where(i => i.due <= time + 1e-6).ToArray())
			{
				invokes.Remove(call);
				if (!call.owner.destroyed)
				{
					Send(call.owner, call.method);
				}
			}
			foreach (var co in coroutines.ToArray())
			{
				AsyncOperation wait = co.routine.Current as AsyncOperation;
				if (wait == null || wait.isDone)
				{
					Step(co.routine);
				}
			}
			foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => b.started))
			{
				Send(b, "LateUpdate");
			}
			if (loading != null)
			{
				loading.Advance();
			}
			Input.EndFrame();
			if (pendingScene != null)
			{
				Load(pendingScene);
			}
		}

		internal static void Wake(Behaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
				if (b.enabled)
				{
					Send(b, "OnEnable");
				}
			}
		}

		internal static void Send(Component c, string method)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null || c.destroyed)
			{
				return;
			}
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add((owner, method, time + delay));
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(i => i.owner == owner && i.method == method);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			coroutines.Add((owner, routine));
			Step(routine);
		}

		static void Step(IEnumerator routine)
		{
			if (!routine.MoveNext())
			{
				coroutines.RemoveAll(c => c.routine == routine);
			}
		}
	}

	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>False for null and for destroyed objects, as in the engine.</summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf
		{
			get { return active && !destroyed; }
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			active = value;
			if (value)
			{
				foreach (Behaviour b in components.OfType<Behaviour>().ToArray())
				{
					if (b.awoken)
					{
						if (b.enabled)
						{
							Engine.Send(b, "OnEnable");
						}
					}
					else
					{
						Engine.Wake(b);
					}
				}
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake and OnEnable inside AddComponent on an active object. This stub
			// defers both to the next Engine.Frame, so fields set right after AddComponent are
			// already in place when Awake runs.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal void RemoveComponent(Component c)
		{
			components.Remove(c);
			c.destroyed = true;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				// Only turning a behaviour on sends a message. Unlike in Unity, turning it off
				// sends no OnDisable, and neither does SetActive(false).
				bool wake = value && !isEnabled && awoken && gameObject.activeSelf;
				isEnabled = value;
				if (wake)
				{
					Engine.Send(this, "OnEnable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.CancelInvoke(this, methodName);
		}

		/// <summary>
		/// Returns nothing, unlike Unity, whose StartCoroutine returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Position, rotation and scale. There is no parent, so local and world values are the same.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>Degrees in 0 to 360, applied z, then x, then y.</summary>
		public Vector3 localEulerAngles
		{
			get
			{
				Vector3 f = rotation * new Vector3(0, 0, 1);
				Vector3 r = rotation * new Vector3(1, 0, 0);
				Vector3 u = rotation * new Vector3(0, 1, 0);
				return new Vector3(Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI;
			return (float)(d < 0 ? d + 360 : d);
		}

		public Vector3 right
		{
			get { return rotation * new Vector3(1, 0, 0); }
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler((float)(Math.Atan2(-d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return "(" + Format(x) + ", " + Format(y) + ", " + Format(z) + ")";
		}

		static string Format(float f)
		{
			return ((float)Math.Round(f, 2) + 0f).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		public static Quaternion identity
		{
			get { return new Quaternion { q = N.Quaternion.Identity }; }
		}

		/// <summary>Rotates z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float rad = (float)(Math.PI / 180);
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad) };
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion { q = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(new N.Vector3(axis.x, axis.y, axis.z)), (float)(angle * Math.PI / 180)) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion { q = N.Quaternion.Normalize(a.q * b.q) };
		}

		public static Vector3 operator *(Quaternion r, Vector3 v)
		{
			N.Vector3 t = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), r.q);
			return new Vector3(t.X, t.Y, t.Z);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			// Fixed at 1/60 s, unlike Unity, which reports the measured length of the last frame.
			get { return 1f / 60f; }
		}
	}

	public static class Screen
	{
		public static int width
		{
			// Always 1280, unlike Unity, which reports the real screen or window width in pixels.
			get { return 1280; }
		}
	}

	/// <summary>The mouse, moved by the host (Press, Release) between frames.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; private set; }
		public static bool multiTouchEnabled { get; set; }
		static bool held, down, up;

		public static bool GetMouseButton(int button)
		{
			// The button number is ignored, so every button reads as the one simulated button;
			// Unity tracks each button on its own. The same holds for GetMouseButtonDown and
			// GetMouseButtonUp.
			return held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return up;
		}

		/// <summary>Presses the button at x, y, or drags there while it is held.</summary>
		public static void Press(float x, float y)
		{
			down = !held;
			held = true;
			mousePosition = new Vector3(x, y, 0);
		}

		public static void Release()
		{
			up = held;
			held = false;
		}

		internal static void EndFrame()
		{
			down = false;
			up = false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.pendingScene = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.loading = new AsyncOperation { scene = name };
			return Engine.loading;
		}

		public static void OpenURL(string url)
		{
			// Only logs the address; Unity opens it.
			Debug.Log("OpenURL " + url);
		}
	}

	/// <summary>
	/// A scene loading in the background: progress rises 0.05 a frame and holds at 0.9 until
	/// allowSceneActivation is set; then the scene loads at the end of the frame.
	/// </summary>
	public class AsyncOperation
	{
		internal string scene;
		int steps;
		public bool allowSceneActivation = true;
		public bool isDone { get; private set; }

		public float progress
		{
			get { return isDone ? 1f : Math.Min(steps * 5, 90) / 100f; }
		}

		internal void Advance()
		{
			if (allowSceneActivation && progress >= 0.9f)
			{
				isDone = true;
				Engine.pendingScene = scene;
			}
			steps++;
		}
	}

	/// <summary>
	/// Kept in memory; Save() also writes the store to PlayerPrefs.txt in the working folder, which
	/// Load() reads back at the next start.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string file = "PlayerPrefs.txt";

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(file, values.Select(p => (p.Value is int ? "i\t" : "s\t") + p.Key + "\t" + p.Value));
		}

		public static void Load()
		{
			if (!File.Exists(file))
			{
				return;
			}
			foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t')))
			{
				values[line[1]] = line[0] == "i" ? int.Parse(line[2]) : (object)line[2];
			}
		}
	}

	/// <summary>A sound source: a device, so Play prints what would sound, and when.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;

		public void Play()
		{
			Sound(clip);
		}

		public void PlayOneShot(AudioClip sound, float volume)
		{
			// The volume argument is ignored, while Unity scales the one-shot's volume by it.
			Sound(sound);
		}

		void Sound(AudioClip sound)
		{
			Debug.Log("[frame " + Engine.frameCount + "] " + name + " plays " + (sound ? sound.name : "nothing") + " at pitch " + pitch);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		/// <summary>
		/// Empty body: Unity sets the named shader property on the material, but here nothing is
		/// stored.
		/// </summary>
		public void SetInt(string name, int value)
		{
		}

		public void SetFloat(string name, float value)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}
}
