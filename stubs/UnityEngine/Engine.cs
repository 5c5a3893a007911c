// Stand-in of the Unity engine (not the engine): its player loop (frames, scripts, coroutines, scene
// loading), driven by the host example, and the Input, Time, Application and Resources that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player loop: the scene's objects, the running coroutines and the frames, a fixed step each.
	/// </summary>
	public static class Engine
	{
		public const float m_step = 0.02f;
		public static readonly List<GameObject> m_objects = new List<GameObject>();
		/// <summary>
		/// The host's builds of the scenes, by name; m_buildOrder gives their build indexes.
		/// </summary>
		public static readonly Dictionary<string, Action> m_scenes = new Dictionary<string, Action>();
		public static readonly List<string> m_buildOrder = new List<string>();
		public static TextWriter m_output = Console.Out;
		public static int m_frame;
		public static bool m_quit;
		public static bool m_mouseDown;
		public static bool m_mouseUp;
		public static Vector3 m_mousePosition;
		public static KeyCode m_key;
		internal static string m_nextScene;
		static readonly List<Routine> m_routines = new List<Routine>();

		class Routine
		{
			public GameObject m_owner;
			public MonoBehaviour m_script;
			public IEnumerator m_steps;
			public float m_resume;
			public int m_frame;
		}

		/// <summary>
		/// Empties the scene and starts the clock again.
		/// </summary>
		public static void f_Reset(TextWriter output)
		{
			m_output = output;
			m_objects.Clear();
			m_routines.Clear();
			m_frame = 0;
			m_quit = false;
			m_nextScene = null;
		}

		/// <summary>
		/// One frame: Start for new scripts, Update for all, the coroutines that are due, then a
		/// scene load that was asked for (OnDestroy for the scripts that go).
		/// </summary>
		public static void f_Frame()
		{
			foreach (string step in new[] { "Start", "Update" })
			{
				foreach (GameObject o in m_objects.ToArray())
				{
					foreach (Component c in o.m_components.ToArray())
					{
						if (c is MonoBehaviour script && script.enabled && o.activeInHierarchy && !o.m_destroyed)
						{
							if (!script.m_started)
							{
								script.m_started = true;
								f_Call(script, "Start", null);
							}
							if (step == "Update")
							{
								f_Call(script, step, null);
							}
						}
					}
				}
			}
			foreach (Routine r in m_routines.ToArray())
			{
				if (!r.m_owner.m_destroyed && r.m_frame != m_frame && Time.time + 0.0001f >= r.m_resume)
				{
					f_Step(r);
				}
			}
			m_frame++;
			if (m_nextScene != null)
			{
				string scene = m_nextScene;
				m_nextScene = null;
				foreach (GameObject o in m_objects)
				{
					o.m_destroyed = true;
					o.SendMessage("OnDestroy", null);
				}
				m_objects.Clear();
				m_routines.Clear();
				MonoBehaviour.print("scene " + scene);
				m_scenes[scene]();
			}
		}

		/// <summary>
		/// Runs the coroutine's first step at once; it goes on with its object.
		/// </summary>
		internal static void f_StartCoroutine(GameObject owner, IEnumerator steps, MonoBehaviour script = null)
		{
			Routine r = new Routine { m_owner = owner, m_script = script, m_steps = steps };
			m_routines.Add(r);
			f_Step(r);
		}

		/// <summary>
		/// Ends the coroutines that the script started.
		/// </summary>
		internal static void f_StopCoroutines(MonoBehaviour script)
		{
			m_routines.RemoveAll(r => r.m_script == script);
		}

		static void f_Step(Routine r)
		{
			r.m_frame = m_frame;
			if (!r.m_steps.MoveNext())
			{
				m_routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.m_steps.Current as WaitForSeconds;
			r.m_resume = wait == null ? 0f : Time.time + wait.m_seconds;
		}

		/// <summary>
		/// Calls a method of the target by name, private ones included, with the argument where it takes one.
		/// </summary>
		internal static object f_Call(object target, string name, object arg)
		{
			MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return null;
			}
			return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	public enum KeyCode
	{
		None,
		Escape,
	}

	/// <summary>
	/// What the host sets for one frame: mouse button down or up, the key down, the mouse position.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Engine.m_mousePosition; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.m_mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Engine.m_mouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.m_key == key;
		}
	}

	public static class Time
	{
		public static float time
		{
			get { return Engine.m_frame * Engine.m_step; }
		}

		public static float deltaTime
		{
			get { return Engine.m_step; }
		}
	}

	public class WaitForSeconds
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}

	/// <summary>
	/// Scene loads happen at the end of the frame; there is no store or phone, so OpenURL and Quit are
	/// reported on the output.
	/// </summary>
	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.m_nextScene = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.m_nextScene = Engine.m_buildOrder[index];
		}

		public static void OpenURL(string url)
		{
			MonoBehaviour.print("open " + url);
		}

		public static void Quit()
		{
			MonoBehaviour.print("quit");
			Engine.m_quit = true;
		}
	}

	public class TextAsset : Object
	{
		public byte[] bytes;
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/NAME.xml beside the program; null where there is none.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
			return File.Exists(file) ? new TextAsset { name = path, bytes = File.ReadAllBytes(file) } : null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
}
