// Stand-in of the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members that the scripts call. The player loop that drives them is Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A GameObject goes at the end of the frame, and its coroutines with it.</summary>
		public static void Destroy(Object obj)
		{
			// Passing a component makes this cast throw, unlike Unity, which removes just that
			// component.
			Engine.destroyed.Add((GameObject) obj);
		}

		/// <summary>Clones the original's object and its components into the scene as "name(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component) original).gameObject;
			// Components are copied field by field, so their references to the source's own
			// components are not remapped to the clone, as Unity remaps them.
			GameObject copy = new GameObject(source.name + "(Clone)", source.components.Select(c => c.Clone()));
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public string tag = "Untagged";

		public GameObject(string name) : this(name, new Component[] { new Transform() })
		{
		}

		internal GameObject(string name, IEnumerable<Component> parts)
		{
			this.name = name;
			foreach (Component part in parts)
				Attach(part);
			Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public bool active { get { return activeSelf; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (!value)
				Engine.Stop(c => c.owner.gameObject == this);
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T) Attach(new T());
		}

		Component Attach(Component part)
		{
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		static IEnumerable<GameObject> Active { get { return Engine.scene.Where(g => g.active); } }

		public static GameObject Find(string name)
		{
			return Active.FirstOrDefault(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Active.FirstOrDefault(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Active.Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		internal virtual Component Clone()
		{
			return (Component) MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Engine.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		/// <summary>Calls the named method, and runs it as a coroutine when it returns an IEnumerator.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			try
			{
				// A missing method makes Message give null and Invoke throw, unlike Unity, which
				// logs an error and goes on.
				object result = Engine.Message(GetType(), methodName, 0).Invoke(this, null);
				return result is IEnumerator routine ? StartCoroutine(routine) : new Coroutine(this, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour) base.Clone();
			copy.awoken = copy.started = false;
			return copy;
		}
	}
}
