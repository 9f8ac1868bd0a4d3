using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A test a job of ../shared/JOBS.md, through the host's scenes.</summary>
public class JobTests : HostTest
{
	[Fact]
	public void FirstRunWritesDefaultsAndKeepsSavedValues()
	{
		// A value saved before the first launch must survive the defaults that the main menu
		// writes.
		PlayerPrefs.SetFloat("Cash", 100);
		Do("load MainMenu");
		Assert.Equal(100f, PlayerPrefs.GetFloat("Cash"));
		// The fallback of -1 tells a key that was never written apart from one written as 0.
		Assert.Equal(new[] { 1, 1, 1, 1, 0, 0, 0, 0 },
			new[] { "currentLevel", "completed", "Weapon", "UnLockW1", "UnLockW2", "UnLockW3", "UnLockW4", "UnLockW5" }.Select(k => PlayerPrefs.GetInt(k, -1)));
		Assert.Equal("no", PlayerPrefs.GetString("RateUs"));
	}

	[Fact]
	public void PrivacyAcceptedFillsTheBarAndOpensTheMainMenuAt80Percent()
	{
		Do("load Privacy");
		Assert.True(Active("Popup"));
		// The bar is read after 3 s, and the scene switch is only checked after a further 0.2 s.
		Do("click Privacy onAccept", "run 3");
		Assert.Equal(1, PlayerPrefs.GetInt("CountPolicy"));
		Assert.False(Active("Popup"));
		Assert.Equal(0.6f, Get<Image>("Bar").fillAmount, 3);
		Do("run 0.2");
		Assert.Equal("MainMenu", Engine.loadedLevelName);
	}

	[Fact]
	public void ChosenModeIsStoredAndTheLoadingScreenOpensItsLevelSelection()
	{
		// Mode 2 goes through the Loading scene, which then opens Level Selection with the
		// survival panel.
		Do("load MainMenu", "click ModeSelection OnModeSelect 2");
		Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
		Assert.Equal("Loading", Engine.loadedLevelName);
		Do("run 0.2");
		Assert.Equal("Level Selection", Engine.loadedLevelName);
		Assert.True(Active("SurvivalPanel"));
	}

	[Fact]
	public void LevelSelectionUnlocksUpToTheCompletedCountAndNextOpensTheStoryLevel()
	{
		PlayerPrefs.SetInt("Mode", 1);
		PlayerPrefs.SetInt("completed", 3);
		Do("load \"Level Selection\"");
		// With completed at 3, only levels 1 to 3 are unlocked, so Lock4 alone stays visible.
		Assert.Equal(new[] { false, false, false, true }, new[] { 1, 2, 3, 4 }.Select(n => Active("Lock" + n)));
		Assert.True(Active("Selected3"));
		Assert.Equal(3, PlayerPrefs.GetInt("currentLevel"));
		// Picking locked level 4 disables Next, and picking level 2 enables it again.
		Do("click StoryPanel OnClickLevel 4");
		Assert.False(Get<Button>("Next").interactable);
		Do("click StoryPanel OnClickLevel 2", "click StoryPanel NextButton");
		Assert.True(Get<Button>("Next").interactable);
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
		Assert.True(Active("LoadingPanel"));
		Assert.Contains("Ad: interstitial from chartboost", Printed);
		// The story level 2 still opens the Level1 scene; currentLevel is what decides its
		// content.
		Do("run 0.02");
		Assert.Equal("Level1", Engine.loadedLevelName);
	}

	[Fact]
	public void StoryLevelPlacesPlayerAndCompanionAndHidesItsContentUntilOk()
	{
		// Level 3 selects the PlayerSpawn3 and CompanionSpawn3 points and the level's values from
		// the tables (camera yaw of 30, 120 hit points, companion damage of 3).
		PlayerPrefs.SetInt("currentLevel", 3);
		Do("load Level1");
		Assert.Equal(Obj("PlayerSpawn3").transform.position, Obj("FPS Player").transform.position);
		Assert.Equal(30f, Get<SmoothMouseLook>("Main Camera").originalRotation.eulerAngles.y, 3);
		Assert.True(Active("Companion"));
		Assert.Equal(Obj("CompanionSpawn3").transform.position, Obj("Companion").transform.position);
		Assert.Equal(120f, Get<FPSPlayer>("FPS Player").maximumHitPoints);
		Assert.Equal(3f, Get<NPCAttack>("Companion").damage);
		// The stage stays hidden until OK is pressed on the briefing.
		Assert.False(Active("Stage3"));
		Do("run 0.2", "click GameController OkButton", "run 0.02");
		Assert.True(Active("Stage3"));
	}

	[Fact]
	public void BriefingTypesTheLevelTextAndOkStartsTheLevel()
	{
		PlayerPrefs.SetInt("currentLevel", 1);
		Do("load Level1", "run 0.12");
		Assert.True(Active("ObjectivePanel"));
		// At 1.42 s in total, only the first two letters have been typed, and OK is not offered
		// until the text is complete.
		Do("run 1.3");
		Assert.Equal("El", Label("Briefing"));
		Assert.Contains("Sound: textSound", Printed);
		Assert.False(Active("OK"));
		Do("run 5.8");
		Assert.Equal("Elite Commando, your first mission is kill the terrorist.", Label("Briefing"));
		Assert.True(Active("OK"));
		Do("click GameController OkButton", "run 0.02");
		Assert.False(Active("ObjectivePanel"));
		Assert.True(Active("MainPanel"));
		Assert.True(Active("Stage1"));
	}

	[Fact]
	public void HudShowsKillsAndTheTimeLeft()
	{
		// OK is not pressed here. The labels show none of level 1's four enemies killed and the
		// remaining time.
		Do("load Level1", "run 5.1");
		Assert.Equal("0/4", Label("EnemyLabel"));
		Assert.Equal("1:54", Label("TimeLabel"));
	}

	[Fact]
	public void TimeUpFailsTheLevelAndPaysForKills()
	{
		PlayerPrefs.SetFloat("Cash", 6000);
		StartLevel();
		// Each hit of 100 damage counts as a kill. Running 120 s lets the timer run out.
		Do("click Enemy1_1 ApplyDamage 100", "click Enemy1_2 ApplyDamage 100", "run 120");
		Assert.True(Active("FailPanel"));
		Assert.Equal(0, Time.timeScale);
		// 6000 plus 600, which is 300 for each of the two kills.
		Assert.Equal(6600f, PlayerPrefs.GetFloat("Cash"));
		Assert.Equal(new[] { "2", "0:0", "$ 600" }, new[] { "InfoKills", "InfoTime", "InfoCash" }.Select(Label));
		Assert.Contains("Ad: interstitial from unity", Printed);
	}

	[Fact]
	public void KillingEveryEnemyCompletesTheLevelTwoSecondsLater()
	{
		PlayerPrefs.SetInt("completed", 1);
		PlayerPrefs.SetInt("currentLevel", 1);
		StartLevel();
		// The enemy only disappears after both hits of 60 damage.
		Do("click Enemy1_1 ApplyDamage 60", "click Enemy1_1 ApplyDamage 60");
		Assert.False(Active("Enemy1_1"));
		Assert.Contains("Sound: enemyDiedSound", Printed);
		KillAll();
		Assert.Equal(4, Constant.killEnemy);
		// The complete panel must not show at 1.9 s but must show by 2.1 s.
		Do("run 1.9");
		Assert.False(Active("CompletePanel"));
		Do("run 0.2");
		Assert.True(Active("CompletePanel"));
		// The win raises completed from 1 to 2 because level 1 was the highest unlocked level.
		Assert.Equal(1200f, PlayerPrefs.GetFloat("Cash"));
		Assert.Equal(2, PlayerPrefs.GetInt("completed"));
		Assert.True(Active("RateDialog"));
		Assert.Contains("iTween: camera fades to 1", Printed);
	}

	[Fact]
	public void PauseFreezesTheLevelAndResumeRestoresIt()
	{
		// Pausing stops time and silences the music by deactivating its object and zeroing its
		// volume. Resuming must undo both.
		Do("load Level1", "click GameController OnPause");
		Assert.True(Active("PausePanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Active("Level Music"));
		Assert.Equal(0, Get<AudioSource>("Level Music").volume);
		Assert.Contains("Ad: interstitial from admob", Printed);
		Do("click GameController OnResume");
		Assert.False(Active("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("Level Music"));
		Assert.Equal(1, Get<AudioSource>("Level Music").volume);
	}

	[Fact]
	public void RestartReloadsTheLevelWithItsStateReset()
	{
		StartLevel();
		// The restart is made from the pause menu, so the time scale has to come back from 0 to 1.
		Do("click Enemy1_1 ApplyDamage 100", "click GameController OnPause", "click GameController OnRestart");
		Assert.Equal(0, Constant.killEnemy);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("Stage1"));
		// activeSelf shows that the damaged enemy is back in the reloaded scene.
		Assert.True(Obj("Enemy1_1").activeSelf);
		Assert.Contains("Ad: interstitial from chartboost", Printed);
	}

	[Fact]
	public void MainMenuButtonOpensTheMainMenu()
	{
		Do("load Level1", "click GameController MainMenu");
		Assert.Equal("MainMenu", Engine.loadedLevelName);
		Assert.True(Constant.isMoveToLevelSelection);
		Assert.Contains("Ad: interstitial from unity", Printed);
	}

	[Fact]
	public void NextLevelRaisesTheCurrentLevelAndOpensLevelSelection()
	{
		PlayerPrefs.SetInt("completed", 2);
		Do("load Level1");
		// NextLevel is called directly, and the requested scene load is finished with
		// Engine.LoadPending instead of a run command.
		Get<GameController>("GameController").NextLevel();
		Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
		Engine.LoadPending();
		Assert.Equal("Level Selection", Engine.loadedLevelName);
	}

	/// <summary>
	/// Rate and Never both store yes, but only Rate opens the store page. Later leaves the answer
	/// as no, so the dialog can be offered again.
	/// </summary>
	[Theory]
	[InlineData("Rate", "yes", true)]
	[InlineData("Never", "yes", false)]
	[InlineData("Later", "no", false)]
	public void RateDialogStoresTheAnswerAndHides(string answer, string stored, bool opensStorePage)
	{
		PlayerPrefs.SetString("RateUs", "no");
		StartLevel();
		// The dialog appears with the win, about 2 s after the last kill.
		KillAll();
		Do("run 2.1", "click RateDialog " + answer);
		Assert.False(Active("RateDialog"));
		Assert.Equal(stored, PlayerPrefs.GetString("RateUs"));
		Assert.Equal(opensStorePage, Printed.Contains("Open URL: " + Constant.GalvodexURLRate));
	}

	[Fact]
	public void MoreGamesClicksAndOpensThePublishersPage()
	{
		Do("load MainMenu", "click MoreGames RateButtonClick");
		Assert.Contains("Sound: ButtonClick", Printed);
		Assert.Contains("Open URL: " + Constant.GalvodexURLMoreApp, Printed);
	}

	[Fact]
	public void EachPromotionOpensItsOwnStorePage()
	{
		Do("load MainMenu", "click Promo _OnPromoLink1", "click Promo _OnPromoLink2", "click Promo _OnPromoLink3");
		// Three distinct URL lines show that no two promotions share a link.
		Assert.Equal(3, Printed.Split('\n').Where(l => l.StartsWith("Open URL: ")).Distinct().Count());
	}

	[Fact]
	public void WatchedVideoAddsCashOnlyWhileEnabled()
	{
		Do("load MainMenu", "click Rewarded showVideo");
		// One watched video from a fresh install gives 8500.
		Assert.Equal(8500f, PlayerPrefs.GetFloat("Cash"));
		// With its object inactive, a direct call to showVideo must leave the cash unchanged.
		Obj("Rewarded").SetActive(false);
		Get<GameRewarded>("Rewarded").showVideo();
		Assert.Equal(8500f, PlayerPrefs.GetFloat("Cash"));
	}

	[Fact]
	public void StandingInABombsTriggerDefusesIt()
	{
		StartLevel();
		// Physics.Step sends OnTriggerStay every step while the player's and the bomb's spheres
		// overlap. After 4.5 s inside, the bomb counts as defused, and its collider, map marker
		// and light are turned off.
		Do("move \"FPS Player\" 110 0 -20", "run 4.5");
		Assert.False(Active("BombBar"));
		Assert.False(Get<CapsuleCollider>("Bomb1_1").enabled);
		Assert.False(Get<MapMarker>("Bomb1_1").isActive);
		Assert.False(Active("Bomb1_1Light"));
		Assert.Equal(1, Constant.DifcuseBomb);
	}

	[Fact]
	public void EnemyAheadTurnsTheCrosshairRedAndHoldsFire()
	{
		StartLevel();
		// From this spot the camera's ray first enters an enemy's sphere, so the crosshair turns
		// red and fire is held.
		Do("move \"Main Camera\" 105 0 20", "run 0.02");
		Assert.Equal(Color.red, Get<GUITexture>("Crosshair(Clone)").color);
		Assert.True(Get<InputControl>("FPS Player").fireHold);
	}

	[Fact]
	public void MobileButtonsSetTheirInputAndTheCameraButtonSwitchesThirdPerson()
	{
		Do("load Level1");
		Assert.Same(Get<InputMobile>("Mobile Controls"), InputMobile._Instance);
		var input = Get<InputControl>("FPS Player");
		foreach (var (button, field) in new[] { ("_MoveLeft", "leftHold"), ("_MoveRight", "rightHold"), ("_MoveForward", "forwardHold"),
			("_MoveBackward", "backHold"), ("_Run", "sprintHold"), ("_ReloadWeapon", "reloadPress"), ("_Shoot", "fireHold"), ("_Jump", "jumpPress"),
			("use", "useHold"), ("pause", "pausePress"), ("thrownObject", "throwHold"), ("dropWeapon", "dropPress"), ("_Zoom", "zoomHold") })
		{
			// Each button is pressed with true, and its InputControl field is read back by name
			// through reflection. The button's name is the failure message, so a failing case
			// names its button.
			Do("click \"Mobile Controls\" " + button + " true");
			Assert.True((bool)typeof(InputControl).GetField(field).GetValue(input), button);
		}
		// _ThirdPerson toggles the view, so a second press turns third person off again.
		Do("click \"Mobile Controls\" _WeaponChange -1", "click \"Mobile Controls\" _ThirdPerson");
		Assert.Equal(-1, input.mouseWheel);
		Assert.True(Get<CameraControl>("Main Camera").thirdPersonActive);
		Do("click \"Mobile Controls\" _ThirdPerson");
		Assert.False(Get<CameraControl>("Main Camera").thirdPersonActive);
	}

	[Fact]
	public void TerrainLayersGetTheNewTexturesAndKeepTheirTiling()
	{
		Do("load Level1");
		var layers = Get<Terrain>("Terrain").terrainData.splatPrototypes;
		// The layers take the new textures but keep their earlier tile size and offset.
		Assert.Equal(new[] { "Sand", "Snow" }, layers.Select(l => l.texture.name));
		Assert.Equal(new[] { new Vector2(15, 15), new Vector2(10, 10) }, layers.Select(l => l.tileSize));
		Assert.Equal(new[] { new Vector2(3, 1), new Vector2(2, 1) }, layers.Select(l => l.tileOffset));
	}

	[Fact]
	public void AudioManagerPlaysEachClipAndSkipsAMissingOne()
	{
		Do("load MainMenu");
		string[] calls = { "buttonSound", "buttonSound1", "levelFailSound", "levelCompleteSound", "txtWriteeSound", "EnemyDeath" };
		foreach (var call in calls) Do("click \"Audio Manager\" " + call);
		Assert.Equal(new[] { "ButtonClick", "ButtonClick1", "LevelFialSound", "LevelCompleteSound", "textSound", "enemyDiedSound" },
			Printed.Split('\n').Where(l => l.StartsWith("Sound: ")).Select(l => l.Substring(7).Trim()));
		Get<AudioManager>("Audio Manager").LevelFialSound = null;
		// With its clip set to null, the call prints nothing, so the count of sound lines stays at
		// 6.
		Do("click \"Audio Manager\" levelFailSound");
		Assert.Equal(6, Printed.Split('\n').Count(l => l.StartsWith("Sound: ")));
	}

	[Fact]
	public void FreeFlyTurnsWithTheMouseAndMovesAlongItsFacing()
	{
		// Each axis is reset right after one 0.02 s step, so only that step is turned or moved.
		Do("load FreeFly", "axis \"Mouse X\" 6", "run 0.02", "axis \"Mouse X\" 0", "axis Vertical 1", "run 0.02", "axis Vertical 0");
		var position = Obj("Main Camera").transform.position;
		Assert.Equal(15, position.x, 3);
		Assert.Equal(0, position.z, 3);
		// Even a Mouse Y input of 100 leaves rotationY at 90.
		Do("axis \"Mouse Y\" 100", "run 0.02", "axis \"Mouse Y\" 0");
		Assert.Equal(90, Get<FreeFly>("Main Camera").rotationY);
	}
}
