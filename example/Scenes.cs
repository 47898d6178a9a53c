// Builds the game's scenes in code, as the engine's scene loader would: the scripts of src/ with every field wired as in the inspector.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Called from Host's sceneLoaded handler, and a name without a builder throws. Splash gets
	/// only its manager, with the movie file name set.
	/// </summary>
	public static void Build(string name)
	{
		if (name == "Splash") Obj("Splash").AddComponent<SplashScreenManager>().splashName = "SplashMovie.mp4";
		else if (name == "GameMenu") Menu();
		else if (name == GameConstants.GAMEPLAY_SCENE) Gameplay();
		else throw new ArgumentException("no scene " + name);
	}

	/// <summary>
	/// Tag and parent are set before the position and activity last, so a given position is in
	/// world space. For example, Obj("target", mouth, position: (0,300,6)) lands at (0,300,6)
	/// wherever the mouth is.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true, Vector3? position = null)
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.SetParent(parent.transform);
		// Puts a child on its parent's place rather than at the world origin, where a new object
		// starts.
		if (parent != null) go.transform.localPosition = new Vector3();
		if (position != null) go.transform.position = position.Value;
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, string text, GameObject parent = null)
	{
		var label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static T With<T>(this GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>Gives each still-empty public field of a UI, sound or object type a new object named after its owner and field
	/// (the missions screen's after MissionScreen, apart from the manager's on the same object)
	/// (a GameObject one inactive, unless the field names a button: then active, with a Button).</summary>
	static void Fill(MonoBehaviour owner, params string[] skip)
	{
		foreach (var f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Skipped names are fields the caller wires itself or leaves empty. A field already
			// holding an object is kept, so Fill can follow manual wiring. Fields of other kinds
			// match no type below and stay as they are.
			if (skip.Contains(f.Name) || (f.GetValue(owner) as UnityEngine.Object) != null) continue;
			// MissionDataReceiver shares the Missions object with MissionsManager. Its own prefix
			// stops same-named fields of the two from making objects with one name, which
			// Host.Find could not tell apart.
			string name = (owner is MissionDataReceiver ? "MissionScreen" : owner.gameObject.name) + "." + f.Name;
			// Each listed component type gets its own new active top-level object. A clip belongs
			// to no GameObject, so Find cannot reach it.
			if (f.FieldType == typeof(GameObject))
			{
				var go = Obj(name, active: f.Name.Contains("Button"));
				if (f.Name.Contains("Button")) go.AddComponent<Button>();
				f.SetValue(owner, go);
			}
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(owner, new AudioClip { name = name });
			else if (new[] { typeof(Text), typeof(Image), typeof(Slider), typeof(Button), typeof(AudioSource) }.Contains(f.FieldType))
				f.SetValue(owner, Obj(name).AddComponent(f.FieldType));
		}
	}

	/// <summary>
	/// FadeOut's Image and CanvasRenderer sit on its own object, and Host's show prints that
	/// renderer's alpha.
	/// </summary>
	static void Fade()
	{
		var fade = Obj("Fade");
		fade.With<Image>();
		fade.With<CanvasRenderer>();
		fade.With<FadeOut>();
	}

	static void Missions(GameObject losePanel, Text timer, GameObject completePanel)
	{
		var missions = Obj("Missions");
		var manager = missions.With<MissionsManager>();
		manager.losePanel = losePanel;
		manager.timerText = timer;
		manager.MissionCompletePanel = completePanel;
		// Fill skips these three even when they are null. The menu passes nulls and so keeps them
		// empty, while gameplay hands in its lose panel, timer label and complete panel.
		Fill(manager, "losePanel", "timerText", "MissionCompletePanel");
		Fill(missions.With<MissionDataReceiver>());
	}

	static void Menu()
	{
		var menu = Obj("Menu").With<MenuScript>();
		// The loading bar is a child of the inactive loading panel, so it is inactive in the
		// hierarchy until the panel is shown.
		menu.loadingPanel = Obj("LoadingPanel", active: false);
		menu.loadingBar = Obj("LoadingBar", menu.loadingPanel).With<Slider>();
		menu.sharkPanel = Obj("SharkPanel", active: false);
		menu.FirstTime = Obj("FirstTime", active: false);

		var store = Obj("Store").With<GameStoreManager>();
		// The store arrays pair by index: 0 is the blue shark, which is free, and 1 is the
		// hammerhead at 7000. Only the blue page starts active.
		store.sharkStore = new[] { Obj("BlueStore"), Obj("HammerStore", active: false) };
		store.sharkGO = new[] { Obj("BlueSharkModel", store.sharkStore[0]), Obj("HammerHeadModel", store.sharkStore[1]) };
		store.sharkPrice = new[] { 0, 7000 };
		store.BuyButton = Obj("BuyButton", active: false);
		store.NoMoney = Obj("NoMoney", active: false);
		store.lockBG = Obj("Lock", store.sharkStore[1]);
		store.hammerPrice = Obj("HammerPrice", store.sharkStore[1]);
		store.CoinsCount = Label("StoreCoins", "0");

		Obj("Exit").With<Exiter>().ExitPanel = Obj("ExitPanel", active: false);
		Missions(null, null, null);
		Fade();
	}

	/// <summary>
	/// The two sharks are built alike and share the HUD, panels, economy and GameManager. The
	/// GameManager object also carries the economy and the spawner.
	/// </summary>
	static void Gameplay()
	{
		var gameManager = Obj("GameManager", tag: "gamemanager");
		var manager = gameManager.With<GameManager>();
		var economy = gameManager.With<EconomyManager>();
		var spawner = gameManager.With<SpawnManager>();
		// This one coins label serves the economy, the lose panel's score and both sharks' eaters.
		var coins = economy.CoinsCount = Label("CoinsCount", "0");
		var totalCoins = Label("TotalCoins", "0");
		var healthBar = Obj("HealthBar").With<Image>();
		var hungerBar = Obj("HungerBar").With<Image>();
		var hungerText = Label("HungerText", "Hunger").gameObject;
		var deathWarning = Obj("DeathWarning", active: false);
		var points = Obj("Points", active: false);
		points.With<TextMesh>();
		points.With<Animation>();
		var camera = Obj("MainCamera");
		var rain = camera.With<RainCameraController>();
		var bloodRain = camera.With<BloodRainCameraController>();
		var splashSound = Obj("SplashSound").With<AudioSource>();
		var waterFx = Obj("WaterFx", active: false);

		var losePanel = Obj("LosePanel", active: false);
		var score = losePanel.With<GameOverScoreListner>();
		score.TotalCount = coins;
		Fill(score, "sharkEat");
		manager.losePanel = losePanel;
		manager.revivePanel = Obj("RevivePanel", active: false);
		manager.reviveCounter = Label("ReviveCounter", "5", manager.revivePanel);
		Obj("WatchVideo", manager.revivePanel).With<VideoReward>();
		manager.pausePanel = Obj("PausePanel", active: false);
		manager.pausePanel.With<PauseScript>();
		manager.rateUsPanel = Obj("RateUsPanel", active: false);
		manager.ObjectivePanel = Obj("ObjectivePanel", position: new Vector3(0, -49, 0));
		manager.cameraLock = Obj("CameraLock");
		manager.cameraLock.With<FollowTargetCamera>();
		manager.cameraLock.With<EVP.VehicleCameraController>().enabled = false;
		var controls = Obj("Controls", active: false);
		manager.sjoy = controls.With<CnControls.SimpleJoystick>();
		// Controls starts inactive, so its joystick and its UpJoystick child stay inactive in the
		// hierarchy until it is switched on.
		manager.ObjToOffAtStart = new[] { controls };
		var upJoy = Obj("UpJoystick", controls);
		var completePanel = Obj("MissionCompletePanel", active: false);
		completePanel.With<AudioSource>();
		// Fill gives popupSound's empty fields new objects and does not reuse the AudioSource
		// added on the panel.
		Fill(completePanel.With<popupSound>());
		Missions(losePanel, Label("TimerText", "0:0:0"), completePanel);

		// Everything under the inactive Prefabs holder is inactive in the hierarchy. That is why
		// Host.Find prefers an active object when a name repeats, as Diver does.
		var prefabs = Obj("Prefabs", active: false);
		var blood = Obj("Blood", prefabs);
		var meat = Obj("Meat", prefabs);
		spawner.scubaPrefab = Diver(prefabs, new Vector3(0, 300, 150));
		spawner.boatPrefab = Boat(prefabs, new Vector3(50, 331, 50));
		// The spawn points sit where the prefabs were placed: (0,300,150) for the diver and
		// (50,331,50) for the boat.
		spawner.scubaInstantiatePoint = Obj("DiverPoint", position: new Vector3(0, 300, 150));
		spawner.boatInstantiatePoint = Obj("BoatPoint", position: new Vector3(50, 331, 50));

		foreach (var name in new[] { "BlueShark", "HammerHead" })
		{
			var player = Obj(name, tag: "Pick", position: new Vector3(0, 300, 0));
			var health = player.With<HealthScript>();
			health.Hslider = healthBar.gameObject;
			health.lose = losePanel;
			health.TotalCoins = totalCoins;
			health.EcoManger = economy;
			health.Gmanager = manager;
			health.bloodRain = bloodRain;
			player.With<HelicopterController>();
			player.With<Rigidbody>();
			player.With<Collider>();
			var height = player.With<FishHeightChecker>();
			height.waterUpSound = splashSound;
			height.upJoy = upJoy;
			height.waterFx = waterFx;
			height.waterOut = rain;
			Obj(name + "Body", player, "Shark").With<Animator>();
			// The mouth sits 5 units ahead at (0,300,5), and its target child at (0,300,6) is the
			// point the flocks are laid out from.
			var mouth = Obj(name + "Mouth", player, "mouthEat", position: new Vector3(0, 300, 5));
			var eater = mouth.With<SharkEater>();
			mouth.With<AudioSource>();
			mouth.With<Collider>();
			Obj("target", mouth, position: new Vector3(0, 300, 6));
			eater.BloodSplatEffect = blood;
			eater.meatParticle = meat;
			eater.sharkPoints = points;
			eater.CoinsCount = coins;
			eater.TotalCoins = totalCoins;
			eater.Htext = hungerText;
			eater.HungerImage = hungerBar;
			eater.lostPanel = losePanel;
			eater.EcoManger = economy;
			eater.Gmanager = manager;
			eater.deathWarning = deathWarning;
			Fill(eater, "PullOBJ");
			if (name == "BlueShark") manager.BlueSharkPlayer = player; else manager.HammerHeadPlayer = player;
		}
		// Runs after both players are set, so only the manager's still-empty fields get new
		// objects.
		Fill(manager);

		var tutorial = Obj("Tutorial", tag: "tutManager").With<TutorialManager>();
		tutorial.toOffAtStartTutorial = new[] { healthBar.gameObject, hungerText };
		tutorial.swimPoint = Checkpoint("SwimPoint", tutorial, c => c.isMoveCheckpoint = true);
		tutorial.upPoint = Checkpoint("UpPoint", tutorial, c => c.isUpDownCheckpoint = true);
		tutorial.eatPoint = Checkpoint("EatPoint", tutorial, c => c.isDashCheckpoint = true);
		Fill(tutorial);

		// Both water triggers share the camera's rain, the splash sound and the up joystick with
		// the sharks' height checkers. The dive trigger and the checkers also get waterFx.
		var surface = Obj("SurfaceTrigger", position: new Vector3(0, 331, 0));
		surface.With<Collider>();
		var above = surface.With<AboveWaterDetector>();
		above.waterOut = rain;
		above.waterUpSound = splashSound;
		above.upJoy = upJoy;
		var dive = Obj("DiveTrigger", position: new Vector3(0, 320, 0));
		dive.With<Collider>();
		var below = dive.With<BelowWaterDetector>();
		below.waterIn = rain;
		below.waterUpSound = splashSound;
		below.upJoy = upJoy;
		below.waterFx = waterFx;
		Obj("Bubbles", tag: "UnderwaterParticles");

		// The fish prey land at z 16, 21 and 26, and the flock object sits at z 16 with the first
		// of them.
		var fish = Flock("FishFlock", "SmallFish", new Vector3(0, 0, 10), Obj("Fish", prefabs), "Fish1", "Fish2", "Fish3");
		spawner.NimoFishFlock = new[] { fish.gameObject };
		spawner.TurtleFlock = new[] { Flock("TurtleFlock", "Turtle", new Vector3(10, 0, 0), Obj("Turtle", prefabs), "Turtle1", "Turtle2").gameObject };
		spawner.TunaFlock = new[] { Flock("TunaFlock", "TunaFish", new Vector3(-10, 0, 0), Obj("Tuna", prefabs), "Tuna1", "Tuna2").gameObject };
		var scare = Obj("ScareZone", position: new Vector3(0, 300, 30));
		scare.With<Collider>();
		scare.With<SharkScare>().flockScare = fish;

		// A second, active Diver that is already in the scene at (0,300,100), besides the prefab
		// copy.
		Diver(null, new Vector3(0, 300, 100));
		var enemy = Obj("EnemyShark", position: new Vector3(60, 300, 0));
		enemy.With<Animator>();
		enemy.With<hoMove>();
		enemy.With<Collider>();
		var jaws = Obj("Jaws", enemy);
		jaws.With<SharkEnemyAttacker>();
		jaws.With<AudioSource>();
		jaws.With<Collider>();
		var enemySpawner = Obj("EnemySpawner").With<RandomSharkSpawner>();
		enemySpawner.SharkToSpawn = enemy;
		enemySpawner.SharkPoints = new[] { Obj("RightPoint", position: new Vector3(60, 300, 0)), Obj("LeftPoint", position: new Vector3(-60, 300, 0)) };
		enemySpawner.paths = new[] { Obj("RightPath").With<PathManager>(), Obj("LeftPath").With<PathManager>() };

		var music = Obj("Music").With<SoundManager>();
		music.gameOver = losePanel;
		Obj("MusicTrack", music.gameObject).With<AudioSource>();
		Obj("AmbientTrack", music.gameObject).With<AudioSource>();
		var glass = Obj("Glass");
		glass.With<Animation>();
		glass.With<breakGlass>().glass = Obj("BrokenGlass", active: false);
		Fade();
	}

	/// <summary>
	/// Makes a child of the tutorial object with a collider and a checkpoint that points back at
	/// the manager. kind sets which step the checkpoint is, and the object is returned for the
	/// manager's field.
	/// </summary>
	static GameObject Checkpoint(string name, TutorialManager manager, Action<tutorialCheckpointArrived> kind)
	{
		var point = Obj(name, manager.gameObject);
		point.With<Collider>();
		var checkpoint = point.With<tutorialCheckpointArrived>();
		checkpoint.tutManager = manager;
		kind(checkpoint);
		return point;
	}

	/// <summary>A flock whose prey sit 10, 15 and 20 units from the mouth's target, along the offset's direction;
	/// the prefab, made like them, is the child that the flock adds up to its amount when that is set anew.</summary>
	static FlockController Flock(string name, string tag, Vector3 direction, GameObject prefab, params string[] prey)
	{
		var target = new Vector3(0, 300, 6);
		var flock = Obj(name, position: target + direction);
		// The loop runs one step past the prey, and the last step treats the prefab like a prey.
		// It gives the prefab the tag, FlockChild and Collider without making, moving or
		// reparenting it.
		for (int i = 0; i <= prey.Length; i++)
		{
			// For TurtleFlock, with offset (10,0,0), Turtle1 lands at (10,300,6) and Turtle2 at
			// (15,300,6).
			var child = i == prey.Length ? prefab : Obj(prey[i], flock, tag, position: target + direction * (1 + 0.5f * i));
			// Set for every child because the prefab comes in Untagged from its caller.
			child.tag = tag;
			child.With<FlockChild>();
			child.With<Collider>();
		}
		var controller = flock.With<FlockController>();
		// The amount equals the number of prey already placed, so the flock starts with no copies
		// to add.
		controller._childAmount = prey.Length;
		controller.childPrefab = prefab;
		return controller;
	}

	static GameObject Diver(GameObject parent, Vector3 position)
	{
		// With a null parent the diver is a scene object, and under Prefabs it is an inactive
		// prefab copy. Its Harpoon child holds ScubaHunter and its own collider.
		var diver = Obj("Diver", parent, "Skuba", position: position);
		diver.With<Animator>();
		diver.With<hoMove>();
		diver.With<Collider>();
		var harpoon = Obj("Harpoon", diver);
		harpoon.With<ScubaHunter>();
		harpoon.With<Collider>();
		return diver;
	}

	static GameObject Boat(GameObject parent, Vector3 position)
	{
		var boat = Obj("Boat", parent, "boat", position: position);
		boat.With<boatSinker>();
		boat.With<Rigidbody>().isKinematic = true;
		boat.With<Collider>();
		foreach (var part in new[] { "BoatSplash", "BoatSmoke", "BoatWreck" }) Obj(part, boat, active: false);
		return boat;
	}
}
