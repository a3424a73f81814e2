// Engine stand-in: a plain, small replacement for the Unity engine, only as big as the scripts in src/
// need so that they build and run here. It draws and plays nothing; Host is its own API for the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool alive => !destroyed;
		public static implicit operator bool(Object o) => o is not null && o.alive;
		/// <summary>
		/// Unlike Unity, the copy starts active even when the original is inactive, and children
		/// and the parent are not copied. Rotation is ignored, and each component is a
		/// MemberwiseClone, so reference fields such as lists stay shared with the original. Awake
		/// and OnEnable wait for the next Host.Frame, where Unity runs them inside Instantiate.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject from = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			foreach (Component c in from.components.Skip(1))
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.awoken = clone.started = false;
				copy.Add(clone);
			}
			return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
		}
		/// <summary>
		/// Here Destroy takes effect at once and sends no OnDisable or OnDestroy. Unity destroys at
		/// the end of the frame and sends those messages.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g) { g.destroyed = true; Host.objects.Remove(g); }
			if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool self = true;
		public GameObject(string name) { this.name = name; Add(new Transform()); Host.objects.Add(this); }
		public Transform transform => (Transform)components[0];
		public bool activeSelf => self;
		public bool active { get => self; set => SetActive(value); }
		public void SetActive(bool value)
		{
			if (self == value) return;
			self = value;
			if (value) foreach (Component c in components.ToList()) Host.Wake(c);
			else
			{
				foreach (Component c in components.ToList()) if (c.awoken && (c as Behaviour)?.enabled != false) Host.Send(c, "OnDisable");
				Host.routines.RemoveAll(r => r.owner.gameObject == this);
			}
		}
		internal void Add(Component c) { c.gameObject = this; components.Add(c); }
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		/// <summary>
		/// Awake and OnEnable run at the next Host.Frame, not during AddComponent as Unity does for
		/// an active object.
		/// </summary>
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			Add(c);
			return c;
		}
		internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.self && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(g => g.self && g.tag == tag);
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool alive => !destroyed && gameObject.alive;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set { bool was = on; on = value; if (value != was && awoken && gameObject.activeSelf) Host.Send(this, value ? "OnEnable" : "OnDisable"); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public void StartCoroutine(string methodName) => Host.Send(this, methodName);
		public void StopAllCoroutines() => Host.routines.RemoveAll(r => r.owner == this);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// The parent is only stored: unlike Unity, it moves nothing along with it, and position
		/// stays a world position of its own.
		/// </summary>
		public Transform parent;
		public void Translate(Vector3 translation) => position = position + translation;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Color backgroundColor;
		public static Camera main => Host.objects.Where(g => g.activeSelf && g.tag == "MainCamera")
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = orthographicSize * 2 / Screen.height;
			return new Vector3(transform.position.x + (p.x - Screen.width / 2f) * unit, transform.position.y + (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1, panStereo, volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Here isPlaying stays true from then on, whereas in Unity it turns false when the clip
		/// ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AnimationState
	{
		public float time;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		/// <summary>
		/// Any name yields a state, created on first use. Unity returns null for a clip the
		/// Animation does not hold.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();
		public void Play(string name) => playing = name;
		public bool IsPlaying(string name) => playing == name;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class SpriteRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text;
		public Font font;
		public int fontSize;
	}

	public class Font : Object
	{
		public Material material;
	}

	public class Material : Object { }

	public class Texture : Object { }

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider;
	}

	public static class Physics2D
	{
		/// <summary>The enabled box collider on an active object that holds the point; the direction is not followed.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
		{
			collider = Host.objects.Where(g => g.activeSelf).Select(g => g.GetComponent<BoxCollider2D>()).FirstOrDefault(b => b && b.enabled
				&& Math.Abs(origin.x - b.transform.position.x) <= b.size.x / 2 && Math.Abs(origin.y - b.transform.position.y) <= b.size.y / 2)
		};
	}

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => default;
		public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion
	{
		public static Quaternion identity => default;
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) => min + (max - min) * (float)(random.Next() / (double)(int.MaxValue - 1));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		/// <summary>
		/// Save writes nothing, so keys last only while the process runs. Unity keeps them on disk.
		/// </summary>
		public static void Save() { }
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Application
	{
		public static bool isEditor, isPlaying = true;
		public static string loadedLevelName;
		/// <summary>
		/// LoadLevel only records and logs the name. Unlike Unity, no scene is loaded and the
		/// current objects stay.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine("LoadLevel " + name); }
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class GUIStyle
	{
		public static implicit operator GUIStyle(string name) => new GUIStyle();
	}

	/// <summary>The GUI event; OnGUI runs once a frame here, so never for a layout pass.</summary>
	public enum EventType { Layout, Repaint }
	public class Event { public static Event current { get; } = new Event(); public EventType type => EventType.Repaint; }

	public static class GUIUtility
	{
		/// <summary>
		/// This replaces the scale and pivot instead of multiplying into GUI.matrix as Unity does,
		/// so a second call does not compound the first.
		/// </summary>
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot) { GUI.scale = scale; GUI.pivot = pivot; }
	}

	public static class GUI
	{
		public static int depth;
		public static Color color;
		internal static Vector2 scale, pivot;
		internal static Vector2? tap;
		/// <summary>What the last frame drew, for the host to read: kind, rect on the screen, text, alpha.</summary>
		public static readonly List<(string kind, Rect rect, string text, float alpha)> drawn = new List<(string, Rect, string, float)>();
		public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text);
		public static void Box(Rect position, Texture image, GUIStyle style) => Draw("Box", position, image?.name);
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Rect r = Draw("Button", position, image?.name);
			return tap is Vector2 p && r.Contains(p);
		}
		static Rect Draw(string kind, Rect r, string text)
		{
			r = new Rect(pivot.x + (r.x - pivot.x) * scale.x, pivot.y + (r.y - pivot.y) * scale.y, r.width * scale.x, r.height * scale.y);
			drawn.Add((kind, r, text, color.a));
			return r;
		}
	}

	/// <summary>The stand-in's own API, not an engine name: the host starts scenes, runs frames and taps.</summary>
	public static class Host
	{
		const float Step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal class Routine { public MonoBehaviour owner; public IEnumerator e; public float at; public int frame; }
		internal static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		public static void NewScene()
		{
			objects.Clear(); routines.Clear(); GUI.drawn.Clear();
			Time.time = 0; Time.timeScale = 1; Screen.width = 800; Screen.height = 480;
			Application.loadedLevelName = null;
		}

		/// <summary>One frame: Awake and OnEnable of new components, a press's OnMouseDown, Start, Update, due coroutines, OnGUI.</summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Component c in objects.Where(g => g.activeSelf).SelectMany(g => g.components).ToList())
				if (!c.awoken) Wake(c);
			RaycastHit2D hit = Input.down ? Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero) : default;
			if (hit) foreach (Component c in hit.collider.gameObject.components.ToList()) Send(c, "OnMouseDown");
			List<Behaviour> live = objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<Behaviour>().ToList();
			foreach (Behaviour b in live)
				if (Running(b))
				{
					if (!b.started) { b.started = true; Send(b, "Start"); }
					if (Running(b)) Send(b, "Update");
				}
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner) routines.Remove(r);
				else if (routines.Contains(r) && r.frame < frame && Time.time >= r.at) Resume(r);
			}
			GUI.drawn.Clear();
			foreach (Behaviour b in live)
				if (Running(b))
				{
					GUI.scale = new Vector2(1, 1); GUI.pivot = Vector2.zero; GUI.color = new Color { r = 1, g = 1, b = 1, a = 1 };
					Send(b, "OnGUI");
				}
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - Step / 2; t += Step) Frame();
		}

		/// <summary>A finger's tap at a screen point (origin bottom left): the press frame, then the release frame.</summary>
		public static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = true; Frame(); Input.down = false;
			GUI.tap = new Vector2(x, Screen.height - y); Frame(); GUI.tap = null;
		}

		static bool Running(Behaviour b) => b && b.enabled && b.awoken && b.gameObject.activeSelf;

		internal static void Wake(Component c)
		{
			if (!c.alive) return;
			if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
			if (c.alive && (c as Behaviour)?.enabled != false) Send(c, "OnEnable");
		}

		/// <summary>Calls a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(Component c, string message, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null && m.Invoke(c, args) is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner, e = e };
			routines.Add(r);
			Resume(r);
		}

		static void Resume(Routine r)
		{
			if (!r.e.MoveNext()) { routines.Remove(r); return; }
			r.frame = frame;
			r.at = r.e.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}
}
