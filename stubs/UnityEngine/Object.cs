// Stand-in for the Unity engine (not the engine): its object model, only the members the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? b && ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			foreach (var s in Engine.scripts.ToList())
				for (var t = s.transform; !(t is null); t = t.parent)
					if (t == transform) { Engine.Sync(s); break; }
		}

		public T AddComponent<T>() where T : Component, new() { var c = new T(); Attach(c); return c; }

		void Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour m) { Engine.scripts.Add(m); Engine.Sync(m); }
		}

		public T GetComponent<T>() { foreach (var c in components) if (c is T t) return t; return default; }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		/// <summary>
		/// This stub matches the whole name only; Unity's Find also takes a path such as
		/// Parent/Child.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name && o.activeInHierarchy); }

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var s in GetComponents<MonoBehaviour>()) received |= Engine.Send(s, methodName, value);
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; if (this is MonoBehaviour m) Engine.Sync(m); } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, on;

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.calls.Add(new Engine.Call { owner = this, method = methodName, due = Engine.now + time, repeat = repeatRate });
		}
		public void CancelInvoke(string methodName)
		{
			foreach (var c in Engine.calls.Where(c => c.owner == this && c.method == methodName).ToList()) { c.cancelled = true; Engine.calls.Remove(c); }
		}

		// A coroutine runs to its first yield at once.
		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, steps = routine };
			if (r.Step()) Engine.routines.Add(r);
		}
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null)); }
		public void StopAllCoroutines()
		{
			foreach (var r in Engine.routines.Where(r => r.owner == this).ToList()) { r.stopped = true; Engine.routines.Remove(r); }
		}
	}

	// Parent transforms don't move their children here: position and rotation are the world's.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal Transform parent;
		readonly List<Transform> children = new List<Transform>();

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation.eulerAngles = value; } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		/// <summary>
		/// An index out of range throws ArgumentOutOfRangeException in this stub, where Unity
		/// throws a UnityException.
		/// </summary>
		public Transform GetChild(int index) { return children[index]; }
		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}
	}
}
