using System.Linq;
using UnityEngine;

// A mission started as the hangar's Play starts it, with the chosen fighter and its armed slots.
public abstract class MissionTest : GameTest
{
	protected static MainPlayerScript Player { get { return Script<MainPlayerScript>(); } }
	protected static MissionScript Ms { get { return Script<MissionScript>(); } }
	protected static EnemyFighterScript[] Ships
	{
		get { return GameObject.FindGameObjectsWithTag("PauseTargerEnemyShip").Select(s => s.GetComponent<EnemyFighterScript>()).ToArray(); }
	}

	protected static void Mission(int selected, int fighter, params int[] slots)
	{
		// With 15 missions available, any selected mission can start.
		Veteran(missionsAvailable: 15, fighter: fighter);
		// The given slots come first and the rest are padded with 6, so (0, 0) becomes {0, 0, 6,
		// 6, 6, 6, 6, 6}.
		CryptoPlayerPrefsX.SetIntArray("FighterInfo" + fighter, slots.Concat(Enumerable.Repeat(6, 8 - slots.Length)).ToArray());
		CryptoPlayerPrefs.SetInt("MissionSelected", selected);
		Start("ViewCorrectionScene");
	}

	// the pilot steers the fighter straight at a point (the test's hands on the stick)
	protected static void Aim(Vector3 point)
	{
		Player.MainPlayer.transform.rotation = Quaternion.LookRotation(point - Player.MainFighter.transform.position);
	}

	protected static void Kill(EnemyFighterScript ship) { ship.gameObject.SendMessage("ApplyDamage", 10000f); }

	protected static void PauseGesture(float angle = 40f)
	{
		// A quick turn one way, then the other, then back to centre forms the pause gesture.
		Game.Look(0, -angle, 0);
		Game.Look(0, angle, 0);
		Game.Look(0, 0, 0);
	}
}
