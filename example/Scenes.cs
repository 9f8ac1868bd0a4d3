// The build's scenes, laid out with the scripts' own classes as the editor would have saved them: objects,
// components, their fields and which start active. Build indices follow the order of Register.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene is a method or lambda that only builds objects. The engine holds back Awake and
/// OnEnable until the whole layout exists, so a script's fields can be wired after its AddComponent
/// call.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Registration order fixes the build index. Privacy is 0, which Main opens first, and FreeFly
	/// is 7.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Privacy", Privacy);
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("Loading", () => New("Loading").AddComponent<Loading>());
		Engine.AddScene("Weapon Selection", () => Audio("Music")); // its screen is not among the scripts
		Engine.AddScene("Level Selection", LevelSelection);
		Engine.AddScene("Level1", () => Level(true));
		Engine.AddScene("Level2", () => Level(false));
		// The camera is active and tagged MainCamera, so Camera.main finds it.
		Engine.AddScene("FreeFly", () => { var c = New("Main Camera", null, true, "MainCamera"); c.AddComponent<Camera>(); c.AddComponent<FreeFly>(); });
	}

	/// <summary>
	/// The GameObject constructor already enters the object in the open scene. A child of an
	/// inactive object is inactive in the hierarchy whatever its own flag, because
	/// activeInHierarchy walks up the parents.
	/// </summary>
	static GameObject New(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		if (parent != null) o.transform.SetParent(parent.transform);
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// The object is placed on the ground plane y = 0 and turned by yaw degrees about the vertical.
	/// At(o, 200, 0, 20) gives position (200, 0, 0) and euler angles (0, 20, 0).
	/// </summary>
	static GameObject At(GameObject o, float x, float z, float yaw = 0)
	{
		o.transform.position = new Vector3(x, 0, z);
		o.transform.eulerAngles = new Vector3(0, yaw, 0);
		return o;
	}

	/// <summary>The Audio Manager, a clip for each of its clip fields, and the scene's music as adSource[0].</summary>
	static AudioSource Audio(string music)
	{
		var o = New("Audio Manager");
		o.AddComponent<AudioSource>();
		var manager = o.AddComponent<AudioManager>();
		// Every public AudioClip field of AudioManager gets a clip named after that field, so the
		// stub's PlayOneShot prints the field name.
		foreach (var f in typeof(AudioManager).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(manager, new AudioClip { name = f.Name });
		// The music source sits on its own object, named by the argument. It is returned so that
		// Level can also hand it to the controller.
		manager.adSource = new[] { New(music).AddComponent<AudioSource>() };
		return manager.adSource[0];
	}

	static Text Label(string name, GameObject parent) { return New(name, parent).AddComponent<Text>(); }

	static void Privacy()
	{
		Audio("Music");
		var privacy = New("Privacy").AddComponent<PrivacyScript>();
		privacy.popup = New("Popup");
		privacy.bar = New("Bar").AddComponent<Image>();
		// The progress bar starts empty; Image.fillAmount clamps any value to 0..1.
		privacy.bar.fillAmount = 0;
	}

	static void MainMenu()
	{
		Audio("Music");
		New("Defaults").AddComponent<VariableIntilize>();
		New("ModeSelection").AddComponent<modeSelection>();
		New("MoreGames").AddComponent<RateButton>();
		New("Promo").AddComponent<PromoScript>();
		New("Rewarded").AddComponent<GameRewarded>();
	}

	static void LevelSelection()
	{
		Audio("Music");
		// A stored Mode other than 2, or no Mode at all, lays out the story panel. Survival needs
		// Mode 2, as stored by modeSelection.
		bool story = PlayerPrefs.GetInt("Mode", 1) != 2;
		var panel = New(story ? "StoryPanel" : "SurvivalPanel");
		// There is one button, one lock and one selected marker for each entry of
		// Constant.enemyArr, numbered in their names from 1.
		int count = Constant.enemyArr.Length;
		GameObject[] level = new GameObject[count], lockImg = new GameObject[count], replaceImage = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			level[i] = New("LevelButton" + (i + 1), panel);
			lockImg[i] = New("Lock" + (i + 1), level[i]);
			replaceImage[i] = New("Selected" + (i + 1), level[i]);
		}
		// dynamic lets the same assignments reach whichever script was added, binding the field
		// names at run time. The cast gives both branches of the conditional one type.
		dynamic manager = story ? panel.AddComponent<LevelManager>() : (MonoBehaviour)panel.AddComponent<LevelManager1>();
		// The loading panel starts inactive under the panel.
		manager.loading = New("LoadingPanel", panel, false);
		manager.level = level;
		manager.lockImg = lockImg;
		manager.replaceImage = replaceImage;
		var next = New("Next", panel);
		next.AddComponent<Button>();
		manager._next = next;
	}

	/// <summary>Level1 (story) and Level2 (survival): the same layout, each with its own set-up script.</summary>
	static void Level(bool story)
	{
		// The level music source is both adSource[0] of the Audio Manager and the controller's
		// bgSound.
		var music = Audio("Level Music");
		var gc = New("GameController").AddComponent<GameController>();
		gc.bgSound = music;
		var setup = New("Level Setup");
		var canvas = New("Canvas");
		// The result panels and the rate dialog all start hidden under the canvas.
		gc.pausePanel = New("PausePanel", canvas, false);
		gc.congratxPanel = New("CongratxPanel", canvas, false);
		gc.gFailPanel = New("FailPanel", canvas, false);
		gc.gCompletePanel = New("CompletePanel", canvas, false);
		// Next is a child of CompletePanel, so it stays inactive in the hierarchy until that panel
		// is shown.
		gc._next = New("Next", gc.gCompletePanel);
		gc.RateDialog = New("RateDialog", canvas, false);
		gc.RateDialog.AddComponent<RateUsScript>();
		// Survival opens on the objective briefing and story on the main HUD panel; exactly one of
		// the two starts active.
		gc.objectivePanel = New("ObjectivePanel", canvas, !story);
		var briefing = New("Briefing", gc.objectivePanel);
		briefing.AddComponent<Text>();
		// The OK button starts hidden under the objective panel.
		briefing.AddComponent<UITextTypeWriter>().OkButton = New("OK", gc.objectivePanel, false);
		gc.mainPanel = New("MainPanel", canvas, story);
		gc.lblEnemy = Label("EnemyLabel", gc.mainPanel);
		gc.lblTime = Label("TimeLabel", gc.mainPanel);
		gc.bombBar = New("BombBar", gc.mainPanel).AddComponent<Image>();
		// The infoLbl entries are in the order kills, time, cash.
		gc.infoLbl = new[] { Label("InfoKills", gc.congratxPanel), Label("InfoTime", gc.congratxPanel), Label("InfoCash", gc.congratxPanel) };

		var player = New("FPS Player", null, true, "Player");
		player.AddComponent<InputControl>();
		player.AddComponent<FPSPlayer>();
		player.AddComponent<CapsuleCollider>();
		var camera = New("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothMouseLook>();
		camera.AddComponent<CameraControl>();
		camera.AddComponent<ChangeAimColor>();
		New("Crosshair(Clone)").AddComponent<GUITexture>();
		// The companion starts inactive; its spawn points go to the set-up script below.
		var companion = New("Companion", null, false);
		companion.AddComponent<CharacterDamage>();
		companion.AddComponent<NPCAttack>();
		New("Mobile Controls").AddComponent<InputMobile>();

		var terrainObject = New("Terrain");
		var terrain = terrainObject.AddComponent<Terrain>();
		// There are two terrain layers, Grass tiled at 15 and Rock at 10, which Show prints as
		// layer0 and layer1.
		terrain.terrainData = new TerrainData { splatPrototypes = new[] { Splat("Grass", 15), Splat("Rock", 10) } };
		var textures = terrainObject.AddComponent<TerrainTextureChnage>();
		textures.terrain = terrain;
		textures.TextureIn = new[] { new Texture2D { name = "Sand" }, new Texture2D { name = "Snow" } };

		// Level n lies around x = 100 n: its enemies 30 ahead of the spawn points, its bombs 20 behind.
		int count = Constant.enemyArr.Length;
		GameObject[] levels = new GameObject[count], playerPos = new GameObject[count], companionPos = new GameObject[count];
		// n counts levels from 1, while the arrays and Constant tables are read at n - 1.
		// enemyArr1 and BombArr need at least as many entries as enemyArr.
		for (int n = 1; n <= count; n++)
		{
			var level = levels[n - 1] = New("Stage" + n);
			// For n = 2 the player spawn is at (200, 0, 0) facing 20 degrees, and the companion
			// spawn is 2 units along x at (202, 0, 0).
			playerPos[n - 1] = At(New("PlayerSpawn" + n, level), 100 * n, 0, 10 * n);
			companionPos[n - 1] = At(New("CompanionSpawn" + n, level), 100 * n + 2, 0, 10 * n);
			// Enemy counts come from enemyArr in story and from enemyArr1 in survival.
			for (int k = 1; k <= (story ? Constant.enemyArr : Constant.enemyArr1)[n - 1]; k++)
			{
				// Enemies are tagged Flesh; in level 2, enemy 3 stands at (215, 0, 30).
				var enemy = At(New("Enemy" + n + "_" + k, level, true, "Flesh"), 100 * n + 5 * k, 30);
				enemy.AddComponent<CharacterDamage>();
				enemy.AddComponent<CapsuleCollider>();
			}
			for (int k = 1; k <= Constant.BombArr[n - 1]; k++)
			{
				// Bombs are spread 10 apart along x; in level 1, bomb 1 is at (110, 0, -20).
				var bomb = At(New("Bomb" + n + "_" + k, level), 100 * n + 10 * k, -20);
				bomb.AddComponent<DifuseBombScript>();
				var trigger = bomb.AddComponent<CapsuleCollider>();
				// Each bomb has a trigger of radius 1.5 around it.
				trigger.isTrigger = true;
				trigger.radius = 1.5f;
				bomb.AddComponent<MapMarker>();
				// Each bomb gets a child light named after it, such as Bomb1_1Light.
				New(bomb.name + "Light", bomb);
			}
		}
		// This uses the same run-time binding as LevelSelection, choosing PlayerInitlize for story
		// and PlayerInitlize1 for survival.
		dynamic init = story ? setup.AddComponent<PlayerInitlize>() : (MonoBehaviour)setup.AddComponent<PlayerInitlize1>();
		init.fpsPlayer = player;
		init.fpsCamera = camera;
		init.fpsCompanion = companion;
		init.level = levels;
		init.playerPos = playerPos;
		init.companionPos = companionPos;
	}

	static SplatPrototype Splat(string texture, float size)
	{
		// The tileOffset x is a fifth of the size: Grass 15 gives (3, 1) and Rock 10 gives (2, 1).
		return new SplatPrototype { texture = new Texture2D { name = texture }, tileSize = new Vector2(size, size), tileOffset = new Vector2(size / 5, 1) };
	}
}
