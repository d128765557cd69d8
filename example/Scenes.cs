// The game's two scenes, built in code as Unity would load them from its scene files: the
// GameObjects the scripts look for, their components and public field values, with blank
// placeholder art and sound.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Scene 0 is the menu and scene 1 the hunt; Host loads 0 first, and its load command takes
		// these numbers.
		Engine.RegisterScene(0, Menu);
		Engine.RegisterScene(1, Hunt);
	}

	/// <summary>
	/// One city for each of the ten maps; the menu's map sprites and the hunt's backgrounds are
	/// both built from this list, in the same order.
	/// </summary>
	static readonly string[] cities = { "San Francisco", "Los Angeles", "Phoenix", "El Paso", "Houston", "New Orleans", "Jacksonville", "Charlotte", "Washington", "New York" };

	/// <summary>
	/// Static, so every scene built shares these two Font objects.
	/// </summary>
	static readonly Font fontGeneral = new Font("LocalizationFontGeneral");
	static readonly Font fontTurkish = new Font("LocalizationFontTurkish");

	static T Add<T>(GameObject go, string clip = null) where T : Component
	{
		// A source is added only when a clip is named and the object has none yet, so a second
		// call on the same object keeps the first source and its clip.
		if (clip != null && go.GetComponent<AudioSource>() == null)
		{
			go.AddComponent<AudioSource>().clip = new AudioClip(clip);
		}
		return go.AddComponent<T>();
	}

	static AudioClip[] Clips(string name, int count)
	{
		// Numbering starts at 1: Clips("Zombie Hit", 3) gives Zombie Hit 1, Zombie Hit 2 and
		// Zombie Hit 3.
		return Enumerable.Range(1, count).Select(i => new AudioClip(name + " " + i)).ToArray();
	}

	// A bar's back, 1024 wide, and its green, orange and red fills, 896 wide.
	static Texture[] BarTextures(string name)
	{
		return new[] { new Texture(name + " Back", 1024, 64), new Texture(name + " Green", 896, 64), new Texture(name + " Orange", 896, 64), new Texture(name + " Red", 896, 64) };
	}

	static Camera NewCamera(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go.AddComponent<Camera>();
	}

	static GameObject Sprite(string name, float width, float height)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(name, width, height);
		return go;
	}

	// A tappable object: its sprite, a collider of the sprite's size and its sound source.
	static GameObject Tappable(string name)
	{
		GameObject go = Sprite(name, 1.5f, 1.5f);
		// The collider has the sprite's 1.5 by 1.5 size, so the area that takes taps is the drawn
		// square.
		go.AddComponent<Collider2D>().size = new Vector2(1.5f, 1.5f);
		// This source gets no clip; the scripts added below take their clips in their own fields.
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// Each scene builds its own Store; the map and mode still cross the scene load, because
	/// StoreScript keeps them in PlayerPrefs rather than in fields.
	/// </summary>
	static StoreScript Store()
	{
		StoreScript store = new GameObject("Store").AddComponent<StoreScript>();
		store.PlayButtonPositionX = 0.6f;
		store.PlayButtonPositionY = 0.75f;
		store.BannerAdUnitId = "banner-unit";
		store.InterstitialAdUnitId = "interstitial-unit";
		return store;
	}

	static void Services()
	{
		FacebookHandler facebook = new GameObject("Facebook").AddComponent<FacebookHandler>();
		facebook.LocalizationFontGeneral = fontGeneral;
		facebook.LocalizationFontTurkish = fontTurkish;
		new GameObject("Save System").AddComponent<GPGSaveSystem>();
	}

	static void Menu()
	{
		Store();
		// Neither menu camera is tagged MainCamera, so Host falls back to the first enabled camera
		// here.
		Camera menuCamera = NewCamera("Menu Camera", new Vector3(0f, 20f, -10f));
		Camera campaignCamera = NewCamera("Campaign Camera", new Vector3(0f, 0f, -10f));

		CameraHandler cameras = new GameObject("Camera Handler").AddComponent<CameraHandler>();
		// Index 0 is the menu camera and index 1 the campaign camera.
		cameras.AvailableCameras = new[] { menuCamera, campaignCamera };
		cameras.InterpolationSpeed = 0.05f;

		CampaignSelection campaign = new GameObject("Campaign Selection").AddComponent<CampaignSelection>();
		campaign.CampaignMapObjects = cities.Select(c => Sprite("Map " + c, 7.2f, 12.8f)).ToArray();
		campaign.CampaignCamera = campaignCamera;
		campaign.LocalizationFontGeneral = fontGeneral;
		campaign.LocalizationFontTurkish = fontTurkish;

		Add<BackgroundMusic>(new GameObject("Menu Music"), "Menu Music");
		Add<SoundMapSwitch>(new GameObject("Map Switch Sound"), "Map Switch");
		Services();
	}

	static void Hunt()
	{
		Camera main = NewCamera("Main Camera", new Vector3(0f, 0f, -10f));
		// The tag makes this camera the Camera.main that Host's automatic play needs before it
		// taps anything.
		main.gameObject.tag = "MainCamera";
		Store();

		// Add puts the Hunt Music source on the Background object itself.
		Background background = Add<Background>(new GameObject("Background"), "Hunt Music");
		background.BackgroundObjects = cities.Select(c => Sprite("Background " + c, 7.2f, 12.8f)).ToArray();
		background.BackgroundCamera = main;

		// Targets join as the stage rises; the last two only in Nightmare and Super Flex.
		int[][] targets = { new[] { 0, 0 }, new[] { 1, 0 }, new[] { 2, 0 }, new[] { 3, 0 }, new[] { 2, 1 }, new[] { 2, 2 } };
		// Each pair is {StageInit, DifficultyToSpawn}: Targets 1 to 4 get stages 0 to 3 at
		// difficulty 0, Target 5 gets stage 2 at difficulty 1, and Target 6 gets stage 2 at
		// difficulty 2.
		for (int i = 0; i < targets.Length; i++)
		{
			Target target = Tappable("Target " + (i + 1)).AddComponent<Target>();
			target.StageInit = targets[i][0];
			target.DifficultyToSpawn = targets[i][1];
			target.ScalingCounter = 100;
			target.SoundsTargetHit = Clips("Zombie Hit", 3);
			target.SoundsTargetMissed = Clips("Zombie Bite", 2);
			target.targetSprites = new[] { new Sprite("Zombie A", 1.5f, 1.5f), new Sprite("Zombie B", 1.5f, 1.5f) };
		}

		TargetHealth health = Tappable("Health Pack").AddComponent<TargetHealth>();
		health.SoundTargetHit = new AudioClip("Health Pickup");
		health.TimerSpawn = 20;
		health.TimerPlusMinusInterval = 5;
		health.ScalingCounter = 100;

		for (int i = 0; i < 3; i++)
		{
			TargetTrap trap = Tappable("Trap " + (i + 1)).AddComponent<TargetTrap>();
			trap.SoundTargetHit = new AudioClip("Trap Hit");
			// Traps 1 to 3 get TimerSpawn 15, 20 and 25 and FirstLevelToSpawn 0, 2 and 4; only
			// traps 2 and 3 have accelrateTrapSpawnsAllowed set.
			trap.TimerSpawn = 15 + 5 * i;
			trap.TimerPlusMinusInterval = 5;
			trap.FirstLevelToSpawn = 2 * i;
			trap.accelrateTrapSpawnsAllowed = i > 0;
			trap.ScalingCounter = 100;
		}

		// The first of each kind comes first, in BossType order, as Target picks bosses by index.
		string[] bosses = { "Target Boss 01", "Target Boss 02", "Target Boss 03", "Target Boss 04",
			"Target Boss 02 02", "Target Boss 02 03", "Target Boss 02 04", "Target Boss 02 05", "Target Boss 02 06", "Target Boss 02 07",
			"Target Boss 03 02", "Target Boss 04 02", "Target Boss 04 03", "Target Boss 04 04", "Target Boss 04 05" };
		foreach (string name in bosses)
		{
			TargetBoss boss = Tappable(name).AddComponent<TargetBoss>();
			// Characters 12 and 13 hold the kind: "Target Boss 03 02" gives 03, so BossType 2.
			boss.BossType = int.Parse(name.Substring(12, 2)) - 1;
			// A name longer than 14 characters carries a second number from index 15, so "Target
			// Boss 02 05" gives delaySpawnByHit 5 and "Target Boss 02" gives 0.
			boss.delaySpawnByHit = name.Length > 14 ? int.Parse(name.Substring(15)) : 0;
			boss.ScalingCounter = 60;
			boss.HitsToBeatBoss = 10;
			boss.ScoreBoss = 500;
			boss.ScorePlusMinusInterval = 100;
			boss.SoundsTargetMissed = Clips("Boss Bite", 2);
			boss.targetSprites = new[] { new Sprite("Boss", 1.5f, 1.5f) };
		}

		for (int i = 1; i <= 3; i++)
		{
			Add<SoundBossHit>(new GameObject("Boss Hit Sound " + i), "Boss Hit " + i);
		}
		Add<SoundIntro>(new GameObject("Intro Sound"), "Intro");
		Add<SoundGOLose>(new GameObject("Lose Sound"), "Hunt Lost");
		Add<SoundGOWin>(new GameObject("Win Sound"), "Hunt Cleared");

		HealthBar healthBar = Add<HealthBar>(new GameObject("Health Bar"), "Heartbeat");
		healthBar.HeartbeatSound = new AudioClip("Heartbeat");
		healthBar.HealthBarMax = 100;
		healthBar.DamageFromHit = 5;
		// Indices 0 to 3 follow the order that BarTextures returns.
		Texture[] bar = BarTextures("Health");
		healthBar.HealthTextureBack = bar[0];
		healthBar.HealthTextureGreen = bar[1];
		healthBar.HealthTextureOrange = bar[2];
		healthBar.HealthTextureRed = bar[3];
		// Four overlays, Blood 1 to Blood 4, each 720 by 1280.
		healthBar.gotHitTextures = Enumerable.Range(1, 4).Select(i => new Texture("Blood " + i, 720, 1280)).ToArray();
		healthBar.LocalizationFontGeneral = fontGeneral;
		healthBar.LocalizationFontTurkish = fontTurkish;

		HealthBarBoss bossBar = Add<HealthBarBoss>(new GameObject("Boss Health Bar"), "Boss Down");
		bossBar.HealthBarMax = 100;
		bossBar.DamageFromHit = 5;
		// The boss bar gets its own set of four textures, named with Boss.
		bar = BarTextures("Boss");
		bossBar.HealthTextureBack = bar[0];
		bossBar.HealthTextureGreen = bar[1];
		bossBar.HealthTextureOrange = bar[2];
		bossBar.HealthTextureRed = bar[3];
		bossBar.bossDownSounds = Clips("Boss Down", 2);
		bossBar.LocalizationFontGeneral = fontGeneral;
		bossBar.LocalizationFontTurkish = fontTurkish;

		Progress progress = Add<Progress>(new GameObject("Progress"), "Hunt Start");
		progress.LocalizationFontGeneral = fontGeneral;
		progress.LocalizationFontTurkish = fontTurkish;

		Pause pause = Add<Pause>(new GameObject("Pause"), "Click");
		pause.StartButtonClick = new AudioClip("Click");
		pause.PauseButtonPositionX = 0.9f;
		pause.PauseButtonPositionY = 0.01f;
		pause.FacebookButtonPositionX = 0.35f;
		pause.FacebookButtonPositionY = 0.93f;
		pause.LocalizationFontGeneral = fontGeneral;
		pause.LocalizationFontTurkish = fontTurkish;

		// Black and Score are added directly rather than through Add, so neither gets an
		// AudioSource.
		new GameObject("Black").AddComponent<Black>().BlackTexture = new Texture("Black", 16, 16);
		Add<Swoosh>(new GameObject("Swoosh"), "Swoosh").SoundsSwoosh = Clips("Swoosh", 3);
		new GameObject("Score").AddComponent<Score>();
		new GameObject("Boss Fight Controller").AddComponent<BossFightController>();
		Services();
	}
}
