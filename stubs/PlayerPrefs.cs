// Stand-in for the Unity engine's PlayerPrefs: integer keys kept in a small text file (one
// "key<TAB>value" a line) that Save writes and the next run reads.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		/// <summary>Stand-in only: the file, by default in the working directory; setting it reads it anew.</summary>
		public static string path
		{
			get => file;
			set
			{
				file = value;
				values = null;
			}
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							int tab = line.LastIndexOf('\t');
							if (tab > 0 && int.TryParse(line.Substring(tab + 1), out int value))
								values[line.Substring(0, tab)] = value;
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void DeleteAll() => Values.Clear();

		public static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
	}
}
