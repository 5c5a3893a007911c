/*
 * Checks the title screen: the Dark overlay fading in, play fading out into GameOne, the three
 * store buttons, quitting by exit or Escape, and empty taps. It also checks that the full-screen
 * ad appears only once 90 s have passed since the title opened or since the last ad.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void OverlayFadesInAtTheStart()
	{
		Game game = new Game();
		SpriteRenderer dark = Game.Find("Dark").GetComponent<SpriteRenderer>();
		Assert.Equal(1f, dark.color.a);
		game.Do("wait 1");
		// After 1 s the overlay's alpha has gone below zero and its collider is disabled.
		Assert.True(dark.color.a < 0f);
		Assert.False(Game.Find("Dark").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void PlayClicksFadesOutAndLoadsGameOne()
	{
		Game game = new Game();
		game.Do("wait 1");
		Assert.Contains("play MainMenu: click 0", game.Do("tap play", "wait 0.2"));
		// 0.2 s after play the fade-out is under way, so alpha is still between 0 and 1.
		Assert.InRange(Game.Find("Dark").GetComponent<SpriteRenderer>().color.a, 0f, 1f);
		Assert.Contains("scene GameOne", game.Do("wait 1"));
	}

	[Theory]
	[InlineData("star", "open market://details?id=com.example.kidsdrum\n")]
	[InlineData("psv", "open market://search?q=pub:Sample+Studio\n")]
	[InlineData("baks", "open market://details?id=com.example.kidsdrum.pro\n")]
	public void StoreButtonsOpenTheirPagesWithTheClick(string button, string page)
	{
		Game game = new Game();
		game.Do("wait 1");
		// Removing carriage returns lets the exact comparison hold whatever line ending the output
		// uses.
		Assert.Equal("play MainMenu: click 0\n" + page, game.Do("tap " + button).Replace("\r", ""));
	}

	[Theory]
	[InlineData("tap exit")]
	[InlineData("key Escape")]
	public void ExitAndEscapeQuit(string command)
	{
		Game game = new Game();
		game.Do("wait 1");
		Assert.Contains("quit", game.Do(command));
		// Once the game has quit, Host.f_Command refuses further commands and returns false.
		Assert.False(Host.f_Command("wait 1"));
	}

	[Fact]
	public void TapOnEmptySpaceDoesNothing()
	{
		Game game = new Game();
		game.Do("wait 1");
		// Nothing sits at (0, -1.5), so the tap and the wait produce no output at all.
		Assert.Equal("", game.Do("tap 0 -1.5", "wait 1"));
	}

	[Fact]
	public void AdShowsOnlyAfter90SecondsFromTheTitleOrTheLastAd()
	{
		Game game = new Game();
		// 88 s plus the 1 s after play stays under 90 s, so no ad is shown.
		Assert.DoesNotContain("ad:", game.Do("wait 88", "tap play", "wait 1"));
		game = new Game();
		Assert.Contains("ad: full-screen banner", game.Do("wait 90", "tap play", "wait 1"));
		// Only 89 s have passed since the last ad; 2 s more pushes it past 90, so the next scene
		// change shows one.
		Assert.DoesNotContain("ad:", game.Do("tap next", "wait 1", "tap icon3", "wait 88"));
		Assert.Contains("ad: full-screen banner", game.Do("wait 2", "tap next", "wait 1"));
	}
}
