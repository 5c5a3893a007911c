/*
 * Builds each scene as plain objects once the engine has emptied the previous one: f_Register maps
 * scene names to builder delegates and puts MainMenu first in the build order, so the host's
 * LoadLevel(0) reaches it. Builders make objects through f_Object, then attach placeholder
 * sprites, square colliders, Animators whose bools end in a named event, and AudioSources whose
 * clips are named "list index", which is what the tests and the look command print. The picker
 * builders share f_Picker, which builds the camera and overlay only for the first pair of panels
 * in a scene, and return the Picker object that receives the scene's script.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's builds of the scenes that src/ loads, in code: their objects, the real classes of src/
/// and the fields that the editor would set. Sprites and clips are blank placeholders named after their
/// list and index.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The sound lists of C_ButtonController, nine sources each.
	/// </summary>
	static readonly string[] c_lists = { "bear", "bird", "cat", "chicken", "cow", "frog", "goat", "sheep", "tiger", "dog",
		"accor", "bells", "flute", "guitar", "harship", "oboe", "orch", "barab", "trump", "violin",
		"accor1", "bells1", "flute1", "guitar1", "harship1", "oboe1", "orch1", "barab1", "trump1", "violin1" };

	public static void f_Register()
	{
		// Clearing first lets f_Start run again, as every test does, without the build order
		// gaining a second MainMenu.
		Engine.m_scenes.Clear();
		Engine.m_buildOrder.Clear();
		Engine.m_buildOrder.Add("MainMenu");
		Engine.m_scenes["MainMenu"] = f_MainMenu;
		Engine.m_scenes["GameOne"] = f_GameOne;
		// Each picker scene differs only in panel suffix, tag, first icon id and panel height;
		// Music gives ids 10 to 19, Karaoke 30 to 39.
		Engine.m_scenes["Music"] = () => f_Picker("_m", "melody1", 10, 0f).AddComponent<C_Mus_Scene>();
		Engine.m_scenes["Karaoke"] = () => f_Picker("_m", "melody1", 30, 0f).AddComponent<C_Mus_Scene>();
		Engine.m_scenes["Music_instr"] = () => f_Picker("_i", "instrument1", 70, 0f).AddComponent<C_ButtAll>();
		Engine.m_scenes["Rejim3_buttons"] = () => f_Picker("_i", "instrument1", 50, 0f).AddComponent<C_ButtAll>();
		// Two pickers share one screen: the first call builds the camera, so the second finds
		// Camera.main and skips it, and only the lower instrument panels' call adds C_ButtAll to
		// Picker.
		Engine.m_scenes["Scene_with_Buttons"] = () =>
		{
			f_Picker("_a", "animal1", 0, 2.5f);
			f_Picker("_i", "instrument1", 20, -2.5f).AddComponent<C_ButtAll>();
		};
	}

	static GameObject f_Object(string name, string tag, float x, float y, GameObject parent)
	{
		GameObject o = new GameObject(name);
		// A null tag keeps the default "Untagged", which f_Look leaves out of its line.
		o.tag = tag ?? o.tag;
		// With a parent, the position below is relative to it, so children move with their parent.
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y, 0f);
		return o;
	}

	static SpriteRenderer f_Sprite(GameObject o, string sprite)
	{
		SpriteRenderer r = o.AddComponent<SpriteRenderer>();
		r.sprite = new Sprite { name = sprite };
		return r;
	}

	static BoxCollider2D f_Collider(GameObject o, float size)
	{
		BoxCollider2D c = o.AddComponent<BoxCollider2D>();
		c.size = new Vector2(size, size);
		return c;
	}

	/// <summary>
	/// An Animator whose bool's clip lasts length seconds and ends with the event.
	/// </summary>
	static Animator f_Animator(GameObject o, string parameter, float length, string function)
	{
		Animator a = o.AddComponent<Animator>();
		// The event has no string argument; it reaches the object's scripts by SendMessage length
		// seconds after the bool turns true.
		a.f_AddEvent(parameter, length, function, null);
		return a;
	}

	static List<AudioSource> f_Sources(GameObject o, string list, int count)
	{
		List<AudioSource> sources = new List<AudioSource>();
		for (int i = 0; i < count; i++)
		{
			AudioSource s = o.AddComponent<AudioSource>();
			// Clip names such as "bells1 3" are what the tests compare and what "play OBJECT:
			// CLIP" shows.
			s.clip = new AudioClip { name = list + " " + i };
			sources.Add(s);
		}
		return sources;
	}

	/// <summary>
	/// The camera and the full-screen CK_Dark overlay, dark at the start.
	/// </summary>
	static CK_Dark f_Screen(float x)
	{
		// f_Object puts the camera at z 0; it is moved to z -10 so world points in front of it
		// give a positive screen z.
		f_Object("Main Camera", "MainCamera", x, 0f, null).AddComponent<Camera>().transform.localPosition = new Vector3(x, 0f, -10f);
		GameObject o = f_Object("Dark", null, x, 0f, null);
		CK_Dark dark = o.AddComponent<CK_Dark>();
		dark.msr_spriterend = f_Sprite(o, "dark");
		dark.msr_spriterend.color = new Color(0f, 0f, 0f, 1f);
		dark.ms_BoxColl = o.AddComponent<BoxCollider>();
		dark.alfa = 2f;
		return dark;
	}

	static void f_MainMenu()
	{
		f_Screen(0f);
		GameObject o = f_Object("MainMenu", null, 0f, 0f, null);
		// Taps on the title reach their objects through their names and 1.5-unit colliders, each
		// button tagged with its own name.
		o.AddComponent<C_MainMenu>().audio = f_Sources(o, "click", 1)[0];
		string[] buttons = { "play", "star", "psv", "exit", "baks" };
		float[] x = { 0f, -4f, 0f, 7.5f, 4f };
		float[] y = { 0.5f, -3f, -3f, 4f, -3f };
		for (int i = 0; i < buttons.Length; i++)
		{
			GameObject b = f_Object(buttons[i], buttons[i], x[i], y[i], null);
			f_Sprite(b, buttons[i]);
			f_Collider(b, 1.5f);
		}
	}

	static void f_GameOne()
	{
		f_Screen(0f);
		GameObject o = f_Object("Controller", null, 0f, 0f, null);
		C_ButtonController g = o.AddComponent<C_ButtonController>();
		g.audio1 = f_Sources(o, "click", 1)[0];
		GameObject sounds = f_Object("sounds", null, 0f, 0f, null);
		foreach (string list in c_lists)
		{
			((List<AudioSource>)typeof(C_ButtonController).GetField(list).GetValue(g)).AddRange(f_Sources(sounds, list, 9));
		}
		g.for_melody = f_Sources(sounds, "for_melody", 10);
		GameObject icons = f_Object("icons", null, 0f, 0f, null);
		for (int i = 0; i < 30; i++)
		{
			g.icons.Add(f_Sprite(icons, "icons " + i));
		}
		// The 30 icon renderers share one object, which is hidden so neither look nor a tap sees
		// them.
		icons.SetActive(false);
		for (int i = 0; i < 7; i++)
		{
			string name = "bar" + (i + 1);
			// Drums bar1 to bar7 run from x -6 to 6, two units apart; their 1.6 colliders leave a
			// 0.4 gap between neighbours.
			GameObject bar = f_Object(name, name, -6f + 2f * i, -1.5f, null);
			// The drum's source has no clip here; the tests expect C_ButtonController to give it
			// one.
			bar.AddComponent<AudioSource>();
			f_Sprite(bar, "drum");
			f_Collider(bar, 1.6f);
			f_Animator(bar, "scaling", 0.3f, "f_Reset_Scale");
			bar.AddComponent<C_Barabans>();
			foreach (string note in new[] { "note1", "note2" })
			{
				GameObject n = f_Object(note, null, 0f, 1.3f, bar);
				f_Sprite(n, note);
				f_Animator(n, note == "note1" ? "active" : "rej", 0.5f, note == "note1" ? "f_Reset_Note" : "f_Reset_Note1");
				n.AddComponent<C_Note>();
				// Both notes start hidden, so GameObject.Find only sees one once a script shows
				// it.
				n.SetActive(false);
			}
			g.barabans.Add(bar);
			GameObject shadow = f_Object("shad" + (i + 1), null, -6f + 2f * i, -1.5f, null);
			f_Sprite(shadow, "shadow").enabled = false;
			g.shad.Add(shadow);
		}
		GameObject shadows = f_Object("Shadow", null, 0f, 0f, null);
		g.shadows = shadows.AddComponent<Animator>();
		shadows.AddComponent<C_Shadows>();
		// Found by name, since Camera.main gives the component and c_border takes the object.
		GameObject camera = GameObject.Find("Main Camera");
		g.icon = f_Object("icon", null, 6f, 4f, null);
		f_Sprite(g.icon, "icon");
		f_Collider(g.icon, 1f);
		c_border right = g.icon.AddComponent<c_border>();
		right.me_side = c_border.borderSide.right;
		right.delta = camera;
		g.rejim3 = f_Object("rejim3", null, 7.2f, 2.6f, null);
		f_Sprite(g.rejim3, "rejim3");
		f_Collider(g.rejim3, 1f);
		g.rejim3.SetActive(false);
		GameObject menu = f_Object("menu", "rejim", -6f, 4f, null);
		f_Sprite(menu, "menu");
		f_Collider(menu, 1f);
		f_Animator(menu, "nazad", 0.3f, "Reset_menu");
		menu.AddComponent<C_Reset>();
		c_border left = menu.AddComponent<c_border>();
		left.me_side = c_border.borderSide.left;
		left.delta = camera;
		string[] items = { "karaoke", "mus", "prost", "next", "prost1", "exit" };
		float[] x = { 1.5f, 1.5f, 1.5f, 4.5f, 4.5f, 0f };
		float[] y = { -1.2f, -2.4f, -3.6f, 4f, 2.6f, 4.2f };
		for (int i = 0; i < items.Length; i++)
		{
			// The first three items are children of the menu, so they drop and rise with it; the
			// others stay at the top of the screen.
			GameObject item = f_Object(items[i], items[i], x[i], y[i], i < 3 ? menu : null);
			f_Sprite(item, items[i]);
			f_Collider(item, 1f);
		}
		// Only the drum scene's exit exists now, because the title's objects were cleared before
		// this build.
		f_Animator(GameObject.Find("exit"), "click", 0.3f, "f_Reset_Scale2").gameObject.AddComponent<C_Scale_Butt>();
	}

	/// <summary>
	/// A picker scene's screen (built once) and one pair of panels, right and left, starting off screen
	/// with five icons each, ids first to first + 9. Returns the object for the scene's script.
	/// </summary>
	static GameObject f_Picker(string panels, string tag, int first, float y)
	{
		// Camera.main is null at the start of every build, since the engine clears all objects
		// before calling the builder.
		if (Camera.main == null)
		{
			f_Screen(18.9f).gameObject.AddComponent<C_Start>();
			f_Object("Picker", null, 18.9f, 0f, null);
		}
		// The camera sits at x 18.9 and sees about 8.9 units each way (5 × 1920 / 1080), so panels
		// at 37.5 and 0 start outside the view.
		GameObject right = f_Object("right" + panels, null, 37.5f, y, null);
		GameObject left = f_Object("left" + panels, null, 0f, y, null);
		for (int i = 0; i < 10; i++)
		{
			int id = first + i;
			// Icons 0 to 4 go on the right panel and 5 to 9 on the left, at local y 1.8 down to
			// -1.8 in steps of 0.9.
			GameObject o = f_Object("icon" + id, tag, 0f, 1.8f - 0.9f * (i % 5), i < 5 ? right : left);
			f_Sprite(o, "icon" + id);
			f_Collider(o, 0.8f);
			f_Animator(o, "click", 0.3f, "f_Reset_Scale3");
			o.AddComponent<C_Scale_Butt>();
			if (tag == "melody1")
			{
				o.AddComponent<C_Melody_Icon>().id = id;
			}
			else if (tag == "instrument1")
			{
				o.AddComponent<C_Instrument_Icon>().id = id;
			}
			else
			{
				C_Animal_Icon animal = o.AddComponent<C_Animal_Icon>();
				animal.id = id;
				animal.audio = f_Sources(o, "audio", 7);
			}
		}
		return GameObject.Find("Picker");
	}
}
