// Stand-in for the Unity engine's static services: Time, Screen, Input, KeyCode, Debug, PlayerPrefs, LayerMask, Application, Resources, iPhoneKeyboard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen starts at 1280 by 720 and changes only through the host, while Unity reports
		/// the size of the real window or display.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		Alpha6 = 54,
		Alpha7 = 55,
		UpArrow = 273
	}

	// Lines: Log as is, "Warning: ", "Error: "; each goes to Host.Log and Host.Output.
	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}

		public static void LogWarning(object message)
		{
			Engine.Log("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Engine.Log("Error: " + message);
		}

	}

	// Kept in the file that PLAYERPREFS_FILE names ("type\tkey\tvalue" lines, escaped), or in memory when unset.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					Load();
				}
				return values;
			}
		}

		// For the host: every saved preference as "key = value", sorted.
		public static List<string> Dump()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				lines.Add(kv.Key + " = " + kv.Value);
			}
			lines.Sort(StringComparer.Ordinal);
			return lines;
		}

		internal static void Load()
		{
			values = new Dictionary<string, object>();
			string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
			if (string.IsNullOrEmpty(file) || !File.Exists(file))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				string key = Unescape(parts[1]);
				string value = Unescape(parts[2]);
				if (parts[0] == "int")
				{
					values[key] = int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					values[key] = value;
				}
			}
		}

		public static void Save()
		{
			string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
			if (string.IsNullOrEmpty(file))
			{
				return;
			}
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string type = kv.Value is int ? "int" : "string";
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.ToString())).Append('\n');
			}
			File.WriteAllText(file, sb.ToString());
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : (c == 'n' ? '\n' : (c == 'r' ? '\r' : c)));
				}
				else
				{
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes the file on every set, while Unity keeps changes until PlayerPrefs.Save is called
		/// or the application quits.
		/// </summary>
		private static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : ""; }

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}

	// A fixed number for each of the project's layers.
	public static class LayerMask
	{
		private static readonly Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "RedSide", 8 }, { "BlueSide", 9 }, { "RedStructures", 10 }, { "BlueStructures", 11 }
		};

		/// <summary>
		/// An unknown layer name throws KeyNotFoundException, while Unity returns -1.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			return layers[layerName];
		}
	}

	public static class Application
	{
		public static bool runInBackground { get; set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		/// <summary>
		/// Only logs the link, while Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			Engine.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Engine.Log("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Loads only a text file found under Resources beside the program, and always returns it
		/// as a TextAsset, while Unity loads any asset type from the built project's Resources
		/// folders.
		/// </summary>
		public static Object Load(string path)
		{
			foreach (string ext in new string[] { ".xml", ".txt", ".json", "" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(file))
				{
					return new TextAsset(Path.GetFileName(path), File.ReadAllText(file));
				}
			}
			return null;
		}
	}

	public enum iPhoneKeyboardType
	{
		Default = 0
	}

	// The device keyboard; Host.Type types into the one last opened.
	public class iPhoneKeyboard
	{
		internal static iPhoneKeyboard current;
		internal int closeAfterFrame = -1;

		public string text { get; set; }
		public bool active { get; set; }
		public bool done { get; internal set; }

		/// <summary>
		/// Only the text is used: the keyboard type, autocorrection, multiline, secure, alert and
		/// placeholder arguments are ignored, and no keyboard appears.
		/// </summary>
		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType = iPhoneKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
		{
			current = new iPhoneKeyboard { text = text ?? "", active = true };
			return current;
		}
	}
}
