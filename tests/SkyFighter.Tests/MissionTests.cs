using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : MissionTest
{
	[Fact]
	public void TheChosenMissionStartsWithItsSkyWavesStatsAndRadar()
	{
		Mission(1, 0, 0, 0);
		Wait(2f);
		Assert.Equal("skybox0", RenderSettings.skybox.name);
		Assert.Equal(2, Ships.Length);
		Assert.All(Ships, s => Assert.True(s.EnemyType == 0 && s.MaxHealth == 20 && s.EnemyFighterSpeed == 9f));
		Assert.StartsWith("RADAR:\nShuttle  0.", Player.ProximityText.text);
		Wait(14f);
		Assert.Equal(4, Ships.Length);
	}

	[Fact]
	public void TheHistoryMissionTeachesSixInstructions()
	{
		for (int i = 0; i < 5; i++) CryptoPlayerPrefsX.SetIntArray("FighterInfo" + i, new[] { 6, 6, 6, 6, 6, 6, 6, 6 });
		CryptoPlayerPrefsX.SetIntArray("FighterColorATM", new[] { 0, 1, 2, 3, 4 });
		Start("ViewCorrectionScene");
		Wait(1.1f);
		Assert.Equal("This is a tutorial on how to control your ship.", TextOf("InstructionsText"));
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
		Assert.True(Played("GunShotSource0") && Played("GunShotSource1"));
		Wait(0.6f);
		Assert.DoesNotContain(Engine.SceneObjects(), g => g.name == "HitEffect(Clone)");
	}

	[Fact]
	public void EnemiesCloseInAndShootTheFighterDown()
	{
		Mission(9, 0);
		Wait(20f);
		Assert.Contains(Ships, s => Vector3.Distance(s.transform.position, Player.MainPlayer.transform.position) < 200f);
		Assert.InRange(Player.HealthBar.GetComponent<RectTransform>().sizeDelta.x, 1f, 56f);
		Wait(10f);
		Assert.True(Played("ImpactSound8"));
		Assert.True(Played("BigExplosion"));
		Assert.Null(GameObject.FindGameObjectWithTag("FighterBody"));
		Assert.All(Ships, s => Assert.True(s.HoldFire));
		Wait(4f);
		Assert.NotNull(Find("EndGamePanel"));
		Assert.Equal(Ms.EndGameClip[1], Ms.EndGameWords.clip);
	}
}
