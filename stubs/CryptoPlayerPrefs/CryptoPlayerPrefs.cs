// Replacement for the third-party CryptoPlayerPrefs and CryptoPlayerPrefsX (not served by any
// registry): each value is stored through PlayerPrefs under the key it is given, so the main
// menu's reset (PlayerPrefs.DeleteAll) clears it too. A key never set reads as 0, false or [].
using System.Linq;
using UnityEngine;

public static class CryptoPlayerPrefs
{
	public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }
	public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
}

public static class CryptoPlayerPrefsX
{
	public static bool GetBool(string key) { return PlayerPrefs.GetInt(key) == 1; }
	public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s == "" ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
	}
	public static void SetIntArray(string key, int[] values) { PlayerPrefs.SetString(key, string.Join(",", values)); }

	public static bool[] GetBoolArray(string key) { return GetIntArray(key).Select(v => v == 1).ToArray(); }
	public static void SetBoolArray(string key, bool[] values) { SetIntArray(key, values.Select(v => v ? 1 : 0).ToArray()); }
}
