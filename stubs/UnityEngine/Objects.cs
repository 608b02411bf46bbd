// Stand-in for the Unity engine: objects, components, transforms, messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj)
		{
			// This removes the object at once, unlike Unity, which delays destruction until after
			// the current Update loop.
			if (obj != null)
				obj.Remove();
		}

		internal virtual void Remove() { destroyed = true; }

		/// <summary>
		/// Only a GameObject is accepted here; a component fails the cast, whereas Unity keeps that
		/// component's object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored, unlike Unity, which gives the copy that rotation.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal bool active = true, kept;
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			// Turning an object on calls no OnEnable here, unlike Unity.
			if (!value && activeInHierarchy)
				Disabled();
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(typeof(T));
		}

		Component Add(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (components.Find(c => need.type.IsInstanceOfType(c)) == null)
					Add(need.type);
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			components.Add(added);
			Engine.Call(added, "Awake");
			return added;
		}

		// Calls the method on every MonoBehaviour here, public or not; no receiver, nothing happens.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Engine.Call(c, methodName, value);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		// OnDisable for every enabled behaviour here and below.
		void Disabled()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
					Engine.Call(c, "OnDisable");
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.active)
					child.gameObject.Disabled();
		}

		internal override void Remove()
		{
			if (activeInHierarchy)
				Disabled();
			transform.parent = null;
			Purge();
		}

		internal void Purge()
		{
			destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.Purge();
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}

		internal override void Remove()
		{
			if (this is Behaviour)
				((Behaviour)this).enabled = false;
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	// Only position passes from a parent to its children; rotation and scale stay each object's own.
	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 world = position;
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
				position = world;
			}
		}

		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on && !value && gameObject.activeInHierarchy)
					Engine.Call(this, "OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs at once up to the first yield; the engine resumes it on later frames.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Engine.coroutines.Add(c);
			c.Advance();
			return c;
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal int resumeFrame;
		internal double resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void Advance()
		{
			if (!routine.MoveNext())
			{
				Engine.coroutines.Remove(this);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeFrame = Engine.frame + 1;
			resumeAt = wait == null ? 0 : Engine.now + wait.seconds - 1e-6;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
