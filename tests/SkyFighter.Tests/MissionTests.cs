/*
 * Flies missions started through MissionTest.Mission, which saves the fighter, its armed slots and
 * the selected mission before loading the mission scene. Tests steer with Game.Look or Aim and
 * step the engine one frame at a time where a hit has to be caught. They then read the mission
 * script's counters, the player's UI and the saved prefs. Some tests change prefs after Mission
 * and load the scene again, so the new run reads the changed values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : MissionTest
{
	[Fact]
	public void TheChosenMissionStartsWithItsSkyWavesStatsAndRadar()
	{
		// Mission 1 flown with fighter 0, with its first two slots armed with weapon 0.
		Mission(1, 0, 0, 0);
		Wait(2f);
		Assert.Equal("skybox0", RenderSettings.skybox.name);
		Assert.Equal(2, Ships.Length);
		// The first Earth level sends shuttles (EnemyType 0) with 20 health and speed 9: two by 2
		// s, and four by 16 s.
		Assert.All(Ships, s => Assert.True(s.EnemyType == 0 && s.MaxHealth == 20 && s.EnemyFighterSpeed == 9f));
		Assert.StartsWith("RADAR:\nShuttle  0.", Player.ProximityText.text);
		Wait(14f);
		Assert.Equal(4, Ships.Length);
	}

	[Fact]
	public void TheHistoryMissionTeachesSixInstructions()
	{
		// There is no Veteran, so FirstTime is unset and the scene runs the history mission. Only
		// the fighter data and colours are seeded.
		for (int i = 0; i < 5; i++) CryptoPlayerPrefsX.SetIntArray("FighterInfo" + i, new[] { 6, 6, 6, 6, 6, 6, 6, 6 });
		CryptoPlayerPrefsX.SetIntArray("FighterColorATM", new[] { 0, 1, 2, 3, 4 });
		Start("ViewCorrectionScene");
		Wait(1.1f);
		Assert.Equal("This is a tutorial on how to control your ship.", TextOf("InstructionsText"));
		// Pausing is off while the instructions run. It turns on once the panel closes, and
		// FirstTime is saved then.
		Assert.False(Player.CanPause);
		Wait(36f);
		Assert.StartsWith("Now go and destroy", TextOf("InstructionsText"));
		Wait(8f);
		Assert.Null(Find("InstructionsPanel"));
		Assert.True(Player.CanPause);
		Assert.True(CryptoPlayerPrefsX.GetBool("FirstTime"));
	}

	[Fact]
	public void TheFighterTurnsWhereTheHeadLooksAndFliesOn()
	{
		Mission(1, 0, 0, 0);
		Vector3 start = Player.MainPlayer.transform.position;
		// Looking 20° to one side turns the fighter between 5° and 90° in 2 s while it flies 23–25
		// units, about 12 a second. Looking back for 1 s lowers the yaw again.
		Game.Look(0, 20, 0);
		Wait(2f);
		float yaw = Player.MainPlayer.transform.eulerAngles.y;
		Assert.InRange(yaw, 5f, 90f);
		Assert.InRange(Vector3.Distance(start, Player.MainPlayer.transform.position), 23f, 25f);
		Game.Look(0, -20, 0);
		Wait(1f);
		Assert.InRange(Player.MainPlayer.transform.eulerAngles.y, 1f, yaw - 1f);
	}

	[Fact]
	public void AimedGunsFireHitAndKillTheTarget()
	{
		Mission(1, 0, 0, 0);
		Wait(1.1f);
		EnemyFighterScript target = Ships[0];
		bool marked = false, hurt = false, effect = false;
		// The fighter aims again every frame, for up to 1000 frames, and the loop stops as soon as
		// the target is destroyed. The three flags record whether the lock marker, lowered health
		// on both the ship and the locator bar, and a hit effect ever showed.
		for (int i = 0; i < 1000 && target; i++) {
			Aim(target.transform.position);
			Engine.Step();
			marked |= Player.EnemyLocator.activeSelf;
			hurt |= target && target.Health < 1f && Player.EnemyLocatorHealthBar.transform.localScale.x < 1f;
			effect |= Engine.SceneObjects().Any(g => g.name == "HitEffect(Clone)");
		}
		Assert.True(marked && hurt && effect);
		Assert.False(target);
		Assert.Equal(1, Ms.ShuttleDestroyed);
		// Both guns fired, and after 0.6 s no hit effect is left.
		Assert.True(Played("GunShotSource0") && Played("GunShotSource1"));
		Wait(0.6f);
		Assert.DoesNotContain(Engine.SceneObjects(), g => g.name == "HitEffect(Clone)");

		// only the second gun armed: it fires at its own rate while aimed, and stops when the aim leaves
		Mission(1, 0, 6, 0);
		Wait(1.1f);
		target = Ships[0];
		for (int i = 0; i < 50; i++) { Aim(target.transform.position); Engine.Step(); }
		// Aimed for 50 frames, the single gun leaves one or two bullets. Aiming at the mirrored
		// point stops it, and after 4 s no bullets are left.
		Assert.InRange(GameObject.FindGameObjectsWithTag("PauseTargetFighterBullet").Length, 1, 2);
		Aim(-target.transform.position);
		Wait(4f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("PauseTargetFighterBullet"));
	}

	[Fact]
	public void EnemiesCloseInAndShootTheFighterDown()
	{
		// Mission 9 with no weapons armed, so the enemies close in unopposed.
		Mission(9, 0);
		Wait(20f);
		Assert.Contains(Ships, s => Vector3.Distance(s.transform.position, Player.MainPlayer.transform.position) < 200f);
		Assert.InRange(Player.HealthBar.GetComponent<RectTransform>().sizeDelta.x, 1f, 56f);
		// Waits in 1 s steps, up to 120, until the fighter body is gone.
		for (int i = 0; i < 120 && GameObject.FindGameObjectWithTag("FighterBody") != null; i++) Wait(1f);
		Assert.True(Played("ImpactSound8"));
		Assert.True(Played("BigExplosion"));
		Assert.Null(GameObject.FindGameObjectWithTag("FighterBody"));
		// Once the fighter is down, every enemy holds its fire. The end panel follows within 4 s
		// with EndGameClip[1].
		Assert.All(Ships, s => Assert.True(s.HoldFire));
		Wait(4f);
		Assert.NotNull(Find("EndGamePanel"));
		Assert.Equal(Ms.EndGameClip[1], Ms.EndGameWords.clip);
		// the player types the name the radar shows, two words and the seconds
		float now = Time.time;
		// A typed command gives the two-word name and the seconds. Time moves on by 1 s, checked
		// to two decimals, and nothing is logged as missing.
		Game.Command("gaze Light Cruiser 1");
		Assert.Equal(now + 1f, Time.time, 2);
		Assert.DoesNotContain("nothing to gaze at: Light Cruiser", Log);
	}

	[Fact]
	public void AWonMissionIsPaidUnlocksTheNextAndSaves()
	{
		Mission(1, 0, 0, 0);
		// Mission set MissionsAvailable to 15. It is lowered to 0 and the scene is loaded again,
		// so a win can unlock mission 1.
		CryptoPlayerPrefs.SetInt("MissionsAvailable", 0);
		Engine.LoadScene("ViewCorrectionScene");
		Wait(46f);
		foreach (EnemyFighterScript ship in Ships) Kill(ship);
		Wait(0.1f);
		// Eight shuttles at 100 Cr each make 800, and with 2000 for completing the mission the
		// total is 2800.
		Assert.Equal(8, Ms.ShuttleDestroyed);
		Wait(2f);
		Assert.Equal("MissionCompletedSprite", SpriteOf("EndMenuTitle"));
		Assert.Equal("800 Cr.", TextOf("EnemiesDestroyedText"));
		Assert.Equal("2000 Cr.", TextOf("MissionCompleteText"));
		Assert.Equal("2800 Cr.", TextOf("TotalText"));
		Assert.Equal(2800, CryptoPlayerPrefs.GetInt("Money"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("MissionsAvailable"));
		Assert.Equal(8, CryptoPlayerPrefs.GetInt("AllShuttleDestroyed"));
		// The replay pays the same again, 2800 + 2800 = 5600, but unlocks nothing more.
		Gaze("ReplayButton", 3f);
		Wait(46f);
		foreach (EnemyFighterScript ship in Ships) Kill(ship);
		Wait(2.1f);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("MissionsAvailable"));
		Assert.Equal(5600, CryptoPlayerPrefs.GetInt("Money"));
	}

	[Fact]
	public void TheFirstMissionEndsUnwonAtFiveMinutes()
	{
		Mission(1, 4);
		// At 299 s no panel is shown. By 300.1 s the panel is up with no title sprite, and
		// MissionsAvailable stays at 15.
		Wait(299f);
		Assert.Null(Find("EndGamePanel"));
		Wait(1.1f);
		Assert.NotNull(Find("EndGamePanel"));
		Assert.Null(SpriteOf("EndMenuTitle"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("MissionsAvailable") - 15);
	}

	[Fact]
	public void OnMarsTwoBombersThatReachTheBaseCountAndFourLoseTheMission()
	{
		// In Mars mission 6, a bomber placed at the base point is gone within 1 s. It counts as
		// through, not as destroyed.
		Mission(6, 4);
		Wait(1.1f);
		EnemyFighterScript bomber = Ships[0];
		bomber.transform.position = new Vector3(0f, 0f, 15f);
		Wait(1f);
		Assert.False(bomber);
		Assert.Equal(1, Field<int>(Ms, "BomberThrough"));
		Assert.Equal(0, Ms.ShuttleDestroyed);
		// Moving every ship there, and after 15 s one more, brings BomberThrough to 4, which ends
		// the mission.
		foreach (EnemyFighterScript ship in Ships) ship.transform.position = new Vector3(0f, 0f, 15f);
		Wait(15f);
		foreach (EnemyFighterScript ship in Ships.Take(1)) ship.transform.position = new Vector3(0f, 0f, 15f);
		Wait(1f);
		Assert.Equal(4, Field<int>(Ms, "BomberThrough"));
		Assert.NotNull(Find("EndGamePanel"));
	}

	[Fact]
	public void FreeRoamPaysKillsButUnlocksNothing()
	{
		// Free roam is selection 4. With MissionsAvailable lowered to 3 and the scene loaded
		// again, GameFinished is called directly.
		Mission(4, 4);
		CryptoPlayerPrefs.SetInt("MissionsAvailable", 3);
		Engine.LoadScene("ViewCorrectionScene");
		Wait(1.1f);
		foreach (EnemyFighterScript ship in Ships) Kill(ship);
		Ms.GameFinished();
		Assert.True(Ms.ShuttleDestroyed > 0);
		// Each kill pays 600 Cr, so for example three kills show "1800 Cr."; completion pays
		// nothing and nothing is unlocked.
		Assert.Equal(Ms.ShuttleDestroyed * 600 + " Cr.", TextOf("TotalText"));
		Assert.Equal("0 Cr.", TextOf("MissionCompleteText"));
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("MissionsAvailable"));
	}
}
