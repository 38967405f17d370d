/*
 * Drives the start menu and briefing room through gazes and timed waits, then checks titles,
 * briefing text, sprites and saved progress. Each test writes saved progress with Veteran or
 * direct prefs calls before Start loads the scene. Briefing text is typed out over time, so the
 * waits and their order decide which page an assert sees. The last tests reload the scene after
 * changing prefs, which checks both what opens on its own and what does not open a second time.
 */
using UnityEngine;
using Xunit;

public class BriefingTests : GameTest
{
	[Fact]
	public void NewPlayerGetsTheHistoryLessonThenTheHangar()
	{
		Start("StartMenu");
		Gaze("PlayButton", 3f);
		Assert.Equal("HISTORY  LESSON", TextOf("Screen2Title"));
		Wait(2f);
		Assert.StartsWith("The year is 2134", TextOf("Screen2Text"));
		// Two seconds in, only part of the first page has been typed, so the text is still shorter
		// than a hundred characters.
		Assert.True(TextOf("Screen2Text").Length < 100);
		// Eighty more seconds bring the lesson to its last page, with its side image and sound.
		Wait(80f);
		Assert.StartsWith("By the time we could react", TextOf("Screen2Text"));
		Assert.Equal("SideImages6", SpriteOf("VictoryPanel1"));
		Assert.True(Played("SoundBox"));
		Gaze("NextButton", 3f);
		Assert.Equal("HangerScene", Engine.SceneName);
	}

	[Fact]
	public void ChoosingAnUnlockedMissionShowsItsBriefingAndSavesIt()
	{
		// With one mission available, Veteran unlocks the mission flags up to missionsAvailable +
		// 1, so Earth levels 1 and 2 can be chosen.
		Veteran(missionsAvailable: 1);
		Start("BriefingRoomScene");
		Gaze("EarthMission1Button", 3f);
		Assert.Equal("EARTH:  LEVEL 1", TextOf("Screen2Title"));
		Assert.Equal("PlanetsImage0", SpriteOf("ScreenPanel0"));
		Assert.Equal("EnemyImages0", SpriteOf("Screen3ImageSlots0"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("MissionSelected"));
		Wait(5f);
		Assert.StartsWith("With heavy casualties", TextOf("Screen2Text"));
		Gaze("BackButton", 3f);
		Assert.True(Find("MissionPanel0").activeSelf);
		// the two-part briefing left half-way does not run on into the next one
		Gaze("EarthMission2Button", 3f);
		Wait(30f);
		Assert.StartsWith("Congratulations! Our base", TextOf("Screen2Text"));
		Gaze("BackButton", 3f);
		// The first Back closes the mission panel and the second leaves the briefing room for the
		// start menu.
		Gaze("BackButton", 3f);
		Assert.Equal("StartMenu", Engine.SceneName);
	}

	[Fact]
	public void LockedMissionButtonsCannotBeGazed()
	{
		Veteran(missionsAvailable: 1);
		Start("BriefingRoomScene");
		Gaze("EarthMission3Button", 3f);
		// Level 3 is still locked, so no text panel opens and MissionSelected keeps the 0 it had
		// after the prefs were wiped.
		Assert.Null(Find("TextPanel0"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("MissionSelected"));
		Assert.False(Find("FinalStrikeButton").GetComponent<UnityEngine.UI.Button>().interactable);
	}

	[Fact]
	public void TheNewlyUnlockedMissionsBriefingOpensItself()
	{
		Veteran(missionsAvailable: 2);
		// Leaving mission3 false marks level 3 as unlocked but not yet briefed, so the room opens
		// its briefing by itself.
		CryptoPlayerPrefsX.SetBool("mission3", false);
		Start("BriefingRoomScene");
		Assert.Equal("EARTH:  LEVEL 3", TextOf("Screen2Title"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("MissionSelected"));
		// On a second load the briefing does not open again.
		Engine.LoadScene("BriefingRoomScene");
		Engine.Step();
		Assert.Null(Find("TextPanel0"));
	}

	[Fact]
	public void BuyingTheF202UnlocksMars()
	{
		Veteran(missionsAvailable: 3, fighter: 1);
		CryptoPlayerPrefsX.SetBool("mission4First", true);
		Start("BriefingRoomScene");
		Assert.Equal("MARS:  LEVEL 1", TextOf("Screen2Title"));
		// Mars level 1 is selection 5, one past the free roam at selection 4, and buying the
		// fighter raises MissionsAvailable from 3 to 4.
		Assert.Equal(4, CryptoPlayerPrefs.GetInt("MissionsAvailable"));
		Assert.Equal(5, CryptoPlayerPrefs.GetInt("MissionSelected"));

		// bought before the free roam's briefing was seen: both open at once, and only the last one is typed
		CryptoPlayerPrefs.SetInt("MissionsAvailable", 3);
		CryptoPlayerPrefsX.SetBool("mission4First", false);
		CryptoPlayerPrefsX.SetBool("mission4Second", false);
		Engine.LoadScene("BriefingRoomScene");
		Wait(20f);
		Assert.Equal("MARS:  LEVEL 1", TextOf("Screen2Title"));
		Assert.StartsWith("You're now in possession", TextOf("Screen2Text"));
	}

	[Fact]
	public void AfterTheFinalStrikeTheVictoryShowsCreditsTimeAndKills()
	{
		Veteran(missionsAvailable: 15, fighter: 4);
		CryptoPlayerPrefsX.SetBool("GameWon", true);
		// Worked values: 1234567 credits shows with thousands separators, and 3725 s is 1 h 2 min
		// 5 s, shown as 01:02:05.
		CryptoPlayerPrefs.SetInt("TotalMoneyEarned", 1234567);
		CryptoPlayerPrefs.SetInt("TimePlaying", 3725);
		CryptoPlayerPrefs.SetInt("AllShuttleDestroyed", 42);
		CryptoPlayerPrefs.SetInt("AllBattleshipDestroyed", 3);
		Start("BriefingRoomScene");
		Assert.Equal("VICTORY", TextOf("Screen2Title"));
		Assert.Equal("1,234,567", TextOf("VictoryText0"));
		Assert.Equal("01:02:05", TextOf("VictoryText1"));
		Assert.Equal("42", TextOf("VictoryText2"));
		Assert.Equal("3", TextOf("VictoryText6"));
		Gaze("NextButton", 3f);
		// Next stays in the briefing room and clears GameWon, so the victory screen does not come
		// back.
		Assert.Equal("BriefingRoomScene", Engine.SceneName);
		Assert.False(CryptoPlayerPrefsX.GetBool("GameWon"));
	}
}
