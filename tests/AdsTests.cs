/*
 * Drives a fresh run of the game through the Game helper's text commands and checks the paths that
 * go through ads: the settings banner and share message, rewarded store videos, the video that
 * unlocks a locked level, and the fuel video during play. Assertions read PlayerPrefs, Text labels
 * and whether objects are active in the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdsTests
{
	/// <summary>
	/// Uses activeInHierarchy, so an object under an inactive parent counts as off even if its own
	/// flag is set.
	/// </summary>
	static bool On(string name) { return Game.Obj(name).activeInHierarchy; }

	/// <summary>
	/// Reaches the store by waiting out the 8 s splash, pressing play and giving the store 3 s to
	/// open.
	/// </summary>
	static Game Store()
	{
		Game game = new Game();
		game.Do("wait 8", "click Main_Menu play", "wait 3");
		return game;
	}

	[Fact]
	public void SettingsShowTheBannerBackHidesItAndShareLogsTheLink()
	{
		Game game = new Game();
		game.Do("wait 8");
		Assert.Contains("AdMob banner shown", game.Do("click Main_Menu setting"));
		Assert.True(On("settingDialogue"));
		Assert.Contains("AdMob banner hidden", game.Do("click Main_Menu backToMenu"));
		Assert.Contains("Share: Airplane Flying simulator https://play.google.com/store/apps/details?id=com.example.flightgame", game.Do("click Main_Menu share"));
		game.NoErrors();
	}

	[Fact]
	public void StoreVideosAddCashThenLife()
	{
		Game game = Store();
		Assert.Equal(50000, PlayerPrefs.GetInt("p_Cash"));
		// Each video is requested, then shown. The cash video raises p_Cash from 50000 to 80000, a
		// gain of 30000, and all three cash_Menu labels show the new total.
		game.Do("click Store_Manager buy_Coins_From_View_add", "click adInitialize requestAdmobRewarded", "click adInitialize showAdmobRewarded");
		Assert.Equal(80000, PlayerPrefs.GetInt("p_Cash"));
		Assert.Equal(30000, PlayerPrefs.GetInt("health_Index"));
		for (int i = 1; i <= 3; i++) Assert.Equal("80000", Game.Get<Text>("cash_Menu" + i).text);

		// The life video adds 10000 to health_Index (30000 to 40000) and leaves cash at 80000.
		game.Do("click Store_Manager buy_life_From_View_add", "click adInitialize requestAdmobRewarded", "click adInitialize showAdmobRewarded");
		Assert.Equal(40000, PlayerPrefs.GetInt("health_Index"));
		Assert.Equal(80000, PlayerPrefs.GetInt("p_Cash"));
		game.NoErrors();
	}

	[Fact]
	public void LevelVideoUnlocksTheLockedNextLevel()
	{
		Game game = Store();
		// On a fresh run level 2 is locked, so its button opens video_panel instead of start.
		// Watching the video sets level_Unlocked to 2, and the same button then shows start.
		game.Do("click Store_Manager select_level_dialogue", "click Main_Menu level2_Button");
		Assert.True(On("video_panel"));
		Assert.False(On("start"));
		game.Do("click Main_Menu watch_video");
		Assert.Equal(2, PlayerPrefs.GetInt("level_Unlocked"));
		Assert.False(On("video_panel"));
		game.Do("click Main_Menu level2_Button");
		Assert.True(On("start"));
		Assert.False(On("start_disable"));
		game.NoErrors();
	}

	[Fact]
	public void FuelVideoClosesTheAlertAndRefillsTheGauge()
	{
		Game game = Game.InLevel();
		game.Do("slide Throttle 1", "wait 50");
		Assert.True(On("alert_fuel"));
		Assert.True(On("fuel3"));
		game.Do("click Game_Manager Bonus_fuel");
		Assert.False(On("alert_fuel"));
		// The gauge redraws at the next fuel tick: 2 + 11 / 2 = 7 left, less the tick's 1.
		game.Do("wait 5");
		for (int i = 1; i <= 11; i++) Assert.Equal(i == 7, On("fuel" + i));
		game.NoErrors();
	}
}
