using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void VibrateButtonTogglesVibBothWays () {
		PlayerPrefs.SetInt ("vib", 1);
		Run ("menu", "wait 6", "click setting", "click vibrateBtn");
		Assert.Equal (0, PlayerPrefs.GetInt ("vib"));
		Do ("click vibrateBtn");
		Assert.Equal (1, PlayerPrefs.GetInt ("vib"));
	}
}
