/*
 * Drives the drum scene through the Game helper: each test starts a fresh game, which clears the
 * static choices and loads the title, then taps, keys and waits, and checks the printed lines
 * ("play OBJECT: CLIP", "stop OBJECT", "scene NAME") and the sprite, clip, colour and Animator
 * bool names that the Scenes builders gave the objects. A wait of s seconds runs s / 0.02 frames,
 * so wait 0.5 covers the 0.3 second clips and their end events.
 */
using UnityEngine;
using Xunit;

public class GameOneTests
{
	[Fact]
	public void StartsInFreePlayWithBells1AndIcon25()
	{
		Game game = new Game();
		string output = game.ToGameOne();
		// Only the output after the scene load is searched, so the line must come from the drum
		// scene, not the title.
		Assert.Contains("InterStart", output.Substring(output.IndexOf("scene GameOne")));
		Assert.Equal("bells1 3", Game.Clip("bar4"));
		Assert.Equal("icons 25", Game.Sprite("icon"));
		// The stub Color does not clamp, so the faded overlay can go below zero alpha.
		Assert.True(Game.Find("Dark").GetComponent<SpriteRenderer>().color.a < 0f);
		Assert.Contains("scene Scene_with_Buttons", game.Do("tap next"));
	}

	[Fact]
	public void DrumTapPlaysShowsTheNoteAndScalesUntilTheClipsEnd()
	{
		Game game = new Game();
		game.ToGameOne();
		Assert.Contains("play bar3: bells1 2", game.Do("tap bar3"));
		Assert.True(Game.Bool("bar3", "scaling"));
		Assert.True(Game.Bool("note1", "active"));
		game.Do("wait 1");
		// Find skips inactive objects, so the note must have been hidden again by its 0.5 second
		// clip's end event.
		Assert.Null(Game.Find("note1"));
		Assert.False(Game.Bool("bar3", "scaling"));
		// x -5 lies one unit from bar1 and bar2, past their 0.8 half-width, so the tap hits
		// nothing.
		Assert.DoesNotContain("play", game.Do("tap -5 -1.5", "wait 1"));
	}

	[Fact]
	public void MenuDropsRisesAndClearsWhenTheClipEnds()
	{
		Game game = new Game();
		game.ToGameOne();
		Assert.Contains("play Controller: click 0", game.Do("tap menu"));
		// vipad has no end event in the build, so it stays true until a script clears it.
		Assert.True(Game.Bool("menu", "vipad"));
		game.Do("tap menu");
		Assert.True(Game.Bool("menu", "nazad"));
		game.Do("wait 0.5");
		Assert.False(Game.Bool("menu", "vipad") || Game.Bool("menu", "nazad"));
	}

	[Fact]
	public void MenuTapStopsARunningDemoOrKaraoke()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap mus", "tap menu");
		Assert.DoesNotContain("play sounds", game.Do("wait 5"));
		game = new Game();
		game.ToGameOne();
		game.Do("tap karaoke", "tap menu");
		Assert.DoesNotContain("stop bar5", game.Do("tap bar5", "wait 1"));
		Assert.Equal("bar5", Game.Red());
	}

	[Fact]
	public void ProstReturnsToFreePlay()
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap mus", "wait 0.2");
		// Set directly, as the Shadow Animator has no events to clear it by itself.
		Game.Find("Shadow").GetComponent<Animator>().SetBool("shadow3", true);
		string output = game.Do("tap prost");
		// Splitting on the text and subtracting one counts its occurrences.
		Assert.Equal(10, output.Split("stop sounds").Length - 1);
		Assert.False(Game.Bool("Shadow", "shadow3"));
		Assert.Equal("bells1 6", Game.Clip("bar7"));
		Assert.Equal("icons 25", Game.Sprite("icon"));
		// rejim3 is built inactive, and Find skips inactive objects.
		Assert.Null(Game.Find("rejim3"));
		Assert.Contains("scene Scene_with_Buttons", game.Do("tap next"));
	}

	[Fact]
	public void Prost1InFreePlayClicksAndLoadsNothing()
	{
		Game game = new Game();
		game.ToGameOne();
		string output = game.Do("tap prost1", "wait 1");
		Assert.Contains("play Controller: click 0", output);
		Assert.DoesNotContain("scene", output);
	}

	[Fact]
	public void ExitClearsTheChoiceAndReturnsToTheTitle()
	{
		Game game = new Game();
		// Set after the constructor, which resets the choice to -1, and before the drum scene is
		// built.
		C_ButtonController.SetId(3);
		game.ToGameOne();
		game.Do("tap exit");
		Assert.True(Game.Bool("exit", "click"));
		Assert.Contains("scene MainMenu", game.Do("wait 0.5"));
		game.ToGameOne();
		Assert.Equal("bells1 0", Game.Clip("bar1"));
		Assert.Equal("icons 25", Game.Sprite("icon"));
	}

	[Fact]
	public void EscapeLoadsTheTitle()
	{
		Game game = new Game();
		game.ToGameOne();
		Assert.Contains("scene MainMenu", game.Do("key Escape"));
	}

	[Theory]
	[InlineData(3, "frog 4", "icons 3")]
	[InlineData(24, "orch1 4", "icons 24")]
	public void ChosenSetGivesTheDrumsItsClipsAndIcon(int id, string clip, string sprite)
	{
		Game game = new Game();
		C_ButtonController.SetId(id);
		game.ToGameOne();
		Assert.Equal(clip, Game.Clip("bar5"));
		Assert.Equal(sprite, Game.Sprite("icon"));
	}

	[Fact]
	public void KeptSoundSetIsAppliedFirst()
	{
		Game game = new Game();
		C_ButtonController.current_melody1 = 2;
		C_ButtonController.SetId(30);
		game.ToGameOne();
		Assert.Equal("cow 4", Game.Clip("bar5"));
		Assert.Contains("play bar5: cow 4", game.Do("tap bar5"));
	}

	[Fact]
	public void BorderPinsMenuLeftAndIconRight()
	{
		Game game = new Game();
		game.ToGameOne();
		// Screen x 0 with the camera at x 0 gives -960 × 10 / 1080, about -8.89, so the icon
		// should sit at +8.89.
		float left = Camera.main.ScreenToWorldPoint(Vector3.zero).x;
		Assert.Equal(left, Game.Find("menu").transform.position.x);
		Assert.Equal(-left, Game.Find("icon").transform.position.x);
	}
}
