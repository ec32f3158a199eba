// A plain stand-in for the Unity engine's UnityEngine namespace: only the members that the game's
// scripts and the player call, doing their work in the plainest form. It is not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.gameObject.GetComponent<T>() != null) return t.gameObject.GetComponent<T>();
			return null;
		}

		/// <summary>
		/// Searches itself, then the children depth-first, including inactive ones; Unity skips
		/// inactive GameObjects here unless asked not to.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).GetComponentInChildren<T>();
			return found;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		// Unity's old shortcut: reads as active in the hierarchy, sets the object's own flag.
		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public Component AddComponent(Type type)
		{
			// No Awake is sent here: Unity calls Awake inside AddComponent on an active object,
			// while in this stub Awake waits for the next Engine.Frame.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp(t, 0, 1); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
		{
			float half = degrees * (float)Math.PI / 360f, s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		// Unity's order: about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion(a.x + (s * b.x - a.x) * t, a.y + (s * b.y - a.y) * t,
				a.z + (s * b.z - a.z) * t, a.w + (s * b.w - a.w) * t);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians) { return (float)((radians * 180 / Math.PI + 360) % 360); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
		public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// What the player's devices do: the phone's tilt, the held axes, the keys released in this frame.
		public static Vector3 acceleration;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		/// <summary>
		/// An axis that was never set reads 0 in this stub, unlike Unity, which throws for an axis
		/// name that is not set up.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.nextLevel = index; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		/// <summary>
		/// This stub ignores every argument and changes nothing, unlike Unity, which changes the
		/// screen resolution.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) { }
	}

	public class Texture : Object { }

	public static class Resources
	{
		// The art is not here: a blank placeholder texture of that name.
		public static Object Load(string path) { return new Texture { name = path }; }
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		float playedAt = float.NaN;

		/// <summary>
		/// A clip counts as playing for its length after the last Play, with no looping or pausing,
		/// unlike Unity, which reports real playback.
		/// </summary>
		public bool isPlaying { get { return clip != null && Time.time - playedAt < clip.length; } }
		public void Play() { playedAt = Time.time; }
		public void Stop() { playedAt = float.NaN; }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
