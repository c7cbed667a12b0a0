/*
 * Follows a new game from splash to menu, store and level 1. It checks the loading bar while scene
 * index 1 is loaded, then scene 2, the gameplay panel and the cash it shows.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashLeadsToMenuAndPlayStartsLevel1ThroughTheLoadingBar()
	{
		Game game = new Game();
		Assert.Contains("[scene] Menu", game.Do("wait 8"));
		Assert.True(Game.Obj("menu").activeInHierarchy);
		game.Do("click Main_Menu play", "wait 3");
		Assert.True(Game.Obj("store_obj").activeInHierarchy);
		game.Do("click Store_Manager select_level_dialogue", "click Main_Menu load_level", "wait 2");
		Assert.True(Game.Obj("LoadingSlider").activeInHierarchy);
		// Two seconds into loading the slider stays in 0 to 0.9, with level 1 not yet loaded.
		Assert.InRange(Game.Get<UnityEngine.UI.Slider>("LoadingSlider").value, 0f, 0.9f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("[scene] Level1", game.Do("wait 1"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Null(GameObject.Find("LoadingSlider"));
		game.Do("wait 1");
		Assert.True(Game.Obj("gamePlay").activeInHierarchy);
		Assert.Equal("CASH: 20000", Game.Get<UnityEngine.UI.Text>("life_Health").text);
		game.NoErrors();
	}
}
