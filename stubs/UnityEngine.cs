// Stand-in for the Unity engine (UnityEngine): a plain model of the objects, components and
// static services that the game's scripts call. Host.cs runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj)
		{
			if (obj) Host.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject g = obj as GameObject ?? ((Component)obj).gameObject;
			g.kept = true;
		}

		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name, params Type[] componentTypes)
		{
			this.name = name;
			transform = Array.IndexOf(componentTypes, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
			foreach (Type t in componentTypes)
				if (t != typeof(RectTransform)) AddComponent(t);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy) Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy) Host.Awake(b);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return null;
		}

		internal List<T> GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t && !c.destroyed) found.Add(t);
			return found;
		}

		/// <summary>Calls the method on every script of this object, at any visibility.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Host.Send(this, methodName, value))
				Host.Print("error: SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.objects)
				if (!g.destroyed && g.name == name && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.Pending { owner = this, method = methodName, left = time, frame = Host.frame });
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Step(new Host.Pending { owner = this, routine = routine, frame = Host.frame });
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		float rotation;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position
		{
			// World position is the parent's world position plus the local offset, so this stub
			// ignores parent rotation and scale, whereas Unity applies both.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Quaternion localRotation { get { return Quaternion.Euler(0, 0, rotation); } set { rotation = value.z; } }
		/// <summary>
		/// The angle is returned as stored, with no wrap into 0 to 360 as Unity's eulerAngles
		/// gives, and only z is kept.
		/// </summary>
		public Vector3 eulerAngles { get { return new Vector3(0, 0, rotation); } set { rotation = value.z; } }
		public void Rotate(Vector3 angles) { rotation += angles.z; }
		public Transform GetChild(int index) { return children[index]; }
		public int childCount { get { return children.Count; } }
		internal List<Transform> Children { get { return children; } }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = value; } }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
	}

	public struct Quaternion
	{
		public float z;
		/// <summary>
		/// Only the z angle in degrees is kept and x and y are dropped, unlike Unity's
		/// four-component quaternion.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { z = z }; }
	}

	public struct Color
	{
		public float r, g, b, a;
		/// <summary>Never clamped: StoveScript counts alpha past 1.</summary>
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	/// <summary>A blank placeholder image with a name.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
		public int sortingOrder;
		public Vector2 size = new Vector2(1, 1);
	}

	public class ParticleSystem : Component
	{
		public void Play() { Host.Print("particles " + name + " play"); }
		public void Stop() { Host.Print("particles " + name + " stop"); }
	}

	public class AudioSource : Behaviour
	{
		public void Play() { Host.Print("sound " + name); }
		public void Stop() { Host.Print("sound " + name + " stop"); }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component { }

	public class Camera : Behaviour
	{
		static readonly Camera mainCamera = new Camera();
		public static Camera main { get { return mainCamera; } }
		/// <summary>Screen units are world units.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.Pointer; } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(1);
		public static int Range(int min, int max) { return source.Next(min, max); }
		/// <summary>
		/// The float range here excludes max, whereas Unity's float Range includes it. The fixed
		/// seed gives the same sequence on every run, unlike Unity.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Application
	{
		public static string identifier { get; set; } = "com.example.cookinggame";
		public static void LoadLevel(int index) { Host.nextScene = index; }
		/// <summary>
		/// This stub only prints the address, where Unity opens it in a browser.
		/// </summary>
		public static void OpenURL(string url) { Host.Print("url " + url); }
		/// <summary>
		/// This only prints and raises a flag, where Unity ends the player.
		/// </summary>
		public static void Quit() { Host.Print("quit"); Host.HasQuit = true; }
	}
}
