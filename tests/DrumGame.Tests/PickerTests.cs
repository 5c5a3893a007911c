/*
 * Opens the picker with next from GameOne and checks that a tap is taken only after a 1 s wait. A
 * taken tap marks the icon clicked and reloads GameOne with that icon's clips and sprite.
 */
using Xunit;

public class PickerTests
{
	[Theory]
	[InlineData("icon3", "frog 4", "icons 3")]
	[InlineData("icon24", "orch1 4", "icons 24")]
	public void PickOpensFreePlayWithThatSet(string pick, string clip, string sprite)
	{
		Game game = new Game();
		game.ToGameOne();
		game.Do("tap next", "wait 1");
		// xUnit's Subset requires every AudioSource on icon9 to also be in the shared
		// C_Animal_Icon.audio1 set.
		Assert.Subset(new System.Collections.Generic.HashSet<UnityEngine.AudioSource>(C_Animal_Icon.audio1),
			new System.Collections.Generic.HashSet<UnityEngine.AudioSource>(Game.Find("icon9").GetComponent<C_Animal_Icon>().audio));
		game.Do("tap " + pick);
		Assert.True(Game.Bool(pick, "click"));
		Assert.Contains("scene GameOne", game.Do("wait 0.5"));
		Assert.Equal(clip, Game.Clip("bar5"));
		Assert.Equal(sprite, Game.Sprite("icon"));
	}

	[Fact]
	public void TapWhileThePanelsSlideIsNotTaken()
	{
		Game game = new Game();
		game.ToGameOne();
		// The tap follows next with no wait, so it falls while the panels are still moving.
		game.Do("tap next", "tap icon3");
		Assert.False(Game.Bool("icon3", "click"));
		// Since the tap was dropped, no scene load appears in the following second.
		Assert.DoesNotContain("scene", game.Do("wait 1"));
	}
}
