/*
 * Plays the NewMenu scene through clicks and timed frames and checks the camera tour, the panel
 * switches, the desert lock and its message, which level buttons unlock from PlayerPrefs, where
 * level buttons lead, and the store links.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void CameraToursThePathFor100SecondsFromAPausedGame()
	{
		// Frame scales each step by timeScale, so the tour has to move from a paused start. The
		// path is 20 + 10 = 30 long, so half of 100 seconds puts the camera 15 along its first
		// leg.
		Time.timeScale = 0;
		Play("NewMenu", "50");
		Assert.False(Active("DesertMessage"));
		Near(new Vector3(15, 0, 0), Get("Main Camera").transform.position);
		Play("50");
		Near(new Vector3(20, 0, 10), Get("Main Camera").transform.position);
	}

	[Fact]
	public void PlayScene1AndBackSwitchThePanels()
	{
		Play("NewMenu", "Menu.Play");
		Assert.False(Active("FirstPanel"));
		Assert.True(Active("MapChoice"));
		Assert.Contains("sound: menubtnsound", Output);
		Play("Menu.Scene1");
		Assert.Equal("Maidow", Main_Menu.mode);
		Assert.True(Active("LevelGrid"));
		Assert.False(Active("DesertLocked"));
		Play("Menu.Back");
		Assert.True(Active("FirstPanel"));
		Assert.False(Active("MapChoice"));
		Assert.False(Active("LevelGrid"));
	}

	[Fact]
	public void DesertOpensOnlyAfterMaidowLevel6AndItsLockShowsAMessageFor5Seconds()
	{
		Play("NewMenu", "Menu.Play", "Menu.Scene2");
		Assert.Equal("Desert", Main_Menu.mode);
		Assert.False(Active("LevelGrid"));
		Play("Menu.DesertLockButton", "4.8");
		// The message is still shown at 4.8 seconds and hidden by 5.
		Assert.True(Active("DesertMessage"));
		Play("0.2");
		Assert.False(Active("DesertMessage"));
		Play("M_Level6=1", "Menu.Scene2");
		Assert.True(Active("LevelGrid"));
	}

	[Fact]
	public void GridRelocksWhenEnabledAndUnlocksTheMapsLevelsWhoseKeyIs1()
	{
		var allLocked = new bool[6];
		Play("M_Level2=2", "M_Level3=1", "NewMenu", "Menu.Scene1");
		// Right after the grid is enabled, every level is locked; the unlocks come in the next
		// frame.
		Assert.Equal(allLocked, Unlocked());
		Play("0.1");
		// Level 1 opens with no key set, and level 3 because its key is 1; level 2's key of 2 does
		// not count.
		Assert.Equal(new[] { true, false, true, false, false, false }, Unlocked());
		Play("M_Level6=1", "D_Level1=2", "D_Level5=1", "Menu.Back", "Menu.Scene2");
		Assert.Equal(allLocked, Unlocked());
		Play("0.1");
		// In Desert mode only D_ keys count: D_Level1=2 keeps level 1 locked, and D_Level5=1 opens
		// level 5.
		Assert.Equal(new[] { false, false, false, false, true, false }, Unlocked());
	}

	static bool[] Unlocked()
	{
		return Enumerable.Range(1, 6).Select(i =>
		{
			// Each level's open button and locked button must always be opposite, so one read
			// answers for both.
			Assert.NotEqual(Active("Level" + i), Active("Locked" + i));
			return Active("Level" + i);
		}).ToArray();
	}

	[Theory]
	[InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6)]
	public void LevelButtonStoresItsLevelAndOpensTheMaidowMission(int level)
	{
		Play("NewMenu", "Menu.Scene1", "LevelGrid.Level_Selection" + level);
		Assert.Equal("MissionMaidow", Application.loadedLevelName);
		Assert.Equal(level, PlayerPrefs.GetInt("currentLevel"));
		Assert.Contains("sound: buttonSound", Output);
	}

	[Fact]
	public void DesertLevelOpensOnlyAfterMaidowLevel6AndBackReopensTheMenu()
	{
		// Scene2 sets Desert mode while the grid stays open from Scene1; without M_Level6, a level
		// button stores its number but loads no mission.
		Play("NewMenu", "Menu.Scene1", "Menu.Scene2", "LevelGrid.Level_Selection4");
		Assert.Equal("NewMenu", Application.loadedLevelName);
		Assert.Equal(4, PlayerPrefs.GetInt("currentLevel"));
		Play("LevelGrid.Back");
		Assert.True(Active("FirstPanel"));
		Assert.False(Active("LevelGrid"));
		Play("M_Level6=1", "Menu.Scene2", "LevelGrid.Level_Selection5");
		Assert.Equal("MissionDesert", Application.loadedLevelName);
	}

	[Fact]
	public void ShareAndRateOpenTheirStoreLinks()
	{
		Play("NewMenu", "Menu.Share", "Menu.Rate");
		Assert.Contains("open URL: https://play.google.com/store/apps/dev?id=", Output);
		Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.game", Output);
	}
}
