// The game's scenes, built in code as the editor's scene files would hold them: 0 Splash, 1 Menu,
// 2 to 7 Level1 to Level6, 8 Tutorial. Objects that the scripts link are made and linked here; any
// object field still unset is given a fresh object named after the field (Fill).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register hands each builder to Engine.RegisterScene under its index. Each builder creates all of
/// its scene's objects from nothing and links them to one another.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Number of planes built per level and of store planes. Menu's prices_Val holds one price for
	/// each.
	/// </summary>
	public const int Planes = 7;

	public static void Register()
	{
		Engine.RegisterScene(0, "Splash", Splash);
		Engine.RegisterScene(1, "Menu", Menu);
		for (int i = 2; i <= 7; i++)
		{
			// The loop variable is copied because a for loop shares one variable across
			// iterations. Lambdas capturing i itself would all see 8 after the loop. Names shift
			// by one: scene 2 is "Level1" and scene 7 is "Level6", while Level receives the scene
			// index.
			int index = i;
			Engine.RegisterScene(index, "Level" + (index - 1), () => Level(index));
		}
		Engine.RegisterScene(8, "Tutorial", Tutorial);
	}

	/// <summary>
	/// Parenting with worldPositionStays false keeps the new object's local values, and a null
	/// parent leaves it at the root. The tag is set only when one is given.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, bool active = true, string tag = null)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.SetActive(active);
		if (tag != null) go.tag = tag;
		return go;
	}

	static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Numbering starts at 1, so Objs("star", 3, ...) makes star1, star2 and star3.
	/// </summary>
	static GameObject[] Objs(string name, int count, Transform parent, bool active = true)
	{
		return Enumerable.Range(1, count).Select(i => Obj(name + i, parent, active)).ToArray();
	}

	static T[] Comps<T>(string name, int count, Transform parent) where T : Component, new()
	{
		return Objs(name, count, parent).Select(g => g.AddComponent<T>()).ToArray();
	}

	/// <summary>
	/// Each box gets a new object of its own, so callers attach the reacting scripts to the
	/// returned collider's gameObject.
	/// </summary>
	static BoxCollider Box(string name, Vector3 position, Vector3 size, bool trigger, Transform parent = null, string tag = null)
	{
		GameObject go = Obj(name, parent, true, tag);
		go.transform.position = position;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// Each source gets a clip named after it plus "_clip", so Show prints for example "audio
	/// MenuMusic_clip".
	/// </summary>
	static AudioSource Source(string name, Transform parent, bool loop)
	{
		AudioSource source = Add<AudioSource>(name, parent);
		source.clip = new AudioClip(name + "_clip", 5f);
		source.loop = loop;
		return source;
	}

	/// <summary>
	/// Called right after Fill, which makes its objects active, so panels and alerts start hidden.
	/// </summary>
	static void Off(params GameObject[] objects)
	{
		foreach (GameObject go in objects) go.SetActive(false);
	}

	/// <summary>Gives every unset field that the inspector shows a fresh object named after the field.</summary>
	static T Fill<T>(T script, Transform parent = null) where T : MonoBehaviour
	{
		// Filled objects go under the script's own object unless a parent is given, as for the
		// first plane's controller, whose placeholders go on the canvas.
		parent = parent ?? script.transform;
		// Walks from the script's type up to, but not including, MonoBehaviour. DeclaredOnly makes
		// each class give only its own fields, so no field is visited twice.
		for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				Type type = f.FieldType;
				// Skips private fields without SerializeField and any field already holding a
				// value, so assignments made before Fill win. Value-type fields never read as
				// null, so they are never touched.
				if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)) || f.GetValue(script) != null) continue;
				object value = null;
				// GameObject and Transform are tested before the general Component case, so a
				// Transform field gets the new object's own transform. Strings get the field's
				// name, arrays come out empty, and any other type stays null.
				if (type == typeof(GameObject)) value = Obj(f.Name, parent);
				else if (type == typeof(Transform)) value = Obj(f.Name, parent).transform;
				else if (typeof(Component).IsAssignableFrom(type)) value = Obj(f.Name, parent).AddComponent(type);
				else if (type == typeof(AudioClip)) value = new AudioClip(f.Name);
				else if (type == typeof(Texture2D)) value = new Texture2D { name = f.Name };
				else if (type == typeof(string)) value = f.Name;
				else if (type.IsArray) value = Array.CreateInstance(type.GetElementType(), 0);
				if (value != null) f.SetValue(script, value);
			}
		return script;
	}

	static void Splash()
	{
		GameObject splash = Obj("splash_scene");
		splash.AddComponent<Slider>();
		// Only this SplashManager has splash_scene set; the one Common puts on each playing
		// scene's LoadingSlider is disabled instead.
		splash.AddComponent<SplashManager>().splash_scene = true;
	}

	/// <summary>What every playing scene holds: the loading bar and its manager, the sounds and the ads.</summary>
	static void Common(Transform camera, AudioSource[] music, AudioSource[] plane, AudioSource[] fly)
	{
		// LoadingSlider starts inactive, and its SplashManager disabled, until the manager below
		// is used.
		GameObject loadingSlider = Obj("LoadingSlider", null, false);
		loadingSlider.AddComponent<Slider>();
		loadingSlider.AddComponent<SplashManager>().enabled = false;
		sliderMgr mgr = Add<sliderMgr>("SliderMgr");
		mgr.loadingSlider = loadingSlider;
		// The three loading images, loading_image1 to loading_image3, are children of the
		// manager's own object.
		mgr.loading_images = Objs("loading_image", 3, mgr.transform);

		// PlaySound's arrays are set before Fill so it keeps them. Level passes the same engine
		// and fly sources that it gives each plane's controller.
		PlaySound sound = Add<PlaySound>("PlaySound");
		sound.main_camera = camera;
		sound.awakeAudioSources = music;
		sound.PlaneAudioSources = plane;
		sound.FlyAudioSources = fly;
		Fill(sound);
		// adInitialize is only filled, so each of its string fields holds its own field name.
		Fill(Add<adInitialize>("adInitialize"));
	}

	static void Menu()
	{
		// The camera sits 12 units behind the static plane on z, at the same x, and
		// SmoothMouseLook looks at that plane.
		GameObject camera = Obj("MainCamera", null, true, "MainCamera");
		camera.transform.position = new Vector3(295, 3, -12);
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		GameObject staticPlane = Obj("static_plane");
		staticPlane.transform.position = new Vector3(295, 0, 0);
		camera.AddComponent<SmoothMouseLook>().Look_At = staticPlane.transform;
		rotate_cam swipe = Add<rotate_cam>("rotate_cam");
		swipe.camera_obj = camera;
		swipe.target = staticPlane;

		Common(camera.transform, new[] { Source("MenuMusic", null, true) }, new[] { Source("PlaneSound", null, true) }, new[] { Source("FlySound", null, true) });

		Transform canvas = Obj("Canvas").transform;
		Menu_Manager menu = Add<Menu_Manager>("Main_Menu");
		Store_Manager store = Add<Store_Manager>("Store_Manager");
		menu.store_manager_ = store.gameObject;
		menu.static_plane = staticPlane;
		// Every panel lives under the canvas. menu starts active and the dialogues start inactive.
		menu.menu = Obj("menu", canvas);
		menu.store_obj = Obj("store_obj", canvas, false);
		menu.levelsDialogue = Obj("levelsDialogue", canvas, false);
		menu.settingDialogue = Obj("settingDialogue", canvas, false);
		menu.quitDialogue = Obj("quitDialogue", canvas, false);
		foreach (GameObject panel in new[] { menu.menu, menu.store_obj, menu.levelsDialogue, menu.settingDialogue, menu.quitDialogue })
			panel.AddComponent<Animation>();
		// Six level buttons, six disabled buttons and six mission texts, one per level, match the
		// six objective lines below.
		menu.levels_buttons = Objs("level_button", 6, menu.levelsDialogue.transform);
		menu.levels_disable_buttons = Objs("level_disable_button", 6, menu.levelsDialogue.transform);
		menu.plane_images = Objs("plane_image", 3, menu.levelsDialogue.transform);
		menu.mission = Comps<Text>("mission", 6, menu.levelsDialogue.transform);
		menu.all_objective_text = new[] {
			"Take off, follow the checkpoints and land on the runway.",
			"Fly through the rings and land safely.",
			"Watch out for the birds on your way.",
			"Land before the time runs out.",
			"Fly past the falling buildings and land.",
			"Fly through the snow and land on the runway." };
		menu.video_panel = Obj("video_panel", menu.levelsDialogue.transform, false);
		menu.loading = Obj("loading", canvas, false);
		menu.temploading = Obj("temploading", canvas, false);
		// The chained assignment gives the menu and the store the same dialogue object, not two.
		menu.inapp_cash_dialogue = store.inapp_cash_dialogue = Obj("inapp_cash_dialogue", canvas, false);
		menu.ad_life_dialogue = store.ad_life_dialogue = Obj("ad_life_dialogue", canvas, false);
		// Fill comes after the explicit fields, so only those still null get placeholders.
		Fill(menu);

		// Store planes are numbered from 0, StorePlane0 to StorePlane6, unlike the 1-based names
		// from Objs. All start hidden.
		store.players = Enumerable.Range(0, Planes).Select(i => Obj("StorePlane" + i, menu.store_obj.transform, false)).ToArray();
		store.Accessories_slider = Comps<Slider>("Accessories_slider", 4, menu.store_obj.transform).Select(s => s.gameObject).ToArray();
		store.Accessories_percent = Comps<Text>("Accessories_percent", 4, menu.store_obj.transform).Select(s => s.gameObject).ToArray();
		store.level_Accessories_percent = Comps<Text>("level_Accessories_percent", 4, menu.levelsDialogue.transform).Select(s => s.gameObject).ToArray();
		// Only the store's accessory sliders get maxValue 100; the level dialogue gets percent
		// texts only.
		foreach (GameObject s in store.Accessories_slider) s.GetComponent<Slider>().maxValue = 100;
		store.level = menu.levelsDialogue;
		store.store_dialogue = menu.store_obj;
		// Seven prices, one per plane, the first being 0.
		store.prices_Val = new[] { 0, 40000, 60000, 80000, 100000, 120000, 150000 };
		store.cash_Menu = Comps<Text>("cash_Menu", 3, canvas);
		store.purchase_c_bundle2 = Objs("purchase_c_bundle2_", 2, store.inapp_cash_dialogue.transform);
		store.purchase_c_bundle3 = Objs("purchase_c_bundle3_", 2, store.inapp_cash_dialogue.transform);
		store.cash_not_enough = Add<Text>("cash_not_enough", canvas).gameObject;
		Fill(store);

		SoundManager sounds = Add<SoundManager>("SoundManager");
		// SoundManager's source sits on its own object. Clip 0 is "positive" and clip 1 is
		// "negative".
		sounds.seSource = sounds.gameObject.AddComponent<AudioSource>();
		sounds.seClips = new[] { new AudioClip("positive"), new AudioClip("negative") };
		Add<ButtonSound>("ButtonSound", canvas);
		DebugLabel label = Add<DebugLabel>("DebugLabel", canvas);
		// The label's Text sits on the same object as the label.
		label.debugLabel = label.gameObject.AddComponent<Text>();
	}

	static void Level(int index)
	{
		// Flags come from the scene index: 3 rings, 4 birds, 5 timed, 6 buildings, 7 snow. Scene
		// 2, the demo level (isDemo_level below), sets none.
		bool rings = index == 3, birds = index == 4, timed = index == 5, buildings = index == 6, snow = index == 7;
		Transform canvas = Obj("Canvas").transform;
		Transform scenery = Obj("Scenery").transform;
		// The ground box is centred at y -50 with height 100, so its top is at y 0, and planes
		// start at y 2 just above it.
		Box("Environment", new Vector3(0, -50, 0), new Vector3(10000, 100, 10000), false, scenery, "Environment");
		Box("Water", new Vector3(1500, 0, 0), new Vector3(1000, 1, 1000), false, scenery, "Water");
		// The landing trigger spans x -20 to 20 and z 500 to 700. arrowlook points at it.
		BoxCollider pad = Box("landstay", new Vector3(0, 0, 600), new Vector3(40, 6, 200), true, scenery, "landstay");
		Box("box_Trig", new Vector3(0, 50, 300), new Vector3(200, 100, 50), true, scenery, "box_Trig").gameObject.AddComponent<boxsee>();
		GameObject center = Obj("Center", scenery);

		// The flight controls and gauges, one set that every plane's controller shares.
		Slider throttle = Add<Slider>("Throttle", canvas);
		// The joystick starts hidden. Its handle's position here, (150, 150, 0), is what
		// Aircraft_Handle.Start records as the rest point, and drags stay within radius (50 by
		// default) of it.
		GameObject joystick = Obj("Joystick", canvas, false);
		Aircraft_Handle handle = Add<Aircraft_Handle>("JoystickHandle", joystick.transform);
		handle.transform.position = new Vector3(150, 150, 0);

		GameObject mainCamera = Obj("MainCamera", null, true, "MainCamera");
		Camera main = mainCamera.AddComponent<Camera>();
		// At first only the start-animation camera is on; the main Camera and startFollow stay
		// disabled.
		main.enabled = false;
		SmoothFollowCSharp follow = mainCamera.AddComponent<SmoothFollowCSharp>();
		GameObject startCamera = Obj("Camera_Start_anim");
		startCamera.AddComponent<Camera>();
		Smooth_Look_At look = startCamera.AddComponent<Smooth_Look_At>();
		look.OrbitDegrees = 30;
		SmoothFollowCSharp startFollow = startCamera.AddComponent<SmoothFollowCSharp>();
		startFollow.enabled = false;
		rotatecamera miniMap = Add<rotatecamera>("MiniMap");
		miniMap.CameraMain = mainCamera;
		miniMap.Camera1 = Obj("MiniMapCamera", miniMap.transform);
		miniMap.Camera1.AddComponent<Camera>();

		// The same engine and fly sources go to Common for PlaySound and to every plane's
		// controller.
		AudioSource[] engine = { Source("EngineSound", null, true) }, fly = { Source("FlySound", null, true) };
		Common(mainCamera.transform, new[] { Source("LevelMusic", null, true) }, engine, fly);

		// explosionPrefab and waterImpact pass through Engine.Asset and are handed to each plane's
		// collisionDetect.
		GameObject explosion = Engine.Asset(Obj("explosionPrefab"));
		explosion.AddComponent<destroyThis>();
		GameObject splash = Engine.Asset(Obj("waterImpact"));
		splash.AddComponent<destroyThis>();

		GameObject gamePlay = Obj("gamePlay", canvas, false);
		gamePlay.AddComponent<Animation>();
		// segull stays null outside the bird level, and Game_Manager receives it either way. On
		// the bird level it starts inactive, so the bird made under it later is inactive in the
		// hierarchy until segull is activated.
		GameObject segull = null;
		if (birds)
		{
			segull = Obj("segull", Obj("Birds").transform, false);
			Obj("SegullCamera", segull.transform).AddComponent<Camera>();
		}

		GameObject[] planes = new GameObject[Planes];
		HeliController first = null;
		for (int i = 0; i < Planes; i++)
		{
			// Every plane starts inactive and tagged Player, at the same spot, with gravity off
			// and a trigger collider.
			GameObject plane = planes[i] = Obj("Plane" + i, null, false, "Player");
			plane.transform.position = new Vector3(0, 2, 0);
			plane.AddComponent<Rigidbody>().useGravity = false;
			plane.AddComponent<BoxCollider>().isTrigger = true;
			HeliController heli = plane.AddComponent<HeliController>();
			heli.enabled = i > 4;
			heli.aircraft_obj = plane;
			heli.Throttle = throttle;
			heli.player_center_object = plane;
			heli.center_object = center;
			heli.boundry_val = 3000;
			heli.engineAudio = engine[0];
			heli.plane_fly = fly[0];
			heli.plane_audios = new[] { engine[0].clip };
			// gearAnim and gearAnim2 share one Animation.
			heli.gearAnim = heli.gearAnim2 = Add<Animation>("gear", plane.transform);
			heli.Speed_particles = Obj("Speed_particles", plane.transform, false);
			heli.air_particles = Obj("air_particles", plane.transform, false);
			Camera chase = Add<Camera>("ChaseCamera" + i, plane.transform);
			chase.gameObject.AddComponent<SmoothFollowBB>().target = plane.transform;
			Camera back = Add<Camera>("RearCamera" + i, plane.transform);
			back.gameObject.AddComponent<SmoothFollowBB1>().target = plane.transform;
			Camera cockpit = Add<Camera>("CockpitCamera" + i, plane.transform);
			cockpit.gameObject.AddComponent<CamController>();
			Camera fall = Add<Camera>("FallCamera" + i, plane.transform);
			// main comes first and is shared by all planes. Skip(1) leaves it out, so the loop
			// disables only this plane's own cameras.
			heli.All_camera = new[] { main, chase, back, cockpit, fall };
			heli.mCameraObj = fall;
			heli.missionCompleteCamera = Add<Camera>("missionCompleteCamera" + i, plane.transform);
			foreach (Camera c in heli.All_camera.Skip(1).Concat(new[] { heli.missionCompleteCamera })) c.enabled = false;
			// Only Plane0 gets placeholders of its own. Each later plane copies from it every
			// public instance field still null, so all planes drive the same canvas objects while
			// keeping the cameras, particles and sounds set above.
			if (first == null)
			{
				// The gauges and buttons on the canvas, which every plane's controller shares.
				heli.angleMeter = Obj("angleMeter", canvas).AddComponent<RectTransform>();
				heli.speedText = Add<Text>("speedText", canvas).gameObject;
				first = Fill(heli, canvas);
				Off(heli.xxBtn, heli.btnHold, heli.brakeObj, heli.landingGear, heli.alert_for_route, heli.alert_for_Altitude, heli.landingGearUnpressed, heli.landingGearUnpressed_txt);
			}
			else
				foreach (FieldInfo f in typeof(HeliController).GetFields().Where(f => !f.IsStatic && f.GetValue(heli) == null))
					f.SetValue(heli, f.GetValue(first));

			Obj("rayEm", plane.transform, true, "rayEm");
			plane.AddComponent<rayCast>();
			speedometer meter = plane.AddComponent<speedometer>();
			// speedText is set before Fill, so each plane's speedometer text is its own child.
			meter.speedText = Add<Text>("speedometerText", plane.transform).gameObject;
			Fill(meter);
			collisionDetect crash = plane.AddComponent<collisionDetect>();
			crash.planeObj = plane;
			// cameraHelper gets both a box and a capsule collider. sF is the main camera's
			// follower, shared by every plane.
			crash.cameraHelper = Obj("cameraHelper", plane.transform);
			crash.cameraHelper.AddComponent<BoxCollider>();
			crash.cameraHelper.AddComponent<CapsuleCollider>();
			crash.explosionPrefab = explosion;
			crash.waterImpact = splash;
			crash.sF = follow;
			Fill(crash);
			Add<RotateProperller>("Propeller", plane.transform).speed = 20;
			// Every yoke reads the one joystick handle.
			Add<staring_rotation>("Yoke", plane.transform).aH = handle;
			// Fill creates burnmaterial and alertpanel, and Off then hides them.
			burningwing wing = Fill(Add<burningwing>("Wing", plane.transform));
			Off(wing.burnmaterial, wing.alertpanel);
			if (birds)
			{
				// One hit zone per plane, all pointing at the same segull, main camera, gameplay
				// panel and joystick.
				triggerEnterRing hitZone = Add<triggerEnterRing>("BirdHitZone", plane.transform);
				hitZone.gameObject.AddComponent<BoxCollider>().isTrigger = true;
				hitZone.activate_SmokeTrail = Obj("SmokeTrail", plane.transform, false);
				hitZone.segull_obj = segull;
				hitZone.main_camera = main;
				hitZone.game_play = gamePlay;
				hitZone.joystick = joystick;
			}
		}
		Transform[] planeTransforms = planes.Select(p => p.transform).ToArray();
		// One array serves the main and start followers and the look-at script, with the same
		// order as Player_Collection.
		follow.all_target = startFollow.all_target = look.target2 = planeTransforms;
		if (birds)
		{
			// The bird sits at z 800, ahead of the start, and targets every plane.
			GameObject bird = Obj("Segull", segull.transform, true, "segull");
			bird.transform.position = new Vector3(0, 30, 800);
			bird.AddComponent<BoxCollider>().isTrigger = true;
			bird.AddComponent<segal_mov>().target_obj = planeTransforms;
		}

		Game_Manager game = Add<Game_Manager>("Game_Manager");
		// current_Level is the scene index (2 to 7), not the level number.
		game.current_Level = index;
		game.isDemo_level = index == 2;
		game.isSegull_level = birds;
		game.segull = segull;
		game.Player_Collection = planes;
		// hel is Plane0's controller, the one the other planes copied from.
		game.hel = first;
		game.gamePlay = gamePlay;
		game.joyStick = joystick;
		game.Camera_Start_anim = startCamera;
		game.main_Camera = main;
		game.throtle_Slider = throttle.gameObject;
		game.handle_anim = Obj("handle_anim", canvas);
		game.handle_anim.AddComponent<Image>();
		game.scoreObj = Add<Text>("scoreObj", canvas).gameObject;
		game.stars_on_Complete = Objs("star", 3, canvas, false);
		// Eleven fuel objects, fuel1 to fuel11, start active.
		game.fuel = Objs("fuel", 11, canvas);
		game.fuel_audio = Source("fuel_audio", canvas, true);
		// fuel_audio plays from the moment the scene is built.
		game.fuel_audio.Play();
		game.squareCheckPoint = Obj("squareCheckPoint", scenery);
		game.squareCheckPoint.transform.position = new Vector3(0, 20, 200);
		// Off and the disable_this below must come after Fill, since fuel_Counter_bg and the
		// alerts stay null until Fill creates them.
		Fill(game);
		Off(game.Alert, game.alert_fuel, game.fuel_Counter_bg, game.fuel_end_text, game.Wrong_Landing, game.hand, game.AnimatedRoundArrow);
		game.fuel_Counter_bg.AddComponent<disable_this>();

		plane_activator activator = Add<plane_activator>("plane_activator");
		activator.players = planes;
		activator.conves = canvas.gameObject;
		activator.Score = Add<Text>("Score", canvas).gameObject;
		activator.environment_Enable = scenery.gameObject;
		// isTime_Based is true only in scene 5.
		activator.isTime_Based = timed;
		activator.time_end_text = Obj("time_end_text", canvas, false);

		Follow_Checkpoints route = Add<Follow_Checkpoints>("Checkpoints");
		GameObject particle = Engine.Asset(Obj("CheckpointParticle"));
		particle.AddComponent<destroyThis>();
		// Three checkpoints at y 20 and z 150, 300 and 450. Only the first starts active.
		route.checkpoints = new GameObject[3];
		for (int i = 0; i < route.checkpoints.Length; i++)
		{
			BoxCollider box = Box("Checkpoint" + (i + 1), new Vector3(0, 20, 150 * (i + 1)), new Vector3(30, 30, 5), true, route.transform);
			box.gameObject.AddComponent<SpriteRenderer>();
			destroy_this checkpoint = box.gameObject.AddComponent<destroy_this>();
			// this_number is 1-based, so each checkpoint's number equals the array index of the
			// one after it. The last one's number, 3, lies past the end.
			checkpoint.this_number = i + 1;
			checkpoint.particle = particle;
			route.checkpoints[i] = box.gameObject;
			box.gameObject.SetActive(i == 0);
		}

		// The scenery's own motion and the level's set pieces.
		indictorDir arrow = Add<indictorDir>("indictorDir", canvas);
		// The arrow's targets follow route order, and Plane0 is its player object.
		arrow.targets = route.checkpoints.Select(c => c.transform).ToArray();
		arrow.player_obj = planes[0];
		Add<arrowlook>("arrowlook", scenery).target = pad.gameObject;
		GameObject sign = Obj("LandingSign", scenery);
		sign.AddComponent<SpriteRenderer>();
		sign.AddComponent<blink>();
		animateArrow arrows = Add<animateArrow>("RouteArrows", scenery);
		arrows.Arrow1 = Add<MeshRenderer>("Arrow1", arrows.transform);
		arrows.Arrow2 = Add<MeshRenderer>("Arrow2", arrows.transform);
		Add<rotate_me>("Radar", scenery);
		Add<down>("Rain", scenery).transform.position = new Vector3(0, 500, 0);
		Translate cloud = Add<Translate>("Cloud", scenery);
		cloud.TranslationSpeedX = 0.05f;
		planetyremove stunt = Add<planetyremove>("StuntPlane", scenery);
		stunt.All_camera = new[] { Add<Camera>("StuntCamera", stunt.transform) };
		Add<disable_this>("MissionText", canvas);
		Add<lockRot>("lockRot", scenery);
		Add<followLines>("RouteLine", scenery);
		Add<titleAnimationScript>("LevelTitle", canvas);
		Add<callUnityad>("callUnityad");
		Add<AccelerometerCalibrator>("AccelerometerCalibrator");
		if (rings)
		{
			// The ring is 20 by 20 at z 400. The miss zone, 200 by 200 at z 410, lies across any
			// path near the route there, through the ring or not. RingMissionPanel starts active
			// and RingMissedDialogue hidden.
			BoxCollider ring = Box("Ring", new Vector3(0, 20, 400), new Vector3(20, 20, 2), true, scenery);
			ring.gameObject.AddComponent<ringrotation>();
			ring.gameObject.AddComponent<ringmissionscript>().panel1 = Obj("RingMissionPanel", canvas);
			Box("RingMissZone", new Vector3(0, 20, 410), new Vector3(200, 200, 2), true, scenery).gameObject.AddComponent<ringmissedpanel>().ringmisseddialouge = Obj("RingMissedDialogue", canvas, false);
		}
		if (buildings)
		{
			// Four triggers at z 250, 350, 450 and 550, each given a building whose Animator
			// starts disabled.
			Box("BuildingTrigger1", new Vector3(0, 20, 250), new Vector3(100, 100, 10), true, scenery).gameObject.AddComponent<buildingDOwn1>().a2 = Building("Building2", scenery);
			Box("BuildingTrigger3", new Vector3(0, 20, 350), new Vector3(100, 100, 10), true, scenery).gameObject.AddComponent<buidingdown3>().a3 = Building("Building3", scenery);
			Box("BuildingTrigger4", new Vector3(0, 20, 450), new Vector3(100, 100, 10), true, scenery).gameObject.AddComponent<buildingdown4>().a4 = Building("Building4", scenery);
			Box("BuildingTrigger5", new Vector3(0, 20, 550), new Vector3(100, 100, 10), true, scenery).gameObject.AddComponent<buildingdown5>().a5 = Building("Building5", scenery);
		}
		// The Snow object starts hidden and is handed to SnowOn on a trigger zone at z 300.
		if (snow)
			Box("SnowZone", new Vector3(0, 20, 300), new Vector3(500, 200, 100), true, scenery).gameObject.AddComponent<SnowOn>().snow = Obj("Snow", scenery, false);
	}

	static GameObject Building(string name, Transform parent)
	{
		GameObject building = Obj(name, parent);
		building.AddComponent<Animator>().enabled = false;
		return building;
	}

	static void Tutorial()
	{
		// The tutorial scene holds only a TutorialScene object, with no camera, sounds or ads.
		Add<TutorialScene>("Tutorial");
	}
}
