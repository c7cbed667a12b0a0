/*
 * Checks the sound switches and the debug label on the main menu. Played clips are read from the
 * SoundManager source's played list, and loops from isPlaying. The saved switches are read from
 * the BackgroundSound and SFX PlayerPrefs. Click reports on the one-shot object a share click
 * leaves, which is missing when effects are off.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundTests
{
	/// <summary>
	/// Builds a new game and waits 8 seconds to reach the main menu.
	/// </summary>
	static Game Menu()
	{
		Game game = new Game();
		game.Do("wait 8");
		return game;
	}

	static bool Playing(string name) { return Game.Get<AudioSource>(name).isPlaying; }

	/// <summary>What the player shows of the one-shot a menu click leaves.</summary>
	static string Click(Game game)
	{
		return game.Do("wait 2", "click Main_Menu share", "show One shot audio");
	}

	[Fact]
	public void ButtonSoundPlaysPositiveAndNegativeOnlyWithEffectsOn()
	{
		Game game = Menu();
		game.Do("click ButtonSound PlayPositiveSound", "click ButtonSound PlayNegativeSound");
		AudioSource source = Game.Get<AudioSource>("SoundManager");
		Assert.Equal(new[] { "positive", "negative" }, source.played.Select(c => c.name));
		// With effects off neither call is recorded, so the count stays at the two from before.
		game.Do("click Main_Menu MenuSound_click false", "click ButtonSound PlayPositiveSound", "click ButtonSound PlayNegativeSound");
		Assert.Equal(2, source.played.Count);
		game.NoErrors();
	}

	[Fact]
	public void DebugLabelAddsLinesStartsOverPast300AndHides()
	{
		Game game = Menu();
		Text label = Game.Get<Text>("DebugLabel");
		game.Do("click DebugLabel SetMessage hello there", "click DebugLabel SetMessage world");
		// Each message is appended after a newline, which gives the leading newline.
		Assert.Equal("\nhello there\nworld", label.text);
		// 12 chars for "\nhello there" plus 6 for "\nworld" plus 282 for a newline and 281 x's
		// makes exactly 300.
		game.Do("click DebugLabel SetMessage " + new string('x', 281));
		Assert.Equal(300, label.text.Length);
		// At exactly 300 the text still grows, and only a text already past 300 is cleared before
		// the next message.
		game.Do("click DebugLabel SetMessage a");
		Assert.EndsWith("x\na", label.text);
		game.Do("click DebugLabel SetMessage b");
		Assert.Equal("\nb", label.text);
		// With isHide set, new messages leave the text unchanged.
		Game.Get<DebugLabel>("DebugLabel").isHide = true;
		game.Do("click DebugLabel SetMessage c");
		Assert.Equal("\nb", label.text);
		game.NoErrors();
	}

	[Fact]
	public void MusicSwitchPausesAndResumesTheMenuMusic()
	{
		Game game = Menu();
		Assert.True(Playing("MenuMusic"));
		// Off pauses the music, swaps the icons and stores 0, and on resumes it and stores 1.
		game.Do("click Main_Menu MenuMusic_click false");
		Assert.False(Playing("MenuMusic"));
		Assert.True(Game.Obj("musicOff").activeSelf);
		Assert.False(Game.Obj("musicOn").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("BackgroundSound"));
		game.Do("click Main_Menu MenuMusic_click true");
		Assert.True(Playing("MenuMusic"));
		Assert.True(Game.Obj("musicOn").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BackgroundSound"));
		game.NoErrors();
	}

	[Fact]
	public void EffectsSwitchPausesFlightLoopsAndSilencesClicks()
	{
		Game game = Menu();
		Assert.Contains("audio buttonClickSound playing", Click(game));
		// Off stops both flight loops, stores 0 in SFX and suppresses the click one-shot, and on
		// restores all three.
		game.Do("click Main_Menu MenuSound_click false");
		Assert.False(Playing("PlaneSound") || Playing("FlySound"));
		Assert.Equal(0, PlayerPrefs.GetInt("SFX"));
		Assert.Contains("no object named One shot audio", Click(game));
		game.Do("click Main_Menu MenuSound_click true");
		Assert.True(Playing("PlaneSound") && Playing("FlySound"));
		Assert.Contains("audio buttonClickSound playing", Click(game));
		game.NoErrors();
	}
}
