/*
 * Checks the in-mission pause. Turning the head one way, then the other, then back to centre opens
 * the pause menu and freezes ships, the player, bullets and missiles. Resume, Replay and Exit are
 * then gazed at from that menu, and escape quits. Positions are captured before a wait and
 * compared after it, so anything frozen has to keep exactly the same position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseTests : MissionTest
{
	[Fact]
	public void TheHeadGestureFreezesTheMissionAndResumeGoesOn()
	{
		Mission(1, 4, 2, 2);
		Wait(1.1f);
		PauseGesture();
		Assert.NotNull(Find("PauseMenuPanel"));
		Vector3[] at = Ships.Select(s => s.transform.position).ToArray();
		Vector3 player = Player.MainPlayer.transform.position;
		Wait(3f);
		Assert.Equal(at, Ships.Select(s => s.transform.position).ToArray());
		Assert.Equal(player, Player.MainPlayer.transform.position);
		Gaze("ResumeButton", 2.5f);
		Assert.Null(Find("PauseMenuPanel"));
		Wait(0.5f);
		Assert.NotEqual(at, Ships.Select(s => s.transform.position).ToArray());
	}

	[Fact]
	public void TurnsFurtherApartThanTheGesturesTimeDoNotPause()
	{
		// Turns 1.6 s apart are too slow to count as the gesture.
		Mission(1, 4);
		Game.Look(0, -40, 0);
		Game.Look(0, 0, 0);
		Wait(1.6f);
		Game.Look(0, 40, 0);
		Game.Look(0, 0, 0);
		Assert.Null(Find("PauseMenuPanel"));
	}

	[Fact]
	public void ReplayRestartsAndExitReturnsToTheBriefingRoomThroughTheFailedAd()
	{
		Mission(1, 4);
		PauseGesture();
		// Replay counts as exactly one more scene load and brings back the mission scene. Exit
		// later leads to the briefing room.
		int loads = Engine.Loads;
		Gaze("ReplayButton", 3f);
		Assert.Equal(loads + 1, Engine.Loads);
		Assert.Equal("ViewCorrectionScene", Engine.SceneName);
		Wait(0.1f);
		PauseGesture();
		Gaze("ExitButton", 3f);
		Assert.Equal("BriefingRoomScene", Engine.SceneName);
	}

	[Fact]
	public void BulletsAndMissilesStopAndResumeWithTheirSpeedAndTimers()
	{
		// Mission 16 with fighter 4 and weapon 5 in both slots. A missile at 16 units/s and a
		// bullet at 180 are placed ahead of it.
		Mission(16, 4, 5, 5);
		Rigidbody missile = Object.Instantiate(Player.Missile, new Vector3(0, 0, 20), Quaternion.identity);
		missile.velocity = Vector3.forward * 16f;
		Rigidbody bullet = Object.Instantiate(Player.FighterBullet[5], new Vector3(0, 0, 10), Quaternion.identity);
		bullet.velocity = Vector3.forward * 180f;
		Wait(0.5f);
		PauseGesture();
		Vector3 missileAt = missile.transform.position, bulletAt = bullet.transform.position;
		Wait(2f);
		Assert.Equal(missileAt, missile.transform.position);
		Assert.Equal(bulletAt, bullet.transform.position);
		// A paused missile has its thrust off. After resuming, the bullet's speed is back to 180,
		// checked to one decimal.
		Assert.False(missile.GetComponent<MissileScript>().Thrust);
		Gaze("ResumeButton", 2.5f);
		Assert.Equal(180f, bullet.velocity.magnitude, 1);
		Wait(0.5f);
		Assert.True(missile.GetComponent<MissileScript>().Thrust);
		Assert.True(missile.transform.position.z > missileAt.z);
		// paused again later, it still goes at its 15 s of flight
		Wait(5f);
		PauseGesture();
		Gaze("ResumeButton", 2.5f);
		Wait(8.5f);
		Assert.True(missile);
		Wait(0.5f);
		Assert.False(missile);
	}

	[Fact]
	public void EscapeQuitsTheGame()
	{
		Mission(1, 4);
		// Escape asks the engine to quit, even in the middle of a mission.
		Game.Key("escape");
		Assert.True(Engine.QuitRequested);
	}
}
