// Stand-in for the Unity engine's PlayerPrefs: typed values kept in the file named by the
// environment variable PLAYERPREFS (default playerprefs.txt in the working folder), a line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float f ? f : 0f;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string s ? s : string.Empty;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		// A line is the key, the type (int, float or string) and the value, split by tabs.
		public static void Save()
		{
			File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : pair.Value is float ? "float" : "string") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
		}

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(path))
			{
				return;
			}
			foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(l => l.Length == 3))
			{
				values[line[0]] = line[1] == "int" ? int.Parse(line[2]) : line[1] == "float" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
			}
		}
	}
}
