/*
 * Starts missions through MissionTest, picks enemies from Ships by their EnemyType, and then sends
 * them damage messages or calls their methods directly. Afterwards it checks health, the kill
 * counters, tagged objects, pausing and the timing of waves. The mission script's private counters
 * are read by reflection through Field, and private state is set the same way where a test needs
 * to reach a limit without spawning enemies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : MissionTest
{
	[Fact]
	public void OnlyAHitStrongerThanTheShieldCostsHealth()
	{
		Mission(3, 1);
		// By 2.1 s into mission 3 the cruiser has spawned.
		Wait(2.1f);
		EnemyFighterScript cruiser = Ships.Single(s => s.EnemyType == 2);
		cruiser.gameObject.SendMessage("ApplyDamage", 15f);
		cruiser.gameObject.SendMessage("ApplyDamage", 20f);
		// The 15 and 20 hits leave the cruiser at its full 100, while the 40 hit leaves it at 0.6
		// of full health.
		Assert.Equal(100f, cruiser.HealthCurrent);
		cruiser.gameObject.SendMessage("ApplyDamage", 40f);
		Assert.Equal(0.6f, cruiser.Health);
	}

	[Fact]
	public void AKillIsCountedOnceByItsTypeAndTheTargetsAreRefreshed()
	{
		Mission(3, 1);
		Wait(2.1f);
		EnemyFighterScript cruiser = Ships.Single(s => s.EnemyType == 2);
		int boxes = GameObject.FindGameObjectsWithTag("Enemy").Length;
		Kill(cruiser);
		// The second Kill on the same ship checks that it is not counted twice. The 0.6 s wait
		// lets its removal finish before anything is counted.
		Kill(cruiser);
		Wait(0.6f);
		Assert.Equal(1, Field<int>(Ms, "LCruiserDestroyed"));
		Assert.Equal(0, Ms.FighterDestroyed);
		// Unity's bool conversion of an object is false once it has been destroyed.
		Assert.False(cruiser);
		Assert.Equal(boxes - 1, GameObject.FindGameObjectsWithTag("Enemy").Length);
		// The player's auto-fire colliders are refreshed to match the enemies that are left.
		Assert.Equal(boxes - 1, Field<BoxCollider[]>(Player, "AutoFireBoxColliders").Length);
	}

	[Fact]
	public void TheBattleshipMissileDestroysAndCountsTheBattleship()
	{
		Mission(11, 4);
		// By 60.1 s into mission 11 the battleship is on the field.
		Wait(60.1f);
		EnemyFighterScript battleship = Ships.Single(s => s.EnemyType == 4);
		battleship.BattleShipMissile();
		Wait(0.1f);
		Assert.False(battleship);
		Assert.Equal(1, Field<int>(Ms, "BattleShipDestroyed"));
	}

	[Fact]
	public void APausedEnemyNeitherMovesNorFires()
	{
		Mission(9, 0);
		Wait(22f);
		// The fighter nearest the origin is kept and every other ship is destroyed, so only its
		// bullets are counted.
		EnemyFighterScript fighter = Ships.OrderBy(s => Vector3.Distance(s.transform.position, Vector3.zero)).First();
		fighter.PauseMenuOn();
		Vector3 at = fighter.transform.position;
		int bullets = GameObject.FindGameObjectsWithTag("PauseTargetEnemyBullet").Length;
		foreach (EnemyFighterScript other in Ships.Where(s => s != fighter)) Object.Destroy(other.transform.root.gameObject);
		Wait(3f);
		Assert.Equal(at, fighter.transform.position);
		Assert.Empty(GameObject.FindGameObjectsWithTag("PauseTargetEnemyBullet"));
		fighter.PauseMenuOff();
		Wait(1f);
		Assert.NotEqual(at, fighter.transform.position);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("PauseTargetEnemyBullet"));
	}

	[Fact]
	public void AnEnemyBulletThatReachesTheFighterLowersItsHealth()
	{
		Mission(1, 0);
		// The bullet is cloned from the first enemy's prefab, placed 60 units ahead and fired back
		// at 250 units/s, so it arrives after 60 / 250 = 0.24 s, well inside the wait.
		Rigidbody bullet = Object.Instantiate(((EnemyFighterScript)Ms.Enemy[0].GetComponentInChildren(typeof(EnemyFighterScript))).EnemyBullet, new Vector3(0, -1.2f, 60f), Quaternion.LookRotation(-Vector3.forward));
		bullet.velocity = -Vector3.forward * 250f;
		bullet.GetComponent<EnemyBulletScript>().BulletDamage = 25f;
		Wait(0.5f);
		Assert.False(bullet);
		// The health bar is 57 wide when full. A 25 hit takes a quarter of that, leaving 57 × 0.75
		// = 42.75, compared to two decimals.
		Assert.Equal(57f * 0.75f, Player.HealthBar.GetComponent<RectTransform>().sizeDelta.x, 2);
	}

	[Fact]
	public void WavesStopAtTwentyFiveEnemiesAndComeBackAtEighteen()
	{
		Mission(0, 4);
		Wait(0.1f);
		Assert.True(Ms.IsInvoking("FirstMissionFighterWave"));
		// EnemyNr is private, so it is set to 25 by reflection to reach the cap without spawning
		// any ships.
		Ms.GetType().GetField("EnemyNr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Ms, 25);
		Engine.Step();
		Assert.False(Ms.IsInvoking("FirstMissionFighterWave"));
		// Six deaths bring the count from 25 to 19, which is still too many. The seventh reaches
		// 18 and starts both the fighter waves and the battleship again.
		for (int i = 0; i < 6; i++) Ms.DeathCounter(1);
		Engine.Step();
		Assert.False(Ms.IsInvoking("FirstMissionFighterWave"));
		Ms.DeathCounter(1);
		Engine.Step();
		Assert.True(Ms.IsInvoking("FirstMissionFighterWave") && Ms.IsInvoking("FirstMissionBattleShip"));
	}
}
