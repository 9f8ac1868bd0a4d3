/*
 * Covers the branches that the jobs rely on: the privacy choice on later launches, defaults on an
 * empty install, survival mode's separate scene, counter and tables, unlocks from the highest
 * level only, the last level, leaving a bomb's trigger, and the crosshair's other cases.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : HostTest
{
	[Fact]
	public void PrivacyLaterAsksAgainNextLaunchAndAcceptedSkipsThePopup()
	{
		Do("load Privacy", "click Privacy onLater", "run 3.2");
		// Later stores 0 and still leads on to the main menu.
		Assert.Equal(0, PlayerPrefs.GetInt("CountPolicy", -1));
		Assert.Equal("MainMenu", Engine.loadedLevelName);
		Do("load Privacy");
		Assert.True(Active("Popup"));
		PlayerPrefs.SetInt("CountPolicy", 1);
		// Once accepted, the popup is skipped, but the menu still follows.
		Do("load Privacy");
		Assert.False(Active("Popup"));
		Do("run 3.2");
		Assert.Equal("MainMenu", Engine.loadedLevelName);
	}

	[Fact]
	public void WithNoStoryProgressStoredLevel1IsPreselectedAndItsWinUnlocksLevel2()
	{
		// With no stored progress, level 1 is selected and stored as the current level.
		Do("load \"Level Selection\"");
		Assert.True(Active("Selected1"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
		StartLevel();
		KillAll();
		Do("run 2.1");
		Assert.Equal(2, PlayerPrefs.GetInt("completed"));
	}

	[Fact]
	public void SurvivalSelectionOpensLevel2AndBackOpensWeaponSelection()
	{
		PlayerPrefs.SetInt("Mode", 2);
		Do("load \"Level Selection\"");
		// Survival starts with only level 1 unlocked.
		Assert.False(Active("Lock1"));
		Assert.True(Active("Lock2"));
		Do("click SurvivalPanel NextButton", "run 0.02");
		Assert.Equal("Level2", Engine.loadedLevelName);
		Do("load \"Level Selection\"", "click SurvivalPanel BackButton");
		Assert.Equal("Weapon Selection", Engine.loadedLevelName);
	}

	[Fact]
	public void SurvivalLevelShowsItsContentAtOnceAndReadsItsOwnTables()
	{
		PlayerPrefs.SetInt("Mode", 2);
		PlayerPrefs.SetInt("currentLevel", 6);
		Do("load Level2");
		// A survival level shows its stage at once, while the objective panel stays up.
		Assert.True(Active("Stage6"));
		Assert.True(Active("ObjectivePanel"));
		Assert.False(Active("MainPanel"));
		Do("run 5.1");
		Assert.Equal(Obj("CompanionSpawn6").transform.position, Obj("Companion").transform.position);
		Assert.Equal(4f, Get<NPCAttack>("Companion").damage);
		Assert.Equal("0/15", Label("EnemyLabel"));
		Assert.Equal("3:34", Label("TimeLabel"));
	}

	[Theory]
	[InlineData("Level1", 1, "completed", 3, "no", 3, true)] // replaying a lower level unlocks nothing
	[InlineData("Level2", 2, "completed1", 1, "yes", 2, false)] // survival has its own count; answered: no dialog
	public void WinUnlocksOnlyFromTheHighestLevel(string scene, int mode, string completedKey, int completed, string rateUs, int after, bool dialog)
	{
		PlayerPrefs.SetInt("Mode", mode);
		PlayerPrefs.SetInt(completedKey, completed);
		PlayerPrefs.SetInt("currentLevel", 1);
		PlayerPrefs.SetString("RateUs", rateUs);
		StartLevel(scene);
		KillAll();
		Do("run 2.1");
		Assert.Equal(after, PlayerPrefs.GetInt(completedKey));
		Assert.Equal(dialog, Active("RateDialog"));
	}

	[Fact]
	public void Level12HidesTheNextButton()
	{
		PlayerPrefs.SetInt("currentLevel", 12);
		Do("load Level1");
		// activeSelf reads the button's own flag, whatever its parents' state.
		Assert.False(Obj("Next").activeSelf);
	}

	[Fact]
	public void LeavingABombsTriggerEmptiesTheBar()
	{
		StartLevel();
		// After 1 s inside the trigger, the bar is about a quarter full.
		Do("move \"FPS Player\" 110 0 -20", "run 1");
		Assert.True(Active("BombBar"));
		Assert.InRange(Get<Image>("BombBar").fillAmount, 0.2f, 0.3f);
		// The next step finds no overlap, so OnTriggerExit empties and hides the bar and clears
		// the count.
		Do("move \"FPS Player\" 0 0 0", "run 0.02");
		Assert.False(Active("BombBar"));
		Assert.Equal(0, Get<Image>("BombBar").fillAmount);
		Assert.Equal(0, Constant.DifcuseBomb);
	}

	[Fact]
	public void OtherThingsAheadTurnTheCrosshairWhiteAndNothingAheadChangesNothing()
	{
		StartLevel();
		// Turned away with nothing ahead, Raycast finds nothing, so the crosshair keeps its
		// earlier red.
		Do("move \"Main Camera\" 105 0 20", "run 0.02", "turn \"Main Camera\" 0 180 0", "run 0.02");
		Assert.Equal(Color.red, Get<GUITexture>("Crosshair(Clone)").color);
		// Moving the player puts a non-enemy object in the ray's path. The test expects white and
		// fire released.
		Do("move \"FPS Player\" 105 0 10", "run 0.02");
		Assert.Equal(Color.white, Get<GUITexture>("Crosshair(Clone)").color);
		Assert.False(Get<InputControl>("FPS Player").fireHold);
	}
}
