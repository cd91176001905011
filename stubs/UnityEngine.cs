// Stand-in for the Unity engine (UnityEngine): the objects, components and services that the scene
// scripts use, keeping the state that they set and read. Nothing is drawn and no physics is
// simulated; Player.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static void Destroy (Object obj, float t = 0)
		{
			if (obj != null)
				Player.Destroy (obj, t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).persistent = true;
		}

		public static GameObject Instantiate (GameObject original)
		{
			return original.Clone ();
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = original.Clone ();
			clone.transform.position = position;
			clone.transform.eulerAngles = rotation.eulerAngles;
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform = new Transform ();

		internal bool persistent, placeholder;

		internal List<Component> components = new List<Component> ();

		// The component types that this object has held, so that a placeholder supplies each once.
		HashSet<Type> had = new HashSet<Type> ();

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform.gameObject = this;
			Player.Register (this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find (string name)
		{
			return Player.Find (name);
		}

		public T GetComponent<T> () where T : Component
		{
			T found = GetComponents<T> ().FirstOrDefault ();
			// Unity gives null for a missing component; here a placeholder object gets a new one
			// the first time each type is asked for.
			if (found is null && placeholder && !had.Contains (typeof (T)))
				found = (T)AddComponent (typeof (T));
			return found;
		}

		public T [] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		internal Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (required.type.IsInstanceOfType))
					AddComponent (required.type);
			Component component = (Component)Activator.CreateInstance (type);
			Attach (component);
			Player.Call (component, "Awake");
			return component;
		}

		void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			had.Add (component.GetType ());
		}

		internal GameObject Clone ()
		{
			GameObject clone = new GameObject (name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			clone.transform.position = transform.position;
			clone.transform.eulerAngles = transform.eulerAngles;
			clone.transform.localScale = transform.localScale;
			// Children are not copied, whereas Unity's Instantiate copies the whole hierarchy.
			foreach (Component component in components)
				clone.Attach (component.Copy ());
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy ()
		{
			Component copy = (Component)MemberwiseClone ();
			if (copy is MonoBehaviour behaviour)
				behaviour.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;

		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;

		public Vector3 eulerAngles;

		public Vector3 localScale = new Vector3 (1, 1, 1);

		// Parents only translate their children here; rotation and scale are not passed down.
		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		// As in the engine, a new parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Vector3 forward
		{
			// This is fixed whatever the rotation, unlike Unity.
			get { return new Vector3 (0, 0, 1); }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Player.StartCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine ((IEnumerator)Player.Call (this, methodName));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent (Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;

		internal MonoBehaviour owner;

		internal float wait;

		internal int frame;

		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void Normalize ()
		{
			float length = MathF.Sqrt (x * x + y * y);
			this = length > 1e-5f ? new Vector2 (x / length, y / length) : new Vector2 ();
		}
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

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a)
		{
			return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity
		{
			get { return new Quaternion (); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int minInclusive, int maxExclusive)
		{
			return random.Next (minInclusive, maxExclusive);
		}

		public static float Range (float minInclusive, float maxInclusive)
		{
			return minInclusive + (float)random.NextDouble () * (maxInclusive - minInclusive);
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		// Set by the host each frame.
		public static Vector3 mousePosition;

		internal static bool held, pressed, released;

		internal static KeyCode key;

		/// <summary>
		/// The button number is ignored here, so every mouse button reads the same, unlike Unity.
		/// </summary>
		public static bool GetMouseButton (int button)
		{
			return held;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return pressed;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return released;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Input.key == key;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 1080 by 1920, whereas Unity reports the real screen.
		/// </summary>
		public static int width
		{
			get { return 1080; }
		}

		public static int height
		{
			get { return 1920; }
		}
	}

	// An orthographic camera of size 5, centred on the origin and 10 units in front of it.
	public class Camera
	{
		public static Camera main = new Camera ();

		public float orthographicSize = 5;

		public Vector3 position = new Vector3 (0, 0, -10);

		float UnitsPerPixel
		{
			get { return orthographicSize * 2 / Screen.height; }
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return new Vector3 ((position.x - Screen.width / 2f) * UnitsPerPixel + this.position.x, (position.y - Screen.height / 2f) * UnitsPerPixel + this.position.y, this.position.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			return new Vector3 ((position.x - this.position.x) / UnitsPerPixel + Screen.width / 2f, (position.y - this.position.y) / UnitsPerPixel + Screen.height / 2f, position.z - this.position.z);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static string identifier = "";

		public static int loadedLevel
		{
			get { return Player.loadedLevel; }
		}

		public static void OpenURL (string url)
		{
			Player.log ("open " + url);
		}

		public static void Quit ()
		{
			Player.log ("quit");
			Player.quit = true;
		}

		public static void LoadLevel (int index)
		{
			SceneManagement.SceneManager.LoadScene (index);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory for this run only, whereas Unity keeps them between runs.
		/// </summary>
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Player.log (message.ToString ());
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public bool isPlaying { get; private set; }

		/// <summary>
		/// With no clip to end, a source stays playing until it is paused or stopped.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
		}

		public void Pause ()
		{
			isPlaying = false;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
	}

	public enum SpriteMaskInteraction
	{
		None,
		VisibleInsideMask
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;

		public Color color = new Color (1, 1, 1, 1);

		public SpriteMaskInteraction maskInteraction;
	}

	// Keeps what the scripts set; no physics is simulated, so a force moves nothing.
	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity;

		public void AddForce (Vector3 force)
		{
		}
	}

	public class BoxCollider : Behaviour
	{
	}
}
