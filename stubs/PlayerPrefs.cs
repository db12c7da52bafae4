// Stand-in for the Unity engine's PlayerPrefs: ints, floats and strings under keys, written to the file
// PlayerPrefs.txt at every change so that a later run reads them. The file lies in the folder that the host
// opens, by default in the user's local application data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;
		private static string file;

		/// <summary>Reads the saves kept in folder; later changes are written there.</summary>
		public static void Open(string folder)
		{
			Directory.CreateDirectory(folder);
			file = Path.Combine(folder, "PlayerPrefs.txt");
			values = new Dictionary<string, object>();
			if (!File.Exists(file)) return;
			foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')))
			{
				string v = Uri.UnescapeDataString(f[2]);
				values[Uri.UnescapeDataString(f[1])] = f[0] == "i" ? int.Parse(v) : f[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
			}
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn"));
				return values;
			}
		}

		private static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}
		private static void Set(string key, object value) { Values[key] = value; Save(); }

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }

		public static void Save()
		{
			File.WriteAllLines(file, Values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" +
				Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}
	}
}
