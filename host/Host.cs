using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// The host example, the start: it does the engine's part. It builds each scene that src/ loads,
/// loads "MainMenu" (build index 0) and reads commands until the input ends or the game quits.
/// </summary>
public static class Host
{
	static void Main()
	{
		f_Start(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null && f_Command(line))
		{
		}
	}

	/// <summary>
	/// Registers the scene builds and loads the first one.
	/// </summary>
	public static void f_Start(TextWriter output)
	{
		Engine.f_Reset(output);
		Scenes.f_Register();
		Application.LoadLevel(0);
		Engine.f_Frame();
	}

	/// <summary>
	/// Runs one command: tap NAME, tap X Y, key KEY, wait SECONDS or look. False once the game has quit.
	/// </summary>
	public static bool f_Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words.Length == 0 ? "" : words[0])
		{
			case "tap":
				f_Tap(arg);
				break;
			case "key":
				Engine.m_key = Enum.TryParse(arg, out KeyCode key) ? key : KeyCode.None;
				Engine.f_Frame();
				Engine.m_key = KeyCode.None;
				break;
			case "wait":
				int frames = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / Engine.m_step);
				for (int i = 0; i < frames && !Engine.m_quit; i++)
				{
					Engine.f_Frame();
				}
				break;
			case "look":
				f_Look();
				break;
			case "":
				break;
			default:
				Engine.m_output.WriteLine("commands: tap NAME, tap X Y, key Escape, wait SECONDS, look");
				break;
		}
		return !Engine.m_quit;
	}

	/// <summary>
	/// Mouse down on the spot for one frame, up the next.
	/// </summary>
	static void f_Tap(string arg)
	{
		string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Vector3 spot;
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
		{
			spot = new Vector3(x, y, 0f);
		}
		else if (GameObject.Find(arg) is GameObject target)
		{
			spot = target.transform.position;
		}
		else
		{
			Engine.m_output.WriteLine(arg + " is not on screen");
			return;
		}
		Engine.m_mousePosition = Camera.main.WorldToScreenPoint(spot);
		Engine.m_mouseDown = true;
		Engine.f_Frame();
		Engine.m_mouseDown = false;
		Engine.m_mouseUp = true;
		Engine.f_Frame();
		Engine.m_mouseUp = false;
	}

	/// <summary>
	/// The screen's stand-in: each active object with tag, position, sprite, colour, renderer on or
	/// off, and the Animator bools that are true.
	/// </summary>
	static void f_Look()
	{
		foreach (GameObject o in Engine.m_objects)
		{
			if (!o.activeInHierarchy)
			{
				continue;
			}
			Vector3 p = o.transform.position;
			StringBuilder s = new StringBuilder(o.name);
			s.Append(o.tag == "Untagged" ? "" : " [" + o.tag + "]");
			s.Append(string.Format(CultureInfo.InvariantCulture, " ({0:0.##}, {1:0.##})", p.x, p.y));
			SpriteRenderer r = o.GetComponent<SpriteRenderer>();
			if (r != null)
			{
				s.Append(string.Format(CultureInfo.InvariantCulture, " sprite \"{0}\" colour {1:0.##} {2:0.##} {3:0.##} {4:0.##} {5}",
					r.sprite?.name, r.color.r, r.color.g, r.color.b, r.color.a, r.enabled ? "on" : "off"));
			}
			Animator a = o.GetComponent<Animator>();
			if (a != null)
			{
				foreach (var b in a.m_bools)
				{
					s.Append(b.Value ? " " + b.Key : "");
				}
			}
			Engine.m_output.WriteLine(s);
		}
	}
}
