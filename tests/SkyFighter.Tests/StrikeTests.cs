/*
 * Drives scripted missions frame by frame through the MissionTest helpers and checks what each
 * player action leads to. One test clears the escorts so the battleship falls, then checks the
 * money earned on a second mission. Two tests steer the fighter with HoldAim to check missile
 * locking on the generators and then on the mothership. Results are read back from scene objects,
 * player fields and the CryptoPlayerPrefs stores.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StrikeTests : MissionTest
{
	[Fact]
	public void OnceTheEscortsAreDownTheQuarkRocketDestroysTheBattleship()
	{
		Mission(11, 4);
		Wait(96f);
		// Single fails the test unless exactly one ship of type 4 exists at this point.
		EnemyFighterScript battleship = Ships.Single(s => s.EnemyType == 4);
		foreach (EnemyFighterScript ship in Ships.Where(s => s.EnemyType != 4)) Kill(ship);
		Wait(4.9f);
		// Unity's bool conversion reports a destroyed object as false. These two checks therefore
		// bracket the battleship's destruction between 4.9 and 5.1 seconds after the escorts die.
		Assert.True(battleship);
		Wait(0.2f);
		Assert.False(battleship);
		Wait(2f);
		Assert.Equal("MissionCompletedSprite", SpriteOf("EndMenuTitle"));
		Assert.True(CryptoPlayerPrefsX.GetBool("Mission11Completed"));

		// Earth 5: the player downs the first battleship and leaves before the second is down: one bonus
		Mission(15, 4);
		Wait(21f);
		Kill(Ships.Single(s => s.EnemyType == 4));
		Wait(0.1f);
		PauseGesture();
		Gaze("ExitButton", 3f);
		Assert.Equal(25000, CryptoPlayerPrefs.GetInt("Money"));
	}

	// holds the fighter in place, aimed at the target, for that long
	static void HoldAim(System.Func<GameObject> target, float seconds)
	{
		// Runs seconds / FrameTime frames but stops early once target() yields null or a destroyed
		// object, so holding on a generator ends as soon as it blows up.
		for (int i = 0; i < seconds / Engine.FrameTime && target(); i++) {
			// The position is reset every frame so the fighter cannot drift away while aiming.
			Player.MainPlayer.transform.position = new Vector3(0f, 0f, 4350f);
			Aim(target().transform.position);
			Engine.Step();
		}
	}

	[Fact]
	public void FinalStrikeLocksMissilesOnTheGeneratorsThenOnTheMothership()
	{
		Mission(16, 4);
		Wait(1.1f);
		for (int g = 1; g <= 4; g++) {
			GameObject generator = GameObject.Find("Generator" + g);
			HoldAim(() => generator, 6.5f);
			Assert.True(generator && Player.MissileTargetSet && Player.LockedTarget == generator);
			// The lock alone must not yet have produced any object tagged PauseTargetMissile.
			Assert.Empty(GameObject.FindGameObjectsWithTag("PauseTargetMissile"));
			HoldAim(() => generator, 15f);
			Assert.False(generator);
			Assert.Equal(g, Player.GeneratorsDestroyed);
			HoldAim(() => null, 2f);
		}
		GameObject mothership = GameObject.FindGameObjectWithTag("MotherShipMesh");
		Wait(1f);
		Assert.False(mothership.GetComponent<MotherShipScript>().ShieldActive);
		Assert.Null(GameObject.Find("Shield"));
		HoldAim(() => mothership, 20f);
		Assert.False(mothership);
		Wait(5.1f);
		Assert.True(CryptoPlayerPrefsX.GetBool("GameWon"));
		Assert.Equal("MissionCompletedSprite", SpriteOf("EndMenuTitle"));
		Assert.Equal(16, CryptoPlayerPrefs.GetInt("MissionsAvailable"));
	}

	[Fact]
	public void TheLockIsLostWhenTheAimLeavesTheGenerator()
	{
		Mission(16, 4);
		Wait(1.1f);
		GameObject generator = GameObject.Find("Generator1");
		HoldAim(() => generator, 3f);
		// Three seconds of aim must leave the locking timer between 2.5 and 3 seconds.
		Assert.InRange(Field<float>(Player, "LockingCurrentTime"), 2.5f, 3f);
		// Turning the fighter 90 degrees moves the aim off the generator, and one step must be
		// enough to reset the timer to zero.
		Player.MainPlayer.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Step();
		Assert.Equal(0f, Field<float>(Player, "LockingCurrentTime"));
		HoldAim(() => generator, 8f);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("PauseTargetMissile"));
	}
}
