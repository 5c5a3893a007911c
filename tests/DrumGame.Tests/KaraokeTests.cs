/*
 * Drives a fresh game with scripted tap and wait commands and checks karaoke mode through the
 * returned output text and the states of scene objects. The tests check four things: entering
 * karaoke stops the running demo; the expected bar is marked red; a wrong bar is ignored; and the
 * mark moves on once the right note ends. The next and prost1 pickers are also checked to return
 * to GameOne with the picked melody or instrument.
 */
using Xunit;

public class KaraokeTests
{
	[Fact]
	public void KaraokeMarksEachNoteAndTakesOnlyItsDrum()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap mus", "tap menu", "wait 0.2");
		Game.Find("Shadow").GetComponent<UnityEngine.Animator>().SetBool("shadow5", true);
		string output = game.Do("tap karaoke");
		// Split yields one more piece than there are matches, so subtracting one counts the "stop
		// sounds" lines, which must be ten.
		Assert.Equal(10, output.Split("stop sounds").Length - 1);
		Assert.False(Game.Bool("Shadow", "shadow5"));
		Assert.False(Game.Find("karaoke").GetComponent<UnityEngine.BoxCollider2D>().enabled);
		Assert.True(Game.Bool("menu", "nazad"));
		// Game.Red names the bar currently marked; bar5 is the melody's first note.
		Assert.Equal("bar5", Game.Red());
		Assert.True(Game.Bool("note2", "rej"));
		// Tapping a bar other than the marked one, even after waiting, leaves the mark on bar5.
		game.Do("tap bar1", "wait 0.5");
		Assert.Equal("bar5", Game.Red());
		Assert.Contains("play bar5: bells 4", game.Do("tap bar5"));
		// The played note ends after 0.42 s, and only then does the mark move on to the second
		// note, bar3.
		Assert.Contains("stop bar5", game.Do("wait 0.42"));
		Assert.Equal("bar3", Game.Red());
	}

	[Fact]
	public void KaraokeTakesEveryNoteToTheLast()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap karaoke");
		string taps = "";
		// Each of the eight rounds records the marked bar and taps it, waiting 1 s so the note
		// finishes before the next round reads Red again.
		for (int i = 0; i < 8; i++)
		{
			taps += Game.Red() + " ";
			game.Do("tap " + Game.Red(), "wait 1");
		}
		Assert.Equal("bar5 bar3 bar5 bar3 bar4 bar3 bar2 bar1 ", taps);
		// After the last note no bar is marked, so Red gives an empty string.
		Assert.Equal("", Game.Red());
	}

	[Fact]
	public void NextInKaraokeOpensKaraokeWhosePickStartsThatMelody()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap karaoke");
		Assert.Contains("scene Karaoke", game.Do("tap next"));
		// This first tap lands while the Karaoke scene is still settling, so it is not taken; only
		// the second tap loads GameOne.
		game.Do("tap icon33", "wait 1");
		Assert.False(Game.Bool("icon33", "click"));
		Assert.Contains("scene GameOne", game.Do("tap icon33", "wait 0.5"));
		Assert.Equal("bar3", Game.Red());
		Assert.Equal("icons 13", Game.Sprite("icon"));
	}

	[Fact]
	public void Prost1InKaraokeOpensRejim3ButtonsWhosePickChangesTheInstrument()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap karaoke");
		Assert.Contains("scene Rejim3_buttons", game.Do("tap prost1"));
		Assert.Contains("scene GameOne", game.Do("wait 1", "tap icon53", "wait 0.5"));
		Assert.Equal("icons 23", Game.Sprite("rejim3"));
		Assert.Equal("icons 10", Game.Sprite("icon"));
		Assert.Equal("bar5", Game.Red());
		Assert.Contains("play bar5: violin 4", game.Do("tap bar5"));
	}
}
