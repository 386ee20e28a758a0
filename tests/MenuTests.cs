/*
 * Drives the menu scene through clicks and checks what its scripts leave behind: button and panel
 * positions, which panels, locks and stars are active, UITexture and AudioSource enabled flags,
 * AudioListener.volume, saved keys and printed lines. Each test waits at least 6 s first, because
 * GameObject.Find sees neither code nor UIRoot while the intro keeps them hidden, up to about 5.5
 * s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	/// <summary>
	/// Throws when the path is hidden or has no UITexture, so it is used only on the switch
	/// children.
	/// </summary>
	static bool On (string path) {
		return GameObject.Find (path).GetComponent<UITexture> ().enabled;
	}

	static bool[] Textures () {
		return new[] { On ("soundBtn/on"), On ("soundBtn/off"), On ("musicBtn/on"), On ("musicBtn/off") };
	}

	static bool Music () {
		return GameObject.Find ("bgsnd").GetComponent<AudioSource> ().enabled;
	}

	/// <summary>
	/// Both keys saved as 1 should leave music on and volume 1, and both saved as 0 should leave
	/// music off and volume 0, overriding the 0.5 set before the run.
	/// </summary>
	[Theory]
	[InlineData (1, true, 1f)]
	[InlineData (0, false, 0f)]
	public void StartSlidesTheButtonsInAndAppliesTheSavedAudio (int saved, bool music, float volume) {
		Save ("music=" + saved, "snd=" + saved);
		AudioListener.volume = 0.5f;
		Run ("menu", "wait 8");
		foreach (string button in new[] { "startgame", "setting", "help", "moregames" })
			Assert.Equal (0.85f, At (button).x, 3);
		Assert.Equal (new object[] { music, volume }, new object[] { Music (), AudioListener.volume });
		Do ("click help", "wait 1");
		Assert.Equal (-0.4f, At ("helpPnl/back").y, 3);
		Assert.Equal (-0.4f, At ("helpPnl/moregames").y, 3);
	}

	[Fact]
	public void LevelPanelUnlocksUpToTheSavedLevelAndShowsEachLevelsStars () {
		Save ("level=2", "l1star=3", "l2star=1", "l3star=2", "l5star=4");
		Run ("menu", "wait 6", "click startgame");
		Assert.True (Shown ("lvlPnl"));
		// One digit per level 1 to 9, 1 where its lock is active: with level 2 saved, only levels
		// 1 and 2 are open.
		Assert.Equal ("001111111", string.Concat (Enumerable.Range (1, 9).Select (n => Shown (n + "/lock") ? "1" : "0")));
		// l5star=4 and level 4's missing key both give ---.
		string[] fills = Enumerable.Range (1, 5).Select (n => string.Concat (Enumerable.Range (1, 3).Select (s => Shown (n + "/star" + s + "/inner") ? "*" : "-"))).ToArray ();
		Assert.Equal (new[] { "***", "*--", "**-", "---", "---" }, fills);
	}

	[Fact]
	public void UnlockedLevelIsChosenAndLoadsTheLoadingPageWhileALockedOneDoesNothing () {
		Save ("level=2");
		// levelClicked is static and outlives a scene load, so it is reset first.
		menu.levelClicked = 0;
		Run ("menu", "wait 6", "click startgame");
		// loadingPage is not registered, so LoadLevel only prints its not-in-build line, which is
		// what the click on level 2 shows.
		Assert.Equal ("", Output ("click 3"));
		Assert.Equal (0, menu.levelClicked);
		Assert.Contains ("'loadingPage'", Output ("click 2"));
		Assert.Equal (2, menu.levelClicked);
	}

	[Fact]
	public void BackClosesEveryPanelAndReplaysTheSlideFromOffScreen () {
		Run ("menu", "wait 8", "click startgame", "click setting", "click help");
		Assert.True (Shown ("helpPnl"));
		Do ("click helpPnl/back");
		Assert.Equal (new[] { false, false, false }, new[] { Shown ("lvlPnl"), Shown ("settingPnl"), Shown ("helpPnl") });
		Assert.Equal (-2.808f, At ("startgame").x, 3);
		Do ("wait 2");
		Assert.Equal (0.85f, At ("startgame").x, 3);
	}

	[Fact]
	public void SoundAndMusicTogglesSwitchTheirKeyTexturesAndAudioBothWays () {
		Save ("snd=1", "music=0");
		Run ("menu", "wait 6", "click setting");
		Assert.Equal (new[] { true, false, false, true }, Textures ());
		Do ("click soundBtn", "click musicBtn");
		Assert.Equal (new[] { false, true, true, false }, Textures ());
		Assert.Equal (new object[] { 0, 1, 0f, true }, new object[] { PlayerPrefs.GetInt ("snd"), PlayerPrefs.GetInt ("music"), AudioListener.volume, Music () });
		Do ("click soundBtn", "click musicBtn");
		Assert.Equal (new[] { true, false, false, true }, Textures ());
		Assert.Equal (new object[] { 1, 0, 1f, false }, new object[] { PlayerPrefs.GetInt ("snd"), PlayerPrefs.GetInt ("music"), AudioListener.volume, Music () });
	}

	[Fact]
	public void VibrateButtonTogglesVibBothWays () {
		Save ("vib=1");
		Run ("menu", "wait 6", "click setting", "click vibrateBtn");
		Assert.Equal (0, PlayerPrefs.GetInt ("vib"));
		Do ("click vibrateBtn");
		Assert.Equal (1, PlayerPrefs.GetInt ("vib"));
	}

	[Fact]
	public void MoreGamesOpensTheStoreFromTheMenuAndEachPanel () {
		Run ("menu", "wait 6", "click startgame", "click setting", "click help");
		foreach (string button in new[] { "moregames", "lvlPnl/moregames", "settingPnl/moregames", "helpPnl/moregames" })
			Assert.Equal ("OpenURL market://search?q=pub:LanroRex\n", Output ("click " + button));
	}
}
