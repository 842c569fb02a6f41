// Stand-in for the Unity engine: only the members that the game's scripts call, plus Engine, with which
// the example and the tests load scenes, run frames and hand in taps and keys. Nothing is drawn; what
// the engine would show or play is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		/// <summary>
		/// identity is left at the struct's default here, while in Unity it is the no-rotation
		/// quaternion; this stub's Instantiate ignores the rotation anyway.
		/// </summary>
		public static Quaternion identity;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a GameObject with its components; fields that point into the original object point
		/// into the copy.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			// Only the object's own components are copied and its children are left behind, unlike
			// Unity, which copies the whole hierarchy.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.renderer.enabled = source.renderer.enabled;
			copy.components.Clear();
			Dictionary<object, object> copies = new Dictionary<object, object> { { source, copy } };
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
				{
					// Awake and Start of a copy wait for the next Engine.Wake, at a frame or a
					// SetActive(true), unlike Unity, which runs Awake of an active copy inside
					// Instantiate.
					behaviour.awoken = behaviour.started = false;
				}
				copy.components.Add(clone);
				copies[component] = clone;
			}
			copy.transform = (Transform)copies[source.transform];
			foreach (Component clone in copy.components)
			{
				for (Type type = clone.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(clone) is object value && copies.TryGetValue(value, out object mapped))
						{
							field.SetValue(clone, mapped);
						}
					}
				}
			}
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Removal happens at once here, unlike Unity, which destroys the object after the current
		/// update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			else
			{
				((GameObject)obj).destroyed = true;
				Engine.scene.Remove((GameObject)obj);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public Renderer renderer = new Renderer();
		public List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		/// <summary>A new object joins the scene, as in Unity.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool wakes = value && !active;
			active = value;
			if (wakes)
			{
				// Start runs at once on activation here, together with Awake, unlike Unity, which
				// delays Start until just before the object's first Update.
				Engine.Wake();
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
	}

	public class Renderer
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;

		public Vector3 position
		{
			// Parent rotation and scale are ignored, and world position is just the parent's plus
			// the local offset, unlike Unity's Transform.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
	}

	/// <summary>A box around the object's position, size wide and high, that taps can hit.</summary>
	public class Collider : Component
	{
		public Vector3 size;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine started = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(started);
			Engine.Step(started);
		}

		public void StopAllCoroutines()
		{
			foreach (Engine.Routine routine in Engine.routines.Where(r => r.owner == this))
			{
				routine.done = true;
			}
		}

		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute)
			{
				Console.WriteLine("sound " + clip.name);
			}
		}

		public override string ToString() => mute ? "muted" : "playing";
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	/// <summary>The camera maps screen points to world points one to one.</summary>
	public class Camera
	{
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest (lowest z) active collider under the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			// The distance argument and any direction are ignored, and only the point at the ray's
			// origin is tested, unlike Unity, which casts along the ray up to that distance.
			hit = new RaycastHit
			{
				collider = Engine.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Collider>()
					.Where(c => Math.Abs(ray.origin.x - c.transform.position.x) <= c.size.x / 2f && Math.Abs(ray.origin.y - c.transform.position.y) <= c.size.y / 2f)
					.OrderBy(c => c.transform.position.z).FirstOrDefault()
			};
			return hit.collider != null;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseDown;
		internal static KeyCode? key;

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetKeyDown(KeyCode code) => key == code;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int pending = -1;

		/// <summary>The scene swaps at the end of the frame.</summary>
		public static void LoadLevel(int level) => pending = level;

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public static class Screen
	{
		public static int width = 1280;
		internal static int pendingWidth;

		/// <summary>The new width holds from the next frame.</summary>
		public static void SetResolution(int width, int height, bool fullscreen) => pendingWidth = width;
	}

	/// <summary>Kept in a file outside the checkout, so values last from one launch to the next.</summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "playerprefs.txt");
		static string loadedPath;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (loadedPath != path)
			{
				loadedPath = path;
				values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			}
			return values;
		}

		public static int GetInt(string key) => Values().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		public static void InitState(int seed) => numbers = new System.Random(seed);
		public static int Range(int min, int max) => numbers.Next(min, max);
	}

	/// <summary>
	/// Not part of Unity: runs the scenes for the example and the tests. Frames are 1/60 s; game time
	/// is scaled by Time.timeScale.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 1f / 60f;
		public static List<GameObject> scene = new List<GameObject>();
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static bool quit;
		internal static List<Routine> routines = new List<Routine>();
		static double now;
		static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int resumeFrame;
			public bool done;
		}

		public static void Reset()
		{
			quit = false;
			now = 0;
			Time.timeScale = 1f;
			Application.pending = -1;
			Screen.pendingWidth = 0;
		}

		/// <summary>Builds the scene, then runs Awake and Start of its active behaviours.</summary>
		public static void Load(int level)
		{
			scene.Clear();
			routines.Clear();
			Application.loadedLevel = level;
			Console.WriteLine("scene " + level);
			scenes[level]();
			Wake();
		}

		public static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			Input.mouseDown = true;
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		public static void Frame()
		{
			frame++;
			if (Screen.pendingWidth > 0)
			{
				Screen.width = Screen.pendingWidth;
				Screen.pendingWidth = 0;
			}
			Time.deltaTime = frameTime * Time.timeScale;
			now += Time.deltaTime;
			Wake();
			foreach (MonoBehaviour behaviour in Behaviours().Where(Alive))
			{
				behaviour.Call("Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.done && !Alive(routine.owner))
				{
					routine.done = true;
				}
				else if (!routine.done && frame >= routine.resumeFrame && now >= routine.resumeAt - 1e-6)
				{
					Step(routine);
				}
			}
			routines.RemoveAll(r => r.done);
			Input.mouseDown = false;
			Input.key = null;
			if (Application.pending >= 0)
			{
				int level = Application.pending;
				Application.pending = -1;
				Load(level);
			}
		}

		internal static void Wake()
		{
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.awoken))
			{
				behaviour.awoken = true;
				behaviour.Call("Awake");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
		}

		/// <summary>Runs the routine to its next yield: a WaitForSeconds waits game time, anything else a frame.</summary>
		internal static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routine.done = true;
				return;
			}
			routine.resumeFrame = frame + 1;
			routine.resumeAt = routine.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
		}

		static List<MonoBehaviour> Behaviours() => scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static bool Alive(MonoBehaviour behaviour) => !behaviour.gameObject.destroyed && behaviour.gameObject.components.Contains(behaviour);
	}
}
