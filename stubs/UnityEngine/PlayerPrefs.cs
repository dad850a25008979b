// Stand-in for the Unity engine's PlayerPrefs and Resources. Prefs are held in memory; Save()
// writes them to a file beside the built program, which the first use reads back. Resources are
// the files under the output's Resources/ folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		private static Dictionary<string, object> prefs;
		
		private static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					if (File.Exists(file))
					{
						foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
						{
							prefs[p.Key] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : p.Value.GetString();
						}
					}
				}
				return prefs;
			}
		}
		
		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return Prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}
		
		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
		}
		
		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return Prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}
		
		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
		}
		
		public static bool HasKey(string key)
		{
			return Prefs.ContainsKey(key);
		}
		
		public static void DeleteAll()
		{
			Prefs.Clear();
		}
		
		public static void Save()
		{
			File.WriteAllText(file, JsonSerializer.Serialize(Prefs));
		}
	}
	
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}
		
		/// <summary>
		/// A .bytes file gives a TextAsset, a sound file an AudioClip named after it; null when
		/// there is no such file or the type does not match.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
			if (found == null)
			{
				return null;
			}
			Object asset;
			if (Path.GetExtension(found) == ".bytes")
			{
				asset = new TextAsset { bytes = File.ReadAllBytes(found) };
			}
			else
			{
				asset = new AudioClip { name = Path.GetFileNameWithoutExtension(found) };
			}
			return type.IsInstanceOfType(asset) ? asset : null;
		}
	}
}
