// Stand-in for the Unity engine: the host side (frames, physics triggers, input, level loading) and Input and Application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static GameObject pressed;
		internal static double now;
		internal static int frame;

		// Builds level n's objects, standing in for the scene files.
		public static Action<int> LevelLoader;
		public static readonly List<string> OpenedURLs = new List<string>();
		public static bool QuitCalled;

		// One frame: triggers, Start, Update, then coroutines.
		public static void Step(float dt = 1f / 60f)
		{
			now += dt;
			frame++;
			Time.deltaTime = dt;
			Triggers();
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour)
						live.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in live)
				if (!b.started && Runs(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && Runs(b))
					Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner.destroyed)
					coroutines.Remove(c);
				else if (frame >= c.resumeFrame && now >= c.resumeAt)
					c.Advance();
			keysDown.Clear();
			keysUp.Clear();
		}

		public static void Run(float seconds)
		{
			for (double end = now + seconds - 1e-6; now < end; )
				Step();
		}

		// An empty world: every object gone, time 0, level 0, input cleared.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray())
				g.Purge();
			coroutines.Clear();
			touching.Clear();
			keysDown.Clear();
			keysUp.Clear();
			OpenedURLs.Clear();
			QuitCalled = false;
			LevelLoader = null;
			pressed = null;
			Input.mousePosition = new Vector3();
			Application.loadedLevel = 0;
			now = 0;
			frame = 0;
		}

		// Seen by GetKeyDown or GetKeyUp for the next frame.
		public static void KeyDown(KeyCode key) { keysDown.Add(key); }
		public static void KeyUp(KeyCode key) { keysUp.Add(key); }

		public static void MouseDown(GameObject target, Vector3 at)
		{
			pressed = target;
			Mouse(at, "OnMouseDown");
		}

		public static void MouseDrag(Vector3 at) { Mouse(at, "OnMouseDrag"); }

		public static void MouseUp()
		{
			Mouse(Input.mousePosition, "OnMouseUp");
			pressed = null;
		}

		static void Mouse(Vector3 at, string message)
		{
			Input.mousePosition = at;
			if (pressed != null && pressed.GetComponent<Collider>() != null)
				pressed.SendMessage(message);
		}

		internal static void Load(int level)
		{
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept)
					Object.Destroy(g);
			Application.loadedLevel = level;
			if (LevelLoader != null)
				LevelLoader(level);
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		// OnTriggerEnter to both objects of each pair of boxes that have just started to overlap (x and y).
		static void Triggers()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is BoxCollider)
							boxes.Add((BoxCollider)c);
			HashSet<(BoxCollider, BoxCollider)> overlaps = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Vector3 a = boxes[i].transform.position, b = boxes[j].transform.position;
					Vector3 reach = (boxes[i].size + boxes[j].size) * 0.5f;
					// Unlike Unity, no Rigidbody or isTrigger flag is needed here: any two boxes
					// on different active objects count.
					if (boxes[i].gameObject != boxes[j].gameObject && Math.Abs(a.x - b.x) < reach.x && Math.Abs(a.y - b.y) < reach.y)
						overlaps.Add((boxes[i], boxes[j]));
				}
			HashSet<(BoxCollider, BoxCollider)> before = touching;
			touching = overlaps;
			foreach ((BoxCollider a, BoxCollider b) in overlaps)
				if (!before.Contains((a, b)) && !a.destroyed && !b.destroyed)
				{
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
		}

		internal static void Call(Component target, string name, object arg = null)
		{
			MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			if (result is IEnumerator)
				((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
		}
	}

	public static class Input
	{
		/// <summary>
		/// This holds the point last given to MouseDown or MouseDrag, not a real pointer position
		/// as in Unity.
		/// </summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Destroys every object not kept by DontDestroyOnLoad, then builds the level.
		public static void LoadLevel(int index) { Engine.Load(index); }
		/// <summary>
		/// This only records the URL; unlike Unity, nothing is opened.
		/// </summary>
		public static void OpenURL(string url) { Engine.OpenedURLs.Add(url); }
		/// <summary>
		/// This only sets a flag; unlike a Unity player build, the program keeps running.
		/// </summary>
		public static void Quit() { Engine.QuitCalled = true; }
	}
}
