/*
 * Checks the intro by engine time: code and UIRoot stay hidden and st shown until between 5.4 and
 * 5.6 s, the letters stay put until 1.7 s and have shifted one unit left by 3.2 s, and w's x angle
 * swings up and back without settling.
 */
using UnityEngine;
using Xunit;

public class IntroTests : GameTest {
	[Fact]
	public void TurnonHidesTheMenuFor5Point5SecondsWhileTheIntroShows () {
		Run ("menu", "wait 5.4");
		Assert.Equal (new[] { false, false, true }, new[] { Shown ("code"), Shown ("UIRoot"), Shown ("st") });
		Do ("wait 0.2");
		Assert.Equal (new[] { true, true, false }, new[] { Shown ("code"), Shown ("UIRoot"), Shown ("st") });
	}

	[Fact]
	public void LettersMoveTogetherAfterTheDelayAndWRocksWithoutEnd () {
		string[] letters = { "a", "b", "c", "d", "e", "f", "g" };
		Run ("menu", "wait 1.7");
		for (int i = 0; i < letters.Length; i++)
			Assert.Equal (-1.5f + 0.5f * i, At ("st/" + letters[i]).x, 3);
		Do ("wait 1.5");
		for (int i = 0; i < letters.Length; i++)
			Assert.Equal (-2.5f + 0.5f * i, At ("st/" + letters[i]).x, 3);
		Run ("menu", "wait 2.2");
		Transform w = GameObject.Find ("st/w").transform;
		Assert.InRange (w.localEulerAngles.x, 1700f, 1800f);
		Do ("wait 2");
		Assert.InRange (w.localEulerAngles.x, 0f, 100f);
		Do ("wait 1");
		Assert.InRange (w.localEulerAngles.x, 500f, 1300f);
	}
}
