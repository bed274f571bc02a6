// Stand-in for PlayerPrefsX: string arrays kept in PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetStringArray(string key, string[] stringArray) => PlayerPrefs.SetString(key, string.Join("|", stringArray));

	public static string[] GetStringArray(string key)
	{
		string value = PlayerPrefs.GetString(key);
		return value == "" ? new string[0] : value.Split('|');
	}
}
