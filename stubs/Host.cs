// Stand-in for the host side of the Unity engine: the one class the engine's stand-in adds for the
// program that plays Unity's part. It holds the scene list and the pointer, and runs a frame:
// Start of new scripts, Update (iTween's included), due Invokes and coroutines, triggers, destroys
// and the scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 60f;
		/// <summary>What adding up frame times in floats may leave over.</summary>
		internal const float Epsilon = 1e-4f;
		/// <summary>Builds each scene, by build index.</summary>
		public static readonly List<Action> Scenes = new List<Action>();
		/// <summary>Where the pointer is, in screen units (which are world units).</summary>
		public static Vector3 Pointer;
		public static bool HasQuit;

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float left;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Pending> routines = new List<Pending>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		internal static int nextScene = -1;
		internal static int frame;

		public static IEnumerable<GameObject> Objects { get { return objects.FindAll(g => g); } }

		/// <summary>Clears every object and timer, as a new start of the program would.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) Kill(g);
			objects.Clear(); doomed.Clear(); invokes.Clear(); routines.Clear(); touching.Clear(); Scenes.Clear();
			Time.timeScale = 1f;
			Random.source = new System.Random(1);
			nextScene = -1;
			HasQuit = false;
			Pointer = Vector3.zero;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the scene and starts its
		/// scripts, as Unity does before the scene's first frame.</summary>
		public static void LoadScene(int index)
		{
			Print("scene " + index);
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept) Kill(g);
			objects.RemoveAll(g => g.destroyed);
			Scenes[index]();
			Flush();
			StartNew();
		}

		/// <summary>Runs one frame; input (taps, drags) comes after the Starts and before the Updates, as in Unity.</summary>
		public static void Frame(Action input = null)
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			StartNew();
			if (input != null) Run(input);
			// A second pass starts what the Starts and the input added (an iTween, say), so it runs this frame.
			foreach (MonoBehaviour b in StartNew())
				if (b && b.enabled && b.started && b.gameObject.activeInHierarchy) Send(b, "Update", null);
			foreach (Pending p in invokes.ToArray())
			{
				if (!p.owner) { invokes.Remove(p); continue; }
				if (p.frame == frame) continue;
				p.left -= Time.deltaTime;
				if (p.left > Epsilon) continue;
				invokes.Remove(p);
				Send(p.owner, p.method, null);
			}
			foreach (Pending p in routines.ToArray())
			{
				routines.Remove(p);
				if (!p.owner || !p.owner.gameObject.activeInHierarchy) continue;
				if (p.frame == frame) { routines.Add(p); continue; }
				p.left -= Time.deltaTime;
				if (p.left > Epsilon) routines.Add(p);
				else Step(p);
			}
			Triggers();
			Flush();
			if (nextScene >= 0)
			{
				int index = nextScene;
				nextScene = -1;
				LoadScene(index);
			}
		}

		/// <summary>Runs Start on the scripts that have not had it; returns the live scripts.</summary>
		static List<MonoBehaviour> StartNew()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
				if (Live(g)) scripts.AddRange(g.GetComponents<MonoBehaviour>());
			foreach (MonoBehaviour b in scripts)
				if (b && b.enabled && b.gameObject.activeInHierarchy && !b.started) { b.started = true; Send(b, "Start", null); }
			return scripts;
		}

		/// <summary>Sends a message to every script of the object; tells whether one took it.</summary>
		public static bool Send(GameObject target, string message, object value = null)
		{
			bool found = false;
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
				found |= Send(b, message, value);
			return found;
		}

		static bool Send(MonoBehaviour b, string message, object value)
		{
			MethodInfo[] found;
			if (!methods.TryGetValue((b.GetType(), message), out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = b.GetType(); t != null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == message && m.GetParameters().Length <= 1) list.Add(m);
				list.Sort((m1, m2) => m1.GetParameters().Length - m2.GetParameters().Length);
				found = list.ToArray();
				methods[(b.GetType(), message)] = found;
			}
			if (found.Length == 0) return false;
			MethodInfo method = found[0];
			foreach (MethodInfo m in found)
				if (m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value)) method = m;
			Run(() => method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value }));
			return true;
		}

		/// <summary>An exception in a script is printed and the frame goes on, as Unity logs it.</summary>
		internal static void Run(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Print("error: " + e.GetType().Name + ": " + e.Message);
			}
		}

		internal static void Print(string line) { Console.WriteLine(line); }

		internal static void Step(Pending p)
		{
			bool more = false;
			Run(() => more = p.routine.MoveNext());
			if (!more) return;
			WaitForSeconds wait = p.routine.Current as WaitForSeconds;
			p.left = wait == null ? 0 : wait.seconds;
			routines.Add(p);
		}

		internal static void Awake(MonoBehaviour b)
		{
			if (b.awoken) return;
			b.awoken = true;
			Send(b, "Awake", null);
		}

		internal static void Wake(GameObject g)
		{
			if (!g.active) return;
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) Awake(b);
			foreach (Transform child in g.transform.Children.ToArray()) Wake(child.gameObject);
		}

		static bool Live(GameObject g) { return g && g.activeInHierarchy; }

		/// <summary>Objects whose BoxColliders start to overlap each get OnTriggerEnter, once a pair.</summary>
		static void Triggers()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject g in objects)
				if (Live(g)) boxes.AddRange(g.GetComponents<BoxCollider>());
			HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
			List<(BoxCollider, BoxCollider)> entered = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || !Overlap(a, b) || !now.Add((a.gameObject, b.gameObject))) continue;
					if (!touching.Contains((a.gameObject, b.gameObject)) && !touching.Contains((b.gameObject, a.gameObject)))
						entered.Add((a, b));
				}
			touching = now;
			foreach ((BoxCollider a, BoxCollider b) in entered)
			{
				if (a && b) Send(a.gameObject, "OnTriggerEnter", b);
				if (a && b) Send(b.gameObject, "OnTriggerEnter", a);
			}
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.localScale, sb = b.transform.localScale;
			return Math.Abs(pa.x - pb.x) < (Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)) / 2
				&& Math.Abs(pa.y - pb.y) < (Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y)) / 2;
		}

		static void Flush()
		{
			while (doomed.Count > 0)
			{
				Object o = doomed[0];
				doomed.RemoveAt(0);
				if (o is GameObject g) Kill(g);
				else if (o is Component c && c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			objects.RemoveAll(g => g.destroyed);
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			if (g.transform.parent != null) g.transform.parent.Children.Remove(g.transform);
			foreach (Transform child in g.transform.Children.ToArray()) Kill(child.gameObject);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
		}
	}
}
