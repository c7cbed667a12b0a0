/*
 * Plays levels through the Game helper's commands (throttle slider, joystick drags, clicks,
 * trigger enter, exit and stay, hits, moves and waits) and checks the objects, PlayerPrefs values
 * and script statics the game changes in answer. Each test begins with a new Game, which restores
 * the scripts' static fields, so no test sees another's state. Some tests build a second or third
 * Game midway to reach another level, and most finish by asserting that the engine logged no
 * errors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Looked up by name on every access, so after a restart it reads the Plane0 of the newly
	/// loaded scene.
	/// </summary>
	static Transform Plane { get { return Game.Obj("Plane0").transform; } }

	[Fact]
	public void ThrottleBoostGearCameraAndPause()
	{
		Game game = Game.InLevel();
		// At full throttle, 5 s of play must carry the plane more than 10 units along z and make
		// the speed label leave "000".
		game.Do("slide Throttle 1", "wait 5");
		float z = Plane.position.z;
		Assert.True(z > 10);
		Assert.NotEqual("000", Game.Get<Text>("speedText").text);

		game.Do("click Plane0 boostButton");
		Assert.True(Game.Obj("xxBtn").activeSelf);
		Assert.False(Game.Obj("x1Btn").activeSelf);

		game.Do("click plane_activator landing_DownGear");
		Assert.False(Game.Obj("landingGearPressed").activeSelf);
		Assert.True(Game.Obj("landingGearUnpressed").activeSelf);

		game.Do("click plane_activator switch_camera");
		Assert.True(Game.Get<Camera>("ChaseCamera0").enabled);
		Assert.False(Game.Get<Camera>("MainCamera").enabled);

		// While paused, one second of waiting must leave z exactly unchanged. After resume, one
		// second must move it forward again.
		game.Do("click Game_Manager onPauseClick");
		z = Plane.position.z;
		game.Do("wait 1");
		Assert.True(Game.Obj("pauseDialogue").activeSelf);
		Assert.Equal(z, Plane.position.z);
		game.Do("click Game_Manager onResumeClick", "wait 1");
		Assert.False(Game.Obj("pauseDialogue").activeSelf);
		Assert.True(Plane.position.z > z);

		// Escape toggles the pause: the first press opens the dialogue with timeScale at 0, and
		// the second closes it.
		game.Do("key Escape");
		Assert.True(Game.Obj("pauseDialogue").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		game.Do("key Escape");
		Assert.False(Game.Obj("pauseDialogue").activeSelf);
		game.NoErrors();
	}

	[Fact]
	public void JoystickTurnsAndPitchesThePlaneAndStopsWhenReleased()
	{
		Game game = Game.InLevel();
		// Dragging the handle to (250, 150) must turn the plane between 5 and 90 degrees of yaw
		// and push the handle's x to 1, to three decimals.
		game.Do("slide Throttle 1", "wait 5", "drag JoystickHandle 250 150", "wait 3");
		float yaw = Plane.eulerAngles.y;
		Assert.InRange(yaw, 5f, 90f);
		Assert.Equal(1f, Aircraft_Handle.position.x, 3);

		// After release and 8 s, the handle is back at zero and yaw moves at most 0.1 degree over
		// the next second, so the turn has stopped.
		game.Do("release JoystickHandle", "wait 8");
		Assert.Equal(Vector2.zero, Aircraft_Handle.position);
		yaw = Plane.eulerAngles.y;
		game.Do("wait 1");
		Assert.InRange(Plane.eulerAngles.y - yaw, 0f, 0.1f);

		// eulerAngles wraps into 0–360, so 300–359 is a pitch of -60 to -1 degrees. The drag to
		// (150, 200) must give the opposite sign, 0.5 to 60.
		game.Do("drag JoystickHandle 150 100", "wait 3");
		float climb = Plane.eulerAngles.x;
		Assert.InRange(climb, 300f, 359f);
		game.Do("drag JoystickHandle 150 200", "wait 3");
		Assert.InRange(Plane.eulerAngles.x, 0.5f, 60f);
		game.NoErrors();
	}

	[Fact]
	public void CheckpointsAreCollectedAndTwoGiveTwoStarsOnLanding()
	{
		Game game = Game.InLevel();
		int cash = PlayerPrefs.GetInt("p_Cash");
		// The plane is placed at (0, 20, 150) before entering Checkpoint1. The particle must spawn
		// within 1 unit of it, and Checkpoint2 must appear.
		game.Do("move Plane0 0 20 150", "enter Plane0 Checkpoint1");
		GameObject particle = Game.Obj("CheckpointParticle(Clone)");
		Assert.InRange(Vector3.Distance(Plane.position, particle.transform.position), 0f, 1f);
		Assert.True(Game.Obj("Checkpoint2").activeSelf);
		Assert.Equal(Color.green, Game.Get<SpriteRenderer>("Checkpoint1").material.color);
		Assert.Contains("collectSound", Game.OneShots());
		// 0.3 s later Checkpoint1 no longer exists, so Game.Obj finds nothing.
		game.Do("wait 0.3");
		Assert.Null(Game.Obj("Checkpoint1"));

		// Two collected checkpoints earn stars 1 and 2 but not 3 and a cashEarned of 3000. That
		// sum is added to the cash read before the flight, and level 2 is unlocked.
		game.Do("enter Plane0 Checkpoint2", "move Plane0 0 2 600", "stay Plane0 landstay", "wait 4");
		Assert.Equal(2, Game_Manager.sprite_obj_count);
		Assert.True(Game.Obj("completeDialogue").activeSelf);
		Assert.Equal(new[] { true, true, false }, new[] { "star1", "star2", "star3" }.Select(s => Game.Obj(s).activeSelf));
		Assert.Equal("3000", Game.Get<Text>("cashEarned").text);
		Assert.Equal(cash + 3000, PlayerPrefs.GetInt("p_Cash"));
		Assert.Equal(2, PlayerPrefs.GetInt("level_Unlocked"));
		game.NoErrors();
	}

	[Fact]
	public void CrashIntoGroundOrWaterFailsTheMission()
	{
		Game game = Game.InLevel();
		// A hit on Environment fails the mission within 2.1 s and shows the wrong-landing message
		// and an explosion clone.
		game.Do("hit Plane0 Environment", "wait 2.1");
		Assert.True(Game_Manager.isFailed);
		Assert.True(Game.Obj("failedDialogue").activeSelf);
		Assert.True(Game.Obj("Wrong_Landing").activeSelf);
		Assert.NotNull(Game.Obj("explosionPrefab(Clone)"));
		// The speedometer's displayV must equal the rigidbody's speed times 36, to two decimals.
		Assert.Equal(Game.Get<Rigidbody>("Plane0").velocity.magnitude * 36f, Game.Get<speedometer>("Plane0").displayV, 2);

		// After a restart, the plane placed at x 1500 and 10 units up must have rayCast report
		// water, and a hit on Water then fails with a water impact.
		game.Do("click Game_Manager onRestartClick", "wait 2", "move Plane0 1500 10 0", "wait 1");
		Assert.True(rayCast.isWater);
		game.Do("hit Plane0 Water", "wait 2.1");
		Assert.True(collisionDetect.isWaterDetected);
		Assert.True(Game.Obj("failedDialogue").activeSelf);
		Assert.NotNull(Game.Obj("waterImpact(Clone)"));

		// The third run at x 3500, 2 units up, fails within 30 s by another path: failedDialogue
		// shows but Wrong_Landing stays off.
		game.Do("click Game_Manager onRestartClick", "wait 3", "move Plane0 3500 2 0", "wait 30");
		Assert.True(Game.Obj("failedDialogue").activeSelf);
		Assert.False(Game.Obj("Wrong_Landing").activeSelf);
		game.NoErrors();
	}

	[Fact]
	public void LowFuelRaisesTheAlertAndHoldsThePlane()
	{
		Game game = Game.InLevel();
		// At throttle 0.3 the fuel alert is still off after 46 s but on by 50 s. While it shows,
		// the plane's z stays fixed.
		game.Do("slide Throttle 0.3", "wait 46");
		Assert.False(Game.Obj("alert_fuel").activeSelf);
		game.Do("wait 4");
		Assert.True(Game.Obj("alert_fuel").activeSelf);
		Assert.Contains("audio fuel_audio_clip playing\n", game.Do("show fuel_audio"));
		float z = Plane.position.z;
		game.Do("wait 1");
		Assert.Equal(z, Plane.position.z);

		// Closing the bonus offer hides the alert within 2.1 s, shows the fuel counter and lets
		// the plane move again.
		game.Do("click Game_Manager close_fuel_bonus", "wait 2.1");
		Assert.False(Game.Obj("alert_fuel").activeSelf);
		Assert.True(Game.Obj("fuel_Counter_bg").activeSelf);
		Assert.True(Plane.position.z > z);
		// Escape hides the fuel counter behind the pause dialogue. After unpausing, 16 s of play
		// end with FallCamera0 as the enabled camera.
		game.Do("wait 2", "key Escape");
		Assert.False(Game.Obj("fuel_Counter_bg").activeSelf);
		Assert.True(Game.Obj("pauseDialogue").activeSelf);
		game.Do("key Escape", "wait 16");
		Assert.False(Game.Obj("pauseDialogue").activeSelf);
		Assert.True(Game.Get<Camera>("FallCamera0").enabled);
		game.NoErrors();
	}

	[Fact]
	public void ContinueRestartAndMenuGoBackThroughTheLoadingBar()
	{
		Game game = Game.InLevel();
		// Restart shows the loading bar, and "[scene] Level1" is printed within a second.
		game.Do("click Game_Manager onRestartClick");
		Assert.True(Game.Obj("loading").activeSelf);
		Assert.Contains("[scene] Level1", game.Do("wait 1"));

		game.Do("click Game_Manager onMenuClick");
		Assert.Contains("[scene] Menu", game.Do("wait 1"));
		Assert.True(Game.Obj("menu").activeSelf);

		// A new run is built so that Continue is pressed from a level. It returns to the Menu
		// scene but opens the store, not the menu, with container_Slider shown.
		game = Game.InLevel();
		game.Do("click Game_Manager Continue");
		Assert.Contains("[scene] Menu", game.Do("wait 2"));
		Assert.True(Game.Obj("store_obj").activeSelf);
		Assert.False(Game.Obj("menu").activeSelf);
		Assert.True(Game.Obj("container_Slider").activeSelf);
		game.NoErrors();
	}

	[Fact]
	public void TutorialHandShowsOnTheFirstThreeLevelStartsOnly()
	{
		Game game = Game.InLevel();
		// One Game restarts the level four times. The hand shows on starts 1 to 3 only, and the
		// TOTURIAL count stops at 3 rather than reaching 4.
		for (int start = 1; start <= 4; start++)
		{
			game.Do("wait 2");
			Assert.Equal(start <= 3, Game.Obj("hand").activeSelf);
			game.Do("click Game_Manager onRestartClick", "wait 1");
		}
		Assert.Equal(3, PlayerPrefs.GetInt("TOTURIAL"));
	}

	[Fact]
	public void BackToTitleOpensTheMenu()
	{
		Game game = new Game();
		// Enabling slider 8 from the title and waiting 8 s loads the Tutorial scene. BackToTitle
		// loads Menu at once, within the same command.
		Assert.Contains("[scene] Tutorial", game.Do("wait 8", "click SliderMgr enableSlider 8", "wait 8"));
		Assert.Contains("[scene] Menu", game.Do("click Tutorial BackToTitle"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void StartingALevelWithoutEnoughCashShowsTheAlert()
	{
		Game game = new Game();
		game.Do("wait 8");
		// With health_Index set to 5000 before load_level, ad_life_dialogue opens instead of a
		// level.
		PlayerPrefs.SetInt("health_Index", 5000);
		game.Do("click Main_Menu load_level");
		Assert.True(Game.Obj("ad_life_dialogue").activeSelf);

		// Loading scene index 2 directly skips the menu's button. After 3 s the Alert is up, play
		// has not started and the gameplay controls are hidden.
		Engine.Load(2);
		game.Do("wait 3");
		Assert.True(Game.Obj("Alert").activeSelf);
		Assert.False(Game_Manager.instance.isPlaying);
		Assert.False(Game.Obj("gamePlay").activeSelf);
	}

	[Fact]
	public void LeavingTheRouteOrTheAreaAndRunningOutOfTimeFail()
	{
		Game game = Game.InLevel();
		// Entering box_Trig raises the route alert, and leaving it clears the alert.
		game.Do("enter Plane0 box_Trig");
		Assert.True(Game.Obj("alert_for_route").activeSelf);
		game.Do("exit Plane0 box_Trig");
		Assert.False(Game.Obj("alert_for_route").activeSelf);

		// At x 4000, 2.5 s outside the area is enough to show the countdown text.
		game.Do("move Plane0 4000 2 0", "wait 2.5");
		Assert.Equal("Mission Will Be Failed In Few Seconds ", Game.Get<Text>("counter_val").text);
		// After a second back inside, the plane leaves again. The mission is not failed 4.5 s into
		// this second stay but is failed by 5.5 s.
		game.Do("move Plane0 0 2 0", "wait 1", "move Plane0 4000 2 0", "wait 0.5");
		Assert.True(Game.Get<Text>("counter_val").enabled);
		game.Do("wait 4");
		Assert.False(Game_Manager.isFailed);
		game.Do("wait 1");
		Assert.True(Game_Manager.isFailed);

		// On level 4 (InLevel already waited 4 s after loading), the mission is not failed after
		// 57 more seconds but is failed by 59, through the time-over flag and text.
		game = Game.InLevel(4);
		game.Do("wait 57");
		Assert.False(Game_Manager.isFailed);
		game.Do("wait 2");
		Assert.True(plane_activator.is_missionTimeOver);
		Assert.True(Game.Obj("time_end_text").activeSelf);
		Assert.True(Game_Manager.isFailed);
	}

	[Fact]
	public void BirdStrikeReturnsControlAfterTheSlowMotion()
	{
		// On level 3, after 3 s the seagull is shown with time at half speed and the gameplay
		// controls hidden.
		Game game = Game.InLevel(3);
		game.Do("wait 3");
		Assert.True(Game.Obj("segull").activeSelf);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(Game.Obj("gamePlay").activeSelf);
		// Once the seagull enters the hit zone, 1.1 s restores full speed, controls and a smoke
		// trail. Half a second later the main camera is on again and the seagull is gone.
		game.Do("enter BirdHitZone Segull", "wait 1.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Game.Obj("gamePlay").activeSelf);
		Assert.True(Game.Obj("SmokeTrail").activeSelf);
		game.Do("wait 0.5");
		Assert.True(Game.Get<Camera>("MainCamera").enabled);
		Assert.Null(Game.Obj("segull"));
		game.NoErrors();
	}

	[Fact]
	public void RingsFallingBuildingsAndSnowAnswerThePlane()
	{
		// Level 2 checks the ring: leaving Ring hides its panel, and entering the miss zone shows
		// the missed dialogue.
		Game game = Game.InLevel(2);
		game.Do("exit Plane0 Ring");
		Assert.False(Game.Obj("RingMissionPanel").activeSelf);
		game.Do("enter Plane0 RingMissZone");
		Assert.True(Game.Obj("RingMissedDialogue").activeSelf);

		game = Game.InLevel(5);
		// On level 5, leaving triggers 1 and 3 must enable the Animators of Building2 and
		// Building3 but not Building4.
		game.Do("exit Plane0 BuildingTrigger1", "exit Plane0 BuildingTrigger3");
		Assert.True(Game.Get<Animator>("Building2").enabled);
		Assert.True(Game.Get<Animator>("Building3").enabled);
		Assert.False(Game.Get<Animator>("Building4").enabled);

		// On level 6, snow is off until the plane enters SnowZone.
		game = Game.InLevel(6);
		Assert.False(Game.Obj("Snow").activeSelf);
		game.Do("enter Plane0 SnowZone");
		Assert.True(Game.Obj("Snow").activeSelf);
		game.NoErrors();
	}
}
