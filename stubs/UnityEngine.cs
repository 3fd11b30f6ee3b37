// Stand-in for the Unity engine, not the engine: only the members that GameManager, example/ and
// tests/ use, doing the plain work the engine does. EngineHost is no part of Unity's API: it is the
// host's (example/'s) handle on the timers and the scene.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		private static List<(float due, System.Action run)> timers = new List<(float, System.Action)>();

		/// <summary>The scene's objects.</summary>
		public static List<GameObject> objects = new List<GameObject>();

		internal static void At(float delay, System.Action run)
		{
			timers.Add((Time.time + delay, run));
		}

		/// <summary>Moves time on by seconds times Time.timeScale and runs what has fallen due.</summary>
		public static void Advance(float seconds)
		{
			Time.time += seconds * Time.timeScale;
			List<(float due, System.Action run)> due = timers.FindAll(timer => timer.due <= Time.time);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			timers.RemoveAll(timer => timer.due <= Time.time);
			foreach ((float _, System.Action run) in due)
			{
				run();
			}
		}

		/// <summary>A scene load: the old scene's objects, timers and colliders go.</summary>
		public static void Clear()
		{
			timers.Clear();
			objects.Clear();
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Unity copies the whole object with all its components. This stub makes a bare object
		/// with only name + "(Clone)", the tag, position and rotation, and the cast means only a
		/// GameObject can be copied.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			EngineHost.At(t, () =>
			{
				if (obj is GameObject gameObject)
				{
					EngineHost.objects.Remove(gameObject);
				}
				else if (obj is Component component)
				{
					component.gameObject.components.Remove(component);
				}
			});
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool activeSelf = true;

		public readonly Transform transform;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject => this;

		public Animation animation => GetComponent<Animation>();

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		public Component AddComponent(System.Type type)
		{
			Component component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// This only sets the flag. In Unity an inactive object also stops its updates and
		/// rendering; here Update and the objects go on as before.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public Camera camera => gameObject.GetComponent<Camera>();

		public Animation animation => gameObject.animation;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
			if (method == null)
			{
				System.Console.Error.WriteLine("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			EngineHost.At(time, () => method.Invoke(this, null));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				EngineHost.At((routine.Current as WaitForSeconds)?.seconds ?? 0f, () => StartCoroutine(routine));
			}
		}

		public static void print(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;
	}

	public class Collider : Component
	{
		public float radius;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
	}

	public class Camera : Component
	{
		public static Camera main;

		public float fieldOfView = 60f;

		/// <summary>The camera looks along +z; the viewport runs from 0 to 1 on each axis, y up.</summary>
		public Ray ViewportPointToRay(Vector3 position)
		{
			float halfHeight = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 direction = new Vector3((position.x * 2f - 1f) * halfHeight * aspect, (position.y * 2f - 1f) * halfHeight, 1f);
			return new Ray(transform.position, direction * (1f / direction.magnitude));
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Vector3 point;

		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		/// <summary>The nearest collider that the ray meets, each collider a sphere of its radius around its object.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (GameObject gameObject in EngineHost.objects)
			{
				Collider collider = gameObject.GetComponent<Collider>();
				if (collider == null)
				{
					continue;
				}
				Vector3 toCentre = gameObject.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float apartSquared = Vector3.Dot(toCentre, toCentre) - along * along;
				float inside = collider.radius * collider.radius - apartSquared;
				if (along < 0f || inside < 0f)
				{
					continue;
				}
				float distance = along - (float)System.Math.Sqrt(inside);
				if (distance >= nearest)
				{
					continue;
				}
				nearest = distance;
				hitInfo.collider = collider;
				hitInfo.point = ray.origin + ray.direction * nearest;
			}
			return hitInfo.collider != null;
		}
	}

	public class Animation : Component
	{
		/// <summary>The clip playing, for the host to show.</summary>
		public string playing;

		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		/// <summary>
		/// Any name is accepted, with no clip lookup. Unity's Play returns false when no such clip
		/// exists.
		/// </summary>
		public void Play(string animation)
		{
			playing = animation;
		}

		public void Stop(string name)
		{
			if (playing == name)
			{
				playing = null;
			}
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class AnimationState
	{
		public int layer;

		public float speed = 1f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>The clips played since the host last cleared it.</summary>
		public static List<string> played = new List<string>();

		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>
		/// volumeScale is ignored; the clip's name is only recorded.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			played.Add(clip.name);
		}

		/// <summary>
		/// Unity creates a temporary object with an AudioSource at the point. Here only the name is
		/// recorded and no object is added to the scene.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			played.Add(clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class GUIStyle
	{
		public string name;

		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIText : Component
	{
		public string text;

		public int fontSize;
	}

	public record Drawn(Rect rect, string what);

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>What the frame drew: a texture's or a button's name, or a label's text.</summary>
		public static List<Drawn> drawn = new List<Drawn>();

		/// <summary>The frame's click in GUI points, origin top left; one click presses one button.</summary>
		public static Vector2? click;

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(new Drawn(position, image.name));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(new Drawn(position, text));
		}

		/// <summary>
		/// This records the style's name, not the text shown, unlike Unity, which draws the text.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Pressed(position, style.name);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Pressed(position, image.name);
		}

		/// <summary>
		/// Unity buttons answer real mouse events. Here the frame's single click presses only the
		/// first button drawn that contains it, because Pressed clears the click.
		/// </summary>
		private static bool Pressed(Rect position, string what)
		{
			drawn.Add(new Drawn(position, what));
			if (click.HasValue && position.Contains(click.Value))
			{
				click = null;
				return true;
			}
			return false;
		}
	}

	public static class Screen
	{
		public static int width;

		public static int height;
	}

	public static class Time
	{
		public static float time;

		public static float timeScale = 1f;
	}

	public enum TouchPhase
	{
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape
	}

	/// <summary>The host sets the frame's touches and keys; they last one frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	/// <summary>Kept in memory for the run; unset keys read 0 and "".</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string text ? text : string.Empty;
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		/// <summary>
		/// Unity writes prefs to disk. Here nothing is written, and values last only while the
		/// process runs.
		/// </summary>
		public static void Save()
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>The level that LoadLevel asked for, -1 for none; the host loads it.</summary>
		public static int levelAsked = -1;

		public static void LoadLevel(int index)
		{
			levelAsked = index;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle? indicatorShown;

		private static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		/// <summary>
		/// Unity shows a spinner. This stub only records the chosen style, for the host to print.
		/// </summary>
		public static void StartActivityIndicator()
		{
			indicatorShown = style;
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)System.Math.Sqrt(Dot(this, this));

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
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
	}

	public struct Quaternion
	{
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public static Color green = new Color { g = 1f, a = 1f };

		public float r;

		public float g;

		public float b;

		public float a;
	}

	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)System.Math.Round(f);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Debug
	{
		/// <summary>Draws only in the editor's scene view, so it does nothing here.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
