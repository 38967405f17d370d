/*
 * Covers the splash screen and the start menu: how long the splash lasts, Play keeping the music
 * position for the briefing room, the options animations, and stepping gaze time and volume up to
 * their limits with an error tone at each end. Both settings start at the 2 s and 0.5 that the
 * base class seeds. The last test checks that these two settings survive the reset while progress
 * does not.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashOpensTheMainMenuAfterTwoSeconds()
	{
		Start("First");
		// At 1.8 s the splash is still up, and by 2.8 s the menu has opened.
		Wait(1.8f);
		Assert.Equal("First", Engine.SceneName);
		Wait(1f);
		Assert.Equal("StartMenu", Engine.SceneName);
	}

	[Fact]
	public void PlayClicksAndOpensTheBriefingRoomKeepingTheMusicPosition()
	{
		Start("StartMenu");
		Wait(5f);
		Gaze("PlayButton", 3f);
		Assert.True(Played("MenuAudioSource0"));
		Assert.Equal("BriefingRoomScene", Engine.SceneName);
		// After 5 s of waiting and a 3 s gaze, the saved music time lies between 7 and 8 s. The
		// briefing room's music continues from there.
		Assert.InRange(PlayerPrefs.GetFloat("AmbientTime"), 7f, 8f);
		Assert.InRange(Script<MissionControlScript>().AmbientSound.time, 7f, 8.5f);
	}

	[Fact]
	public void OptionsPanelRunsTheAnimationsForwardThenBackward()
	{
		Start("StartMenu");
		Gaze("OptionsButton", 2.5f);
		var menu = Script<MainMenuScript>();
		foreach (Animation a in new[] { menu.MainCameraAnim, menu.CanvasAnim, menu.PlanetEarthAnim, menu.SunAnim })
			Assert.True(a.isPlaying && a.states[0].speed == 1);
		Wait(0.5f);
		Gaze("OptionsBackButton", 2.5f);
		foreach (Animation a in new[] { menu.MainCameraAnim, menu.CanvasAnim, menu.PlanetEarthAnim, menu.SunAnim })
			Assert.True(a.isPlaying && a.states[0].speed == -1);
	}

	[Fact]
	public void GazeTimeStepsUpIsSavedAndUsedByTheNextScene()
	{
		Start("StartMenu");
		Gaze("OptionsGazeUpButton", 2f);
		// One step up from the seeded 2 s shows 2.8s, and the next scene reads 2.8 back from
		// prefs.
		Assert.Equal("2.8s", TextOf("GazeTimerText"));
		Engine.LoadScene("BriefingRoomScene");
		Engine.Step();
		Assert.Equal(2.8f, Script<MissionControlScript>().GazeTimer);
	}

	[Fact]
	public void GazeTimeStopsAtThreeAndAtPointSixWithTheErrorTone()
	{
		Start("StartMenu");
		Gaze("OptionsGazeUpButton", 5f);
		// A long gaze stops at 3s and plays the error tone. Going down stops at 0.6s, which is
		// also saved.
		Assert.Equal("3s", TextOf("GazeTimerText"));
		Assert.True(Played("MenuAudioSource5"));
		Gaze("OptionsGazeDownButton", 8f);
		Assert.Equal("0.6s", TextOf("GazeTimerText"));
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("GazeTimer"));
	}

	[Fact]
	public void VolumeStepsUpAndTheMusicFollows()
	{
		Start("StartMenu");
		Gaze("OptionsVolUpButton", 2.6f);
		// One step raises 0.5 to 0.6, shown as 60% and also saved.
		Assert.Equal("60%", TextOf("VolumeText"));
		Assert.Equal(0.6f, Script<MainMenuScript>().AmbientSound.volume);
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("AmbientVol"));
	}

	[Fact]
	public void VolumeEndsAtHundredAndZeroWithTheErrorTone()
	{
		Start("StartMenu");
		Gaze("OptionsVolUpButton", 8f);
		Assert.Equal("100%", TextOf("VolumeText"));
		Assert.True(Played("MenuAudioSource5"));
		Gaze("OptionsVolDownButton", 14f);
		Assert.Equal("0%", TextOf("VolumeText"));
		// At the bottom, 0% is saved as 0.01, not as zero.
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("AmbientVol"));
	}

	[Fact]
	public void ResetClearsProgressAndKeepsGazeTimeAndVolumeOnlyAfterFiveSeconds()
	{
		Veteran(missionsAvailable: 4, money: 9000);
		PlayerPrefs.SetFloat("GazeTimer", 1.4f);
		Start("StartMenu");
		// A 4.5 s gaze at Reset changes nothing. A 6 s gaze clears Money, missions and FirstTime,
		// while the gaze time of 1.4 and the volume of 0.5 stay.
		Gaze("OptionsResetButton", 4.5f);
		Assert.Equal(9000, CryptoPlayerPrefs.GetInt("Money"));
		Gaze("OptionsResetButton", 6f);
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("Money"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("MissionsAvailable"));
		Assert.False(CryptoPlayerPrefsX.GetBool("FirstTime"));
		Assert.Equal(1.4f, PlayerPrefs.GetFloat("GazeTimer"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("AmbientVol"));
	}
}
