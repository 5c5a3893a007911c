using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host as the program does, with the game's static choices cleared, and runs its commands.
/// </summary>
public class Game
{
	readonly StringWriter m_output = new StringWriter();

	public Game()
	{
		C_ButtonController.SetId(-1);
		C_ButtonController.current_melody1 = 0;
		C_ButtonController.current_sound = null;
		C_ButtonController.sp = C_ButtonController.sp_ia = C_ButtonController.sp_for_menu = null;
		Host.f_Start(m_output);
	}

	/// <summary>
	/// Runs the commands and returns what the game printed meanwhile.
	/// </summary>
	public string Do(params string[] commands)
	{
		int start = m_output.GetStringBuilder().Length;
		foreach (string c in commands)
		{
			Host.f_Command(c);
		}
		return m_output.ToString().Substring(start);
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static string Sprite(string name)
	{
		return Find(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	public static bool Bool(string name, string parameter)
	{
		return Find(name).GetComponent<Animator>().GetBool(parameter);
	}

	public static string Clip(string drum)
	{
		return Find(drum).GetComponent<AudioSource>().clip.name;
	}

	/// <summary>
	/// The names of the drums drawn red.
	/// </summary>
	public static string Red()
	{
		return string.Join(" ", Enumerable.Range(1, 7).Select(i => Find("bar" + i)).Where(b => b.GetComponent<SpriteRenderer>().color.g == 0f).Select(b => b.name));
	}

	/// <summary>
	/// The shadows that are lit.
	/// </summary>
	public static string Lit()
	{
		return string.Join(" ", Enumerable.Range(1, 7).Select(i => Find("shad" + i)).Where(s => s.GetComponent<SpriteRenderer>().enabled).Select(s => s.name));
	}

	/// <summary>
	/// From the title to the drum scene, faded in.
	/// </summary>
	public string ToGameOne()
	{
		return Do("wait 1", "tap play", "wait 1");
	}
}
