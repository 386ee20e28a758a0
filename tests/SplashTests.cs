/*
 * With an empty save, splash sets level, snd, music and vib to 1 and loads the menu between 0.5
 * and 1.1 s; keys already saved keep their values, and the missing ones then read 0.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest {
	[Fact]
	public void FirstRunSeedsTheSaveThenLoadsTheMenuAfterSplashTime () {
		Run ("splash", "wait 0.5");
		Assert.Equal (new[] { 1, 1, 1, 1 }, new[] { PlayerPrefs.GetInt ("level"), PlayerPrefs.GetInt ("snd"), PlayerPrefs.GetInt ("music"), PlayerPrefs.GetInt ("vib") });
		Assert.Equal ("splash", Application.loadedLevelName);
		Do ("wait 0.6");
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void LaterRunKeepsTheStoredValues () {
		PlayerPrefs.SetInt ("level", 4);
		PlayerPrefs.SetInt ("snd", 0);
		Run ("splash", "wait 0.1");
		Assert.Equal (new[] { 4, 0, 0, 0 }, new[] { PlayerPrefs.GetInt ("level"), PlayerPrefs.GetInt ("snd"), PlayerPrefs.GetInt ("music"), PlayerPrefs.GetInt ("vib") });
	}
}
