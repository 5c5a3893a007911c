// Stand-in of the Unity engine (not the engine): the renderer, sound, animation, collider and camera
// members that src/ calls. Sprites and clips are named blank placeholders; the speaker is the output.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A blank placeholder picture, known by its name.
	/// </summary>
	public class Sprite : Object
	{
	}

	/// <summary>
	/// A blank placeholder sound, known by its name.
	/// </summary>
	public class AudioClip : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f);
	}

	/// <summary>
	/// Reports what it plays as "play OBJECT: CLIP" and "stop OBJECT"; a source plays once a frame.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		int m_frame = -1;

		public void Play()
		{
			if (m_frame != Engine.m_frame)
			{
				MonoBehaviour.print("play " + gameObject.name + ": " + clip?.name);
			}
			m_frame = Engine.m_frame;
		}

		public void Stop()
		{
			MonoBehaviour.print("stop " + gameObject.name);
		}
	}

	/// <summary>
	/// Keeps bool parameters. A bool's clip may have an end event that is sent to the object's
	/// scripts one clip length after the bool turns true.
	/// </summary>
	public class Animator : Behaviour
	{
		internal readonly SortedDictionary<string, bool> m_bools = new SortedDictionary<string, bool>();
		readonly Dictionary<string, AnimationEvent> m_events = new Dictionary<string, AnimationEvent>();

		/// <summary>
		/// Gives the clip of the named bool its length and end event, as the editor would.
		/// </summary>
		public void f_AddEvent(string parameter, float length, string functionName, string stringParameter)
		{
			m_events[parameter] = new AnimationEvent { time = length, functionName = functionName, stringParameter = stringParameter };
		}

		public bool GetBool(string name)
		{
			return m_bools.TryGetValue(name, out bool value) && value;
		}

		public void SetBool(string name, bool value)
		{
			bool was = GetBool(name);
			m_bools[name] = value;
			if (value && !was && m_events.TryGetValue(name, out AnimationEvent e))
			{
				Engine.f_StartCoroutine(gameObject, f_Event(e));
			}
		}

		IEnumerator f_Event(AnimationEvent e)
		{
			yield return new WaitForSeconds(e.time);
			gameObject.SendMessage(e.functionName, e.stringParameter);
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
	}

	public class BoxCollider : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Transform transform
		{
			get { return collider?.transform; }
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}

	public static class Physics2D
	{
		/// <summary>
		/// With a zero direction: the enabled box collider of an active object whose box holds the point.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			foreach (GameObject o in Engine.m_objects)
			{
				Vector3 p = o.transform.position;
				foreach (Component c in o.m_components)
				{
					if (c is BoxCollider2D box && box.enabled && o.activeInHierarchy
						&& Mathf.Abs(origin.x - p.x) <= box.size.x / 2f && Mathf.Abs(origin.y - p.y) <= box.size.y / 2f)
					{
						return new RaycastHit2D { collider = box };
					}
				}
			}
			return new RaycastHit2D();
		}
	}

	/// <summary>
	/// An orthographic camera centred on its own position, on a 1920 by 1080 screen.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		const float c_width = 1920f;
		const float c_height = 1080f;

		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / c_height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - c_width / 2f) * unit, c.y + (p.y - c_height / 2f) * unit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / c_height;
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / unit + c_width / 2f, (p.y - c.y) / unit + c_height / 2f, p.z - c.z);
		}
	}
}
