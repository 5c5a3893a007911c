/*
 * Reads each listed melody resource through C_XMLReader.f_ReadXml into two parallel lists, timing
 * and note, and checks their shape. The remaining tests run the demo started by mus and follow the
 * next and prost1 pickers it offers. They check the clip names, the lit shadows and the sprites
 * these leave behind.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class MelodyTests
{
	[Theory]
	[InlineData("02_Bye Bye Baby")]
	[InlineData("03_Do Re Mi")]
	[InlineData("04_Elochka")]
	[InlineData("07_Gusi")]
	[InlineData("08_Happy Children Song")]
	[InlineData("09_Jingle Bells")]
	[InlineData("10_Little Lamb")]
	[InlineData("11_Little Star")]
	[InlineData("17_Summer Song")]
	[InlineData("21_Tango")]
	public void MelodyFileGivesNoteOnAndOffPairsInRisingTime(string name)
	{
		List<int> timing = new List<int>();
		List<int> note = new List<int>();
		TextAsset a = (TextAsset)Resources.Load(name, typeof(TextAsset));
		C_XMLReader.f_ReadXml(timing, note, new XmlTextReader(new MemoryStream(a.bytes)));
		// A melody needs at least two on/off pairs, and an odd count would leave a note without
		// its off entry.
		Assert.True(note.Count >= 4 && note.Count % 2 == 0);
		Assert.Equal(note.Count, timing.Count);
		for (int i = 0; i < note.Count; i++)
		{
			// Every note number must come from this fixed set.
			Assert.Contains(note[i], new[] { 60, 62, 64, 65, 67, 69, 70, 72, 74 });
			// i - i % 2 is the even index that opens the pair, for example i = 5 gives 4, so each
			// off entry must repeat its on entry's note.
			Assert.Equal(note[i - i % 2], note[i]);
			// Times must rise strictly; the i == 0 test short-circuits so timing[-1] is never
			// read.
			Assert.True(i == 0 || timing[i] > timing[i - 1]);
		}
	}

	[Fact]
	public void MusPlaysByeByeBabyOnBellsWithShadows()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap menu");
		Assert.Contains("play sounds: bells 4", game.Do("tap mus"));
		// The lit shadow follows the playing bar: shad5 while bells 4 sounds, none after it stops.
		Assert.Equal("shad5", Game.Lit());
		Assert.Equal("icons 10", Game.Sprite("icon"));
		Assert.Equal("icons 25", Game.Sprite("rejim3"));
		Assert.True(Game.Bool("menu", "nazad"));
		Assert.Contains("stop sounds", game.Do("wait 0.42"));
		Assert.Equal("", Game.Lit());
		// The second note starts 0.1 s after the first stops, with a 0.52 s step in all.
		Assert.Contains("play sounds: bells 2", game.Do("wait 0.1"));
		Assert.Equal("shad3", Game.Lit());
		game.Do("wait 3.2");
		Assert.Equal("shad1", Game.Lit());
		game.Do("wait 1");
		Assert.Equal("", Game.Lit());
	}

	[Fact]
	public void NextInDemoOpensMusicWhosePickPlaysThatMelody()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap mus");
		Assert.Contains("scene Music", game.Do("tap next"));
		game.Do("tap icon12", "wait 1");
		Assert.False(Game.Bool("icon12", "click"));
		game.Do("tap icon12");
		Assert.True(Game.Bool("icon12", "click"));
		// The earlier tap came before the scene settled and was ignored, so this wait holds both
		// the return to GameOne and the picked melody's first note.
		string output = game.Do("wait 0.5");
		Assert.Contains("scene GameOne", output);
		Assert.Contains("play sounds: bells 0", output);
		Assert.Equal("icons 12", Game.Sprite("icon"));
		Assert.Equal("icons 25", Game.Sprite("rejim3"));
	}

	[Fact]
	public void Prost1InDemoOpensMusicInstrWhosePickRestartsTheMelody()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap mus", "wait 1");
		Assert.Contains("scene Music_instr", game.Do("tap prost1"));
		string output = game.Do("wait 1", "tap icon73", "wait 0.5");
		// Searching only after "scene GameOne" makes sure the violin note is played by the
		// restarted melody, not by the demo before the switch.
		Assert.Contains("play sounds: violin 4", output.Substring(output.IndexOf("scene GameOne")));
		Assert.Equal("violin 0", Game.Clip("bar1"));
		Assert.Equal("icons 23", Game.Sprite("rejim3"));
		Assert.Equal("icons 10", Game.Sprite("icon"));
	}
}
