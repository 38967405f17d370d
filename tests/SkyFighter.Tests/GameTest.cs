/*
 * Base class of every game test. The constructor points the prefs store at a temp file, wipes it,
 * seeds the two settings the main menu saves, and routes engine output into Log. The helpers wrap
 * the engine's start, run and gaze calls and read UI text, sprites, components, played sounds and
 * private fields. All tests share one prefs file and the static Engine and Game state, which is
 * why parallel test runs are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the host does, with saved progress of its own.
public abstract class GameTest
{
	protected readonly List<string> Log = new List<string>();

	protected GameTest()
	{
		// Every test uses the same file, so DeleteAll has to clear what the previous test saved.
		Environment.SetEnvironmentVariable("SKYFIGHTER_PREFS", Path.Combine(Path.GetTempPath(), "skyfighter-tests.prefs"));
		PlayerPrefs.Reload();
		PlayerPrefs.DeleteAll();
		// the settings the main menu saves on its first start
		PlayerPrefs.SetFloat("GazeTimer", 2f);
		PlayerPrefs.SetFloat("AmbientVol", 0.5f);
		Engine.Output = Log.Add;
	}

	/// <summary>
	/// Start steps one frame after loading, so asserts see the scene after its first update.
	/// </summary>
	protected static void Start(string scene) { Game.Start(scene); Engine.Step(); }
	protected static void Wait(float seconds) { Engine.Run(seconds); }
	protected static void Gaze(string name, float seconds = 2.5f) { Game.Gaze(name, seconds); }
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }
	protected static string SpriteOf(string name)
	{
		Image image = Find(name).GetComponent<Image>();
		// An override sprite wins over the base sprite. With no sprite at all the result is null,
		// which tests use to check a title that was never set.
		return (image.overrideSprite ?? image.sprite)?.name;
	}
	protected static T Script<T>() where T : Component
	{
		// Returns the first scene object that carries a T, and throws if none does.
		return Engine.SceneObjects().Select(g => g.GetComponent<T>()).First(c => c != null);
	}
	/// <summary>
	/// Matching the source name plus a colon keeps, for example, "SoundBox" from matching a source
	/// whose name only begins with it.
	/// </summary>
	protected static bool Played(string source) { return Engine.soundsStarted.Any(s => s.StartsWith(source + ":")); }
	protected static T Field<T>(object target, string name)
	{
		// If no field has this name, GetField returns null and the call throws.
		return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
			| System.Reflection.BindingFlags.Public).GetValue(target);
	}

	// progress as the game saves it after the history lesson and the first hangar visit
	protected static void Veteran(int missionsAvailable = 0, int fighter = 0, int money = 0)
	{
		CryptoPlayerPrefsX.SetBool("FirstTime", true);
		CryptoPlayerPrefsX.SetBool("SecondTime", true);
		CryptoPlayerPrefsX.SetBool("Once7000", true);
		CryptoPlayerPrefs.SetInt("MissionsAvailable", missionsAvailable);
		CryptoPlayerPrefs.SetInt("FighterSelected", fighter);
		CryptoPlayerPrefsX.SetBool("FighterSelected1", true);
		CryptoPlayerPrefs.SetInt("Money", money);
		// Fighters 0 through fighter are marked as bought. For example, fighter 1 gives true,
		// true, false, false, false.
		CryptoPlayerPrefsX.SetBoolArray("FighterBought", Enumerable.Range(0, 5).Select(i => i <= fighter).ToArray());
		CryptoPlayerPrefsX.SetBool("FighterBought1", true);
		// All eight slots are 6, the value tests read as an unarmed slot, so Play is refused
		// unless a test arms one.
		for (int i = 0; i < 5; i++) CryptoPlayerPrefsX.SetIntArray("FighterInfo" + i, new[] { 6, 6, 6, 6, 6, 6, 6, 6 });
		CryptoPlayerPrefsX.SetBool("FighterInfoDone", true);
		CryptoPlayerPrefsX.SetIntArray("FighterColorATM", new[] { 0, 1, 2, 3, 4 });
		// Only missions 1 to 3 get flags. With missionsAvailable 0, only mission 1 is open.
		for (int m = 1; m <= 3; m++) CryptoPlayerPrefsX.SetBool("mission" + m, m <= missionsAvailable + 1);
	}
}
