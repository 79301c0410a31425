// Small working replacement for the PlayerPrefsX plug-in: booleans kept in PlayerPrefs as 1 or 0.
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name, 0) == 1; }

	public static bool GetBool(string name, bool defaultValue) { return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1; }
}
