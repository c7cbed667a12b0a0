/*
 * Drives the menu through scripted waits, clicks, touches and key presses passed to Game.Do, then
 * checks which objects are active, what UI texts show and what PlayerPrefs hold. Each test builds
 * a new Game and ends with NoErrors. The store test depends on its step order, since each purchase
 * lowers the cash that later purchases are checked against.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Returns the text of the Text component that Game.Get finds under the given name.
	/// </summary>
	static string Text(string name) { return Game.Get<Text>(name).text; }

	[Fact]
	public void StoreBrowsesBuysWithEnoughCashOnlyAndTheBoughtPlaneFlies()
	{
		Game game = new Game();
		// One Next_player click moves the store to the second plane, priced 40000, with no level
		// selection offered yet.
		game.Do("wait 8", "click Main_Menu play", "wait 3", "click Store_Manager Next_player");
		Assert.True(Game.Obj("StorePlane1").activeSelf);
		Assert.False(Game.Obj("StorePlane0").activeSelf);
		Assert.Equal("40000", Text("plane_Price"));
		Assert.Equal("60 %", Text("Accessories_percent1"));
		Assert.False(Game.Obj("select_to_level").activeSelf);

		// Buying pays the 40000 price, leaving 10000 in both p_Cash and the menu label, and swaps
		// the price panel for level selection.
		game.Do("click Store_Manager buy_plane", "wait 0.1");
		Assert.Equal(10000, PlayerPrefs.GetInt("p_Cash"));
		Assert.Equal("10000", Text("cash_Menu1"));
		Assert.True(Game.Obj("select_to_level").activeSelf);
		Assert.False(Game.Obj("price_container").activeSelf);

		// The next plane can't be paid from the remaining 10000, so the alert appears and p_Cash
		// is left unchanged.
		game.Do("click Store_Manager Next_player", "click Store_Manager buy_plane");
		Assert.True(Game.Obj("alert_cash").activeSelf);
		Assert.Equal("Not Enough Cash !", Text("cash_not_enough"));
		Assert.Equal(10000, PlayerPrefs.GetInt("p_Cash"));
		// The alert is expected to hide itself within 0.6 seconds.
		game.Do("wait 0.6");
		Assert.False(Game.Obj("alert_cash").activeSelf);

		// Goes back to the bought plane and opens level selection, where level 1 costs 10000.
		game.Do("click Store_Manager Previous_player", "click Store_Manager select_level_dialogue", "wait 3");
		Assert.True(Game.Obj("levelsDialogue").activeSelf);
		Assert.StartsWith("Take off", Text("mission1"));
		Assert.Equal("Level Price : 10000", Text("missions_Text"));
		game.Do("click Main_Menu load_level", "wait 3");
		// The level activates the plane bought in the store, not the first one, and enables its
		// controller.
		Assert.True(Game.Obj("Plane1").activeSelf);
		Assert.False(Game.Obj("Plane0").activeSelf);
		Assert.True(Game.Get<HeliController>("Plane1").enabled);
		game.NoErrors();
	}

	[Fact]
	public void SwipingDownTurnsTheCameraDownAndATapDoesNothing()
	{
		Game game = new Game();
		// A touch that begins and ends at the same point is a tap and must not start any camera
		// animation.
		game.Do("wait 8", "touch Began 500 400", "touch Ended 500 400");
		Animation camera = Game.Get<Animation>("MainCamera");
		Assert.False(camera.isPlaying);
		// In Unity's bottom-up screen coordinates, y falling from 400 to 200 is a downward swipe.
		game.Do("touch Began 500 400", "touch Moved 510 200", "touch Ended 510 200");
		Assert.True(camera.IsPlaying("camera_rot_down"));
		game.NoErrors();
	}

	[Fact]
	public void LockedLevelsCannotStartAndTheBackKeyAsksToQuit()
	{
		Game game = new Game();
		// Level 3 is locked, so the disabled start button is shown and no video panel opens,
		// unlike level 2.
		game.Do("wait 8", "click Main_Menu play", "wait 3", "click Store_Manager select_level_dialogue", "click Main_Menu level3_Button");
		Assert.False(Game.Obj("start").activeSelf);
		Assert.True(Game.Obj("start_disable").activeSelf);
		Assert.False(Game.Obj("video_panel").activeSelf);
		game.Do("click Main_Menu level2_Button");
		Assert.True(Game.Obj("video_panel").activeSelf);

		game = new Game();
		// Escape on the menu hides the menu and shows the quit dialogue after about a second.
		game.Do("wait 8", "key Escape", "wait 1.1");
		Assert.True(Game.Obj("quitDialogue").activeSelf);
		Assert.False(Game.Obj("menu").activeSelf);
		// Confirming is detected through the Application.Quit entry in the text that Do returns.
		Assert.Contains("Application.Quit", game.Do("click Main_Menu yesButton"));
		game.Do("wait 1", "click Main_Menu noButton", "wait 1.1");
		Assert.True(Game.Obj("menu").activeSelf);
		Assert.False(Game.Obj("quitDialogue").activeSelf);
		game.NoErrors();
	}
}
