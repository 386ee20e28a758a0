/*
 * Checks the play scene: a click on playBtn reveals the hidden play1Btn, and an entering collider
 * reveals part/part1 only when tagged Player.
 */
using Xunit;

public class PlayTests : GameTest {
	[Fact]
	public void PlayBtnShowsPlay1BtnWhoseOwnClickChangesNothing () {
		Run ("play", "wait 0.1");
		Assert.False (Shown ("play1Btn"));
		Do ("click playBtn", "click play1Btn");
		Assert.Equal (new[] { true, true }, new[] { Shown ("playBtn"), Shown ("play1Btn") });
	}

	[Fact]
	public void OnlyAPlayerEnteringShowsPart1 () {
		Run ("play", "wait 0.1", "enter part Enemy");
		Assert.False (Shown ("part/part1"));
		Do ("enter part Player");
		Assert.True (Shown ("part/part1"));
	}
}
