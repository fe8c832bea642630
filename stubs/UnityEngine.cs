// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems and
// UnityEngine.SceneManagement), which can't be had here and is not rebuilt. It holds the members
// that the scripts in src/ call and what a host needs to drive them: the objects of one scene and
// the player loop, one frame at a time. There are no scene files, so every object and component
// that the code looks up exists: it is made on first use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";

		// Copies the object with its children, components and their values.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// The object goes after t seconds of game time.
		public static void Destroy(GameObject obj, float t)
		{
			PlayerLoop.destroys.Add((obj, PlayerLoop.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		// The component of that type, added on first use.
		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType) ?? AddComponent(type);
		}

		public bool TryGetComponent<T>(out T component) where T : Component
		{
			component = components.OfType<T>().FirstOrDefault();
			return component != null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			return Attach((Component)Activator.CreateInstance(type));
		}

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
				PlayerLoop.scripts.Add(script);
			return component;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.SetParent(parent);
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
				copy.Attach(component.Clone());
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		// The object of that name in the current scene, made on first use. A path of names joined
		// by / goes on down through the children.
		public static GameObject Find(string name)
		{
			string[] names = name.Split('/');
			GameObject found = PlayerLoop.objects.FirstOrDefault(o => o.name == names[0]) ?? new GameObject(names[0]);
			foreach (string child in names.Skip(1))
				found = found.transform.Find(child).gameObject;
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs the coroutine up to its first yield; the player loop resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(new PlayerLoop.Routine { owner = this, body = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform>();

		public void SetParent(Transform newParent, bool worldPositionStays = true)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		// The child of that name, made on first use.
		public Transform Find(string name)
		{
			Transform child = children.FirstOrDefault(c => c.gameObject.name == name);
			if (child == null)
			{
				child = new GameObject(name).transform;
				child.SetParent(this);
			}
			return child;
		}
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		public int sortingOrder;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset;
		public Vector2 size = new Vector2(1, 1);

		// The box on one axis: its centre and half its width, scaled by the object's scale.
		internal (float centre, float half) Box(int axis)
		{
			float scale = axis == 0 ? transform.localScale.x : transform.localScale.y;
			float centre = (axis == 0 ? transform.position.x + offset.x * scale : transform.position.y + offset.y * scale);
			return (centre, Math.Abs((axis == 0 ? size.x : size.y) * scale) / 2);
		}
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Console.WriteLine(gameObject.name + " plays");
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Degrees about z, then x, then y, as the engine turns.
		public static Quaternion Euler(float x, float y, float z)
		{
			double h = Math.PI / 360;
			float cx = (float)Math.Cos(x * h), sx = (float)Math.Sin(x * h);
			float cy = (float)Math.Cos(y * h), sy = (float)Math.Sin(y * h);
			float cz = (float)Math.Cos(z * h), sz = (float)Math.Sin(z * h);
			return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}

		public static Quaternion Euler(Vector3 angles)
		{
			return Euler(angles.x, angles.y, angles.z);
		}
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}

		public static float Atan2(float y, float x)
		{
			return (float)Math.Atan2(y, x);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// max is left out
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		// max is included
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)random.NextDouble();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static int frameCount;
	}

	public enum KeyCode { Space, A, E, Q, S, W, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		// The keys down during this frame and the mouse buttons held, set by the host.
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool[] mouseButtons = new bool[2];

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return mouseButtons[button];
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in a plain text file, one key=value a line, so that a save written by hand is read.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		public static string GetString(string key, string defaultValue = "")
		{
			string value = defaultValue;
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					if (line.StartsWith(key + "="))
						value = line.Substring(key.Length + 1);
			return value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return float.TryParse(GetString(key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Application
	{
		public static int targetFrameRate;
		// Set by Quit; the host ends the program after the frame.
		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width = 1920;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The player loop over the objects of the current scene, one frame of 1/60 s at a time.
	public static class PlayerLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double wake;
		}

		public static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(GameObject obj, double time)> destroys = new List<(GameObject, double)>();
		internal static double time;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();

		// Drops every object of the scene; static state stays.
		public static void Clear()
		{
			objects.Clear();
			scripts.Clear();
			started.Clear();
			routines.Clear();
			destroys.Clear();
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.deltaTime = Time.timeScale / 60f;
			time += Time.deltaTime;

			MonoBehaviour[] fresh = scripts.Where(s => !started.Contains(s) && s.gameObject.activeInHierarchy).ToArray();
			started.UnionWith(fresh);
			foreach (MonoBehaviour script in fresh)
				Call(script, "Awake");
			foreach (MonoBehaviour script in fresh)
				Call(script, "Start");
			foreach (MonoBehaviour script in scripts.ToArray())
				if (started.Contains(script) && script.enabled && script.gameObject.activeInHierarchy)
					Call(script, "Update");

			// Each pair of enabled boxes that overlap, the newest first; a collider switched off
			// during this step gets no further call.
			List<BoxCollider2D> boxes = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
			for (int i = boxes.Count - 1; i >= 0; i--)
				for (int j = boxes.Count - 1; j >= 0; j--)
					if (i != j && boxes[j].enabled && Overlap(boxes[i], boxes[j]))
						foreach (MonoBehaviour script in boxes[i].gameObject.components.OfType<MonoBehaviour>().ToArray())
							if (boxes[i].enabled && boxes[j].enabled)
								Call(script, "OnTriggerStay2D", boxes[j]);

			// A small margin keeps the sum of float frame lengths from missing a wait by a hair.
			foreach (Routine routine in routines.ToArray())
				if (Time.frameCount > routine.frame && time >= routine.wake - 1e-5 && routines.Remove(routine))
					Step(routine);
			foreach (var destroy in destroys.ToArray())
				if (time >= destroy.time - 1e-5 && destroys.Remove(destroy))
					Remove(destroy.obj);

			Input.keysDown.Clear();
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			for (int axis = 0; axis < 2; axis++)
			{
				var (centreA, halfA) = a.Box(axis);
				var (centreB, halfB) = b.Box(axis);
				if (Math.Abs(centreA - centreB) >= halfA + halfB)
					return false;
			}
			return true;
		}

		static void Call(MonoBehaviour script, string method, params object[] args)
		{
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// Runs the coroutine to its next yield and sets when it resumes: once its WaitForSeconds
		// has passed in game time, or on the next frame after a null.
		internal static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
				return;
			routine.frame = Time.frameCount;
			routine.wake = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(routine);
		}

		static void Remove(GameObject obj)
		{
			foreach (Transform child in obj.transform.children.ToArray())
				Remove(child.gameObject);
			obj.transform.SetParent(null);
			objects.Remove(obj);
			scripts.RemoveAll(s => s.gameObject == obj);
			routines.RemoveAll(r => r.owner.gameObject == obj);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		float fill;

		// kept within 0 to 1
		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0, 1); }
		}
	}

	public class Button : Component
	{
		public bool interactable = true;
	}

	public class CanvasScaler : Component
	{
		public float scaleFactor = 1;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem();
		public GameObject currentSelectedGameObject;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene that the host loads after the frame.
		public static string sceneToLoad;

		public static void LoadScene(string sceneName)
		{
			sceneToLoad = sceneName;
		}
	}
}
