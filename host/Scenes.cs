// The game's Unity scenes are not part of this source: the host builds each one here in code, with
// plain objects and no art, and registers it under the name and build index that the scripts load.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder here runs inside Engine.Swap while Engine.building is true, so SetActive and
/// AddComponent wake no scripts during the build. Once the builder returns, Swap switches on every
/// active root and its active children, calling Awake and OnEnable; Start follows on the next
/// Engine.Frame.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Build index 0 is the scene that Game.Start opens through Engine.Begin(0). MainMenu and
		// LevelSelection pass -1, so Application.LoadLevel can reach them only by name. GamePlay
		// is also reachable by index 1.
		Engine.Register ("Splash", 0, SplashScene);
		Engine.Register ("MainMenu", -1, MainMenuScene);
		Engine.Register ("LevelSelection", -1, LevelSelectionScene);
		Engine.Register ("GamePlay", 1, GamePlayScene);
	}

	/// <summary>
	/// The parent is set before SetActive so that activeInHierarchy already counts the parent. An
	/// object made with shown false is skipped by Swap and by the recursion in Engine.Switch, which
	/// checks activeSelf. Its scripts therefore stay unwoken until the game shows it.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, bool shown = true, string tag = "Untagged")
	{
		GameObject made = new GameObject (name);
		made.tag = tag;
		made.transform.parent = parent;
		made.SetActive (shown);
		return made;
	}

	/// <summary>
	/// Returns the new component rather than its object, so callers can fill its fields directly;
	/// the new() constraint mirrors GameObject.AddComponent.
	/// </summary>
	static T With<T>(string name, Transform parent = null, bool shown = true) where T : Component, new()
	{
		return Make (name, parent, shown).AddComponent<T> ();
	}

	/// <summary>
	/// An object that contacts reach: it has a collider.
	/// </summary>
	static GameObject Solid(string name, Transform parent, string tag, bool shown = true)
	{
		// Engine.Touch passes each side the other's Collider from GetComponent. Without this
		// component, the other party's trigger message would carry null.
		GameObject solid = Make (name, parent, shown, tag);
		solid.AddComponent<Collider> ();
		return solid;
	}

	/// <summary>
	/// The listener is the script's own method. Game.Click invokes it only while the button is
	/// active in the hierarchy and interactable.
	/// </summary>
	static GameObject Tap(string name, Transform parent, Action onClick, bool shown = true)
	{
		Button button = With<Button> (name, parent, shown);
		button.onClick.AddListener (onClick);
		return button.gameObject;
	}

	static Image Bar(string name, Transform parent, float fill)
	{
		Image bar = With<Image> (name, parent);
		// The starting fill: 0 for the two park bars, 1 for a full health bar.
		bar.fillAmount = fill;
		return bar;
	}

	static void SplashScene()
	{
		// Both scripts share one root, so Swap wakes them together, in the order they were added.
		GameObject splash = Make ("Splash");
		splash.AddComponent<Splash> ();
		splash.AddComponent<LockInApps> ();
	}

	static void MainMenuScene()
	{
		With<AudioSource> ("ButtonSound");
		MainMenu menu = With<MainMenu> ("MainMenu");
		// soundOn starts hidden and soundOff shown. The scripts may later swap which one is
		// visible.
		menu.soundOn = Tap ("soundOn", null, menu.SoundOn, false);
		menu.soundOff = Tap ("soundOff", null, menu.SoundOff);
		Tap ("Play", null, menu.PlayBtn);
		Tap ("RateUs", null, menu.RateUs);
		Tap ("MoreFun", null, menu.MoreFun);
		Tap ("Privacy", null, menu.Privacy);
		Tap ("Exit", null, menu.Exit);
	}

	static void LevelSelectionScene()
	{
		With<AudioSource> ("ButtonSound");
		CarSelection cars = With<CarSelection> ("CarSelection");
		// Loading is left unparented and hidden, and is shared by all five level panels.
		Transform panel = Make ("PanelTruckSelection").transform;
		cars.PanelTruckSelection = panel.gameObject;
		cars.Car1 = Make ("Car1");
		// Only Car1 starts shown; Car2 to Car5 are hidden.
		cars.Car2 = Make ("Car2", null, false);
		cars.Car3 = Make ("Car3", null, false);
		cars.Car4 = Make ("Car4", null, false);
		cars.Car5 = Make ("Car5", null, false);
		cars.Previous = Tap ("Previous", panel, cars.PreviousBtn);
		cars.Next = Tap ("Next", panel, cars.NextBtn);
		cars.Play = Tap ("Play", panel, cars.PlayNextBtn);
		cars.tag2 = Make ("tag2", panel);
		cars.tag3 = Make ("tag3", panel);
		cars.tag4 = Make ("tag4", panel);
		cars.tag5 = Make ("tag5", panel);
		cars.CashCount = With<Text> ("CashCount", panel);
		Tap ("Back", panel, cars.BackBtn);
		GameObject loading = Make ("Loading", null, false);
		cars.LevelsPanel01 = LevelsPanel ("LevelsPanel01", loading);
		cars.LevelsPanel02 = LevelsPanel ("LevelsPanel02", loading);
		cars.LevelsPanel03 = LevelsPanel ("LevelsPanel03", loading);
		cars.LevelsPanel04 = LevelsPanel ("LevelsPanel04", loading);
		cars.LevelsPanel05 = LevelsPanel ("LevelsPanel05", loading);
	}

	static GameObject LevelsPanel(string name, GameObject loading)
	{
		// The panel starts hidden. Its ten buttons start non-interactable, each with a Lock image
		// child.
		LevelsSceneScript panel = With<LevelsSceneScript> (name, null, false);
		panel.Loading = loading;
		panel.levels = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// A fresh variable is captured on each pass. If the lambda captured i instead, every
			// button would see its final value 10 and pass 11.
			int level = i + 1;
			// All five panels create buttons with the same names, Level1 to Level10 and
			// LevelsBack. Game.Named prefers an active object, so a click reaches the panel that
			// is currently shown.
			GameObject button = Tap ("Level" + level, panel.transform, () => panel.Level1 (level));
			button.GetComponent<Button> ().interactable = false;
			With<Image> ("Lock", button.transform);
			panel.levels [i] = button;
		}
		Tap ("LevelsBack", panel.transform, panel.Back);
		return panel.gameObject;
	}

	static void GamePlayScene()
	{
		With<AudioSource> ("ButtonSound");
		With<AudioSource> ("bomb");
		With<AudioSource> ("Coin");
		With<Camera> ("RCCCamera");
		With<MapCanvasController> ("MiniMap");

		GameObject canvas = Make ("RCCCanvas");
		Transform hud = canvas.transform;
		// timerscript and GameStates share the RCCCanvas object, and the HUD texts and bars are
		// its children.
		canvas.AddComponent<timerscript> ().timetext = With<Text> ("Timer", hud);
		GameStates states = canvas.AddComponent<GameStates> ();
		states.LevelCompPanel = Make ("LevelCompPanel", hud, false);
		states.LevelFailPanel = Make ("LevelFailPanel", hud, false);

		GamePlayButtons buttons = With<GamePlayButtons> ("GamePlay");
		Transform menu = buttons.transform;
		// CompleteMainMenu, FailMainMenu and PauseMainMenu call the same method under different
		// names, because lookups search the whole scene by name.
		Tap ("Next", states.LevelCompPanel.transform, buttons.NextBtn);
		Tap ("CompleteMainMenu", states.LevelCompPanel.transform, buttons.MainMenuBtn);
		buttons.LevelCompleteText = With<Text> ("LevelCompleteText", states.LevelCompPanel.transform);
		Tap ("Replay", states.LevelFailPanel.transform, buttons.ReplayBtn);
		Tap ("FailMainMenu", states.LevelFailPanel.transform, buttons.MainMenuBtn);
		buttons.LevelFailText = With<Text> ("LevelFailText", states.LevelFailPanel.transform);

		// Tagged Player and given a collider, so the host's enter, leave and hit commands can
		// reach it.
		GameObject player = Solid ("Player", null, "Player");
		player.AddComponent<RCC_CarControllerV3> ();
		player.AddComponent<Rigidbody> ();
		PlayerScript driver = player.AddComponent<PlayerScript> ();
		TestLoopLogicSript testDrive = player.AddComponent<TestLoopLogicSript> ();
		With<RotateTyre> ("Tyre", player.transform).rotation = new Vector3 (10, 0, 0);
		driver.TempParkImage = Bar ("TempParkImage", hud, 0);
		driver.ParkImage = Bar ("ParkImage", hud, 0);
		driver.HealthImage = Bar ("HealthImage", hud, 1);
		driver.checkPointTime = With<Text> ("checkPointTime", hud);
		driver.InstructionText = With<Text> ("InstructionText", hud);
		driver.Explosion1 = Make ("Explosion1", null, false);
		driver.Explosion2 = Make ("Explosion2", null, false);
		driver.Explosion3 = Make ("Explosion3", null, false);
		driver.Explosion4 = Make ("Explosion4", null, false);
		driver.Explosion5 = Make ("Explosion5", null, false);
		driver.Explosion6 = Make ("Explosion6", null, false);
		driver.Door = With<Animator> ("Door").gameObject;
		driver.charactor1 = Make ("charactor1");
		driver.charactor1.AddComponent<Animator> ().enabled = false;
		driver.charactor2 = Make ("charactor2");
		driver.charactor2.AddComponent<Animator> ().enabled = false;
		// One Particles object is shared by PlayerScript and TestLoopLogicSript.
		driver.Particles = testDrive.Particles = Make ("Particles", null, false);
		driver.camera = Make ("camera", null, false);
		driver.speech = Make ("speech", null, false);

		RewardedVideoHelper rewards = With<RewardedVideoHelper> ("RewardedVideo");
		buttons.RewardHealthPanel = Make ("RewardHealthPanel", menu, false);
		// The enum value is cast to int for watchVideoWithPurpose.
		Tap ("WatchHealth", buttons.RewardHealthPanel.transform, () => rewards.watchVideoWithPurpose ((int)RewardedVideoHelper.RewardedVideoForReason.DoublePlayerHealth));
		Tap ("NoHealth", buttons.RewardHealthPanel.transform, buttons.NoBtn);
		buttons.RewardTimePanel = Make ("RewardTimePanel", menu, false);
		Tap ("WatchTime", buttons.RewardTimePanel.transform, () => rewards.watchVideoWithPurpose ((int)RewardedVideoHelper.RewardedVideoForReason.rewardCoins));
		Tap ("NoTime", buttons.RewardTimePanel.transform, buttons.NoBtn);
		// The same fail panel is stored on both GamePlayButtons and RewardedVideoHelper.
		buttons.RewardVideoFailPanel = rewards.RewardVideoFailPanel = Make ("RewardVideoFailPanel", menu, false);
		Tap ("NoFail", buttons.RewardVideoFailPanel.transform, buttons.NoBtn);
		buttons.m1 = new Material { name = "m1" };
		buttons.light = With<Light> ("light");
		buttons.rain = Make ("rain", null, false);
		buttons.Traffic = Make ("Traffic", null, false);
		buttons.Player = player;
		// Destination and PickupPoint start hidden. Game.Contact refuses hidden objects, so
		// contacts with them fail until a script shows them.
		buttons.Destination = driver.Destination = Solid ("Destination", null, "Destination", false);
		buttons.PickupPoint = driver.PickupPoint = Solid ("PickupPoint", null, "TempPark", false);
		buttons.Boxes = driver.Boxes = Make ("Boxes", null, false);
		buttons.ExplosionPoint = Make ("ExplosionPoint");
		// Box1 to Box6 go under Boxes, and ExplosionTrig1 to ExplosionTrig6 under ExplosionPoint.
		for (int i = 1; i <= 6; i++) {
			Solid ("Box" + i, buttons.Boxes.transform, "Box");
			Solid ("ExplosionTrig" + i, buttons.ExplosionPoint.transform, "ExplosionTrigs");
		}
		Solid ("ExplosionRange", buttons.ExplosionPoint.transform, "ExplosionRange");
		buttons.PausePanel = Make ("PausePanel", menu, false);
		Tap ("Resume", buttons.PausePanel.transform, buttons.ResumeBtn);
		Tap ("PauseMainMenu", buttons.PausePanel.transform, buttons.MainMenuBtn);
		buttons.PopUp = Make ("PopUp", menu);
		Tap ("OK", buttons.PopUp.transform, buttons.OKBtn);
		buttons.ObjectiveText = With<Text> ("ObjectiveText", buttons.PopUp.transform);
		buttons.ButtonsControlBtn = Tap ("ButtonsControlBtn", menu, buttons.ButtonsControl);
		buttons.SteeringControlBtn = Tap ("SteeringControlBtn", menu, buttons.SteerinControl);
		buttons.TiltControlBtn = Tap ("TiltControlBtn", menu, buttons.TiltControl);
		Tap ("Pause", menu, buttons.PauseBtn);
		Tap ("RewardHealth", menu, buttons.RewardHealth);
		Tap ("RewardTime", menu, buttons.RewardTime);

		Transform levels = With<Load_Level> ("Levels").transform;
		for (int i = 1; i <= 10; i++) {
			// Children are appended in creation order, so GetChild(0) below is Level1Content and
			// GetChild(1) is Level2Content. Both start hidden.
			Make ("Level" + i + "Content", levels, false);
		}
		testDrive.Targets = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Ring1 to Ring3 sit inside Level1Content, so they stay hidden until that level's
			// content is shown.
			testDrive.Targets [i] = Solid ("Ring" + (i + 1), levels.GetChild (0), "Target");
		}
		for (int i = 1; i <= 6; i++) {
			Solid ("CheckPoint" + i, levels.GetChild (1), "CheckPoint");
		}
		Solid ("Hurdle", null, "Hurdle");
		Solid ("Water", null, "Water");

		EnvironmentInstantiate environment = With<EnvironmentInstantiate> ("Environment");
		// Engine.Prefab takes these objects out of the scene's object list. They act only as
		// originals for Instantiate.
		environment.Environment1 = Engine.Prefab ("Environment1");
		environment.Environment2 = Engine.Prefab ("Environment2");

		// DoorTrigger stays Untagged and shares Door and Destination with PlayerScript.
		CharactorTrig boarding = Solid ("DoorTrigger", null, "Untagged").AddComponent<CharactorTrig> ();
		boarding.Door = driver.Door;
		boarding.player = player;
		boarding.destination = driver.Destination;
		boarding.eye1 = With<MeshRenderer> ("eye1").gameObject;
		boarding.eye2 = With<MeshRenderer> ("eye2").gameObject;
		boarding.eye3 = With<MeshRenderer> ("eye3").gameObject;
		boarding.eye4 = With<MeshRenderer> ("eye4").gameObject;

		// Characters starts hidden and is tagged Target, the same tag as the rings.
		GameObject characters = Make ("Characters", null, false, "Target");
		buttons.Characters = characters;
		characters.AddComponent<CharacterController> ();
		With<SkinnedMeshRenderer> ("Body", characters.transform);
		With<MeshRenderer> ("Hat", characters.transform);
		MovetowardsTarget walk = characters.AddComponent<MovetowardsTarget> ();
		walk.target = Make ("target").transform;
		// The coordinates of the two walk targets, target and targetL8, are fixed here.
		walk.target.position = new Vector3 (225, -1.25f, -150);
		walk.targetL8 = Make ("targetL8").transform;
		walk.targetL8.position = new Vector3 (-286, -7.1f, -526);
		// This is the same Image as PlayerScript's TempParkImage.
		walk.Tempark = driver.TempParkImage;
	}
}
