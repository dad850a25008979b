// Replacement for the community helper ArrayPrefs2: keeps a string array under one PlayerPrefs
// key, as JSON.
using System.Text.Json;
using UnityEngine;

public class ArrayPrefs2
{
	public static void SetStringArray(string key, string[] stringArray)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(stringArray));
	}
	
	/// <summary>
	/// An empty array for a key never set.
	/// </summary>
	public static string[] GetStringArray(string key)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return new string[0];
		}
		return JsonSerializer.Deserialize<string[]>(PlayerPrefs.GetString(key));
	}
}
