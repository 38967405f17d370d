// Stand-in for the Unity engine (not Unity itself): Object, GameObject, Component, Behaviour.
// Only the members the game's scripts use, each doing its real work on this stand-in's scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public static void Destroy(Object obj) { if (obj) Engine.toDestroy.Add(obj); }

		public static T Instantiate<T>(T original) where T : Object { return Cloner.Clone(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Cloner.Clone(original, position, rotation);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool prefab;
		[NonSerialized] bool active = true;
		/// <summary>
		/// Any string is accepted here, whereas Unity throws when a tag not defined in the project
		/// is set; FindGameObjectsWithTag likewise returns an empty array for it where Unity
		/// throws.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.prefab; } }
		/// <summary>
		/// Only a flag; nothing here runs OnEnable or OnDisable as Unity does.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			if (c is Transform t) {
				Transform old = transform;
				t.CopyPose(old);
				components[0] = t;
				foreach (Transform child in old.children) child.parentTransform = t;
				t.children = old.children;
				if (old.parent != null) old.parent.children[old.parent.children.IndexOf(old)] = t;
				t.parentTransform = old.parentTransform;
			}
			else components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
		public Component GetComponentInChildren(Type type)
		{
			return Hierarchy(this).Where(g => g.activeInHierarchy).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
		}
		public T[] GetComponentsInChildren<T>()
		{
			return Hierarchy(this).Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
		}
		internal static IEnumerable<GameObject> Hierarchy(GameObject g)
		{
			yield return g;
			foreach (Transform child in g.transform.children.ToList())
				foreach (GameObject d in Hierarchy(child.gameObject)) yield return d;
		}

		/// <summary>
		/// A method missing on every script is skipped silently; Unity's default SendMessage logs
		/// an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) {
				MethodInfo m = Engine.FindMethod(b.GetType(), methodName);
				if (m == null) continue;
				ParameterInfo[] p = m.GetParameters();
				m.Invoke(b, p.Length == 0 ? null : new[] { Convert.ChangeType(value, p[0].ParameterType) });
			}
		}

		/// <summary>
		/// Matches the whole name only; Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;
		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it runs no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double resumeAt;
		internal long resumeFrame;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.target == this); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
		public bool IsInvoking(string methodName) { return Engine.invokes.Any(i => i.target == this && i.method == methodName); }

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			if (Engine.Advance(c)) Engine.coroutines.Add(c);
			return c;
		}
		public void StopAllCoroutines() { Engine.coroutines.RemoveAll(c => c.owner == this); }
	}
}
