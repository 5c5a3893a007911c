// Stand-in of the Unity engine (not the engine): the objects, components and scripts that src/ calls,
// with only the members it calls, doing that work for the host example.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object: a name.
	/// </summary>
	public class Object
	{
		public string name;

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	/// <summary>
	/// An object of the scene: tag, active flag, components and its transform.
	/// </summary>
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_destroyed;
		bool m_active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.m_objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			m_active = value;
		}

		/// <summary>
		/// Adds the component and wakes it (Awake) at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			m_components.Add(component);
			Engine.f_Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Calls the named method, private ones included, on every script of the object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in m_components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					Engine.f_Call(c, methodName, value);
				}
			}
		}

		/// <summary>
		/// Finds an active object by name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.m_objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.m_objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A script: Start once before its first Update, Update every frame while its object is active.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool m_started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.f_StartCoroutine(gameObject, routine, this);
		}

		public void StopAllCoroutines()
		{
			Engine.f_StopCoroutines(this);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.f_Call(this, methodName, null));
		}

		public static void print(object message)
		{
			Engine.m_output.WriteLine(message);
		}
	}

	/// <summary>
	/// Position and children; a child's position follows its parent.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		Transform m_parent;
		readonly List<Transform> m_children = new List<Transform>();

		public Vector3 position
		{
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				m_parent?.m_children.Remove(this);
				m_parent = value;
				value?.m_children.Add(this);
			}
		}

		/// <summary>
		/// Finds a child by name, inactive ones too.
		/// </summary>
		public Transform Find(string n)
		{
			return m_children.Find(c => c.gameObject.name == n);
		}
	}
}
