// Stand-in for PlayerPrefsX, an outside script that stores arrays in PlayerPrefs: a small working
// replacement that keeps an int array as one string of comma-separated numbers.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", values));
	}

	/// <summary>An unknown key gives an empty array.</summary>
	public static int[] GetIntArray(string key)
	{
		string stored = PlayerPrefs.GetString(key);
		return stored.Length == 0 ? new int[0] : Array.ConvertAll(stored.Split(','), int.Parse);
	}
}
