// Stand-in for the Unity engine (UnityEngine): time, input, screen, application, PlayerPrefs, Resources and Debug.
// Not the real engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public sealed class Time
	{
		/// <summary>
		/// Fixed at 0.02 seconds every frame, where Unity measures the real time since the last
		/// frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float realtimeSinceStartup { get { return Engine.time; } }
	}

	public sealed class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640, where Unity reports the real screen size.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static int sleepTimeout { get; set; }
	}

	public sealed class Input
	{
		internal static float mouseX, mouseY;            // screen point, top-left origin as GUI rects
		internal static bool mouseDown, mouseUp;          // in this frame only
		static readonly HashSet<string> keys = new HashSet<string>();

		public static Vector3 mousePosition { get { return new Vector3(mouseX, Screen.height - mouseY, 0); } }
		public static int touchCount { get { return 0; } }

		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" ? mouseDown : keys.Contains(buttonName); }
		public static bool GetKeyUp(string name) { return keys.Contains(name); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		internal static void Press(float x, float y) { mouseX = x; mouseY = y; mouseDown = true; }
		internal static void Move(float x, float y) { mouseX = x; mouseY = y; }
		internal static void Release(float x, float y) { mouseX = x; mouseY = y; mouseUp = true; }
		internal static void Key(string name) { keys.Add(name); }
		internal static void EndFrame() { mouseDown = mouseUp = false; keys.Clear(); }
	}

	public enum SystemLanguage
	{
		English = 10,
		French = 14,
		German = 15,
		Italian = 21,
		Korean = 23,
		Russian = 30,
		Spanish = 34,
	}

	public sealed class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static SystemLanguage systemLanguage
		{
			get
			{
				// Read from the current UI culture; a language outside this list gives English,
				// where Unity would name it or give Unknown.
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "it": return SystemLanguage.Italian;
					case "ko": return SystemLanguage.Korean;
					case "ru": return SystemLanguage.Russian;
					case "es": return SystemLanguage.Spanish;
					default: return SystemLanguage.English;
				}
			}
		}

		// the scene is changed at the end of the frame, as the engine does
		public static void LoadLevel(int index)
		{
			if (CanStreamedLevelBeLoaded(index)) Engine.pendingLoad = index;
			else Debug.Log("Level " + index + " couldn't be loaded because it is not in the build list");
		}

		public static void LoadLevel(string name)
		{
			if (CanStreamedLevelBeLoaded(name)) Engine.pendingLoad = name;
			else Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build list");
		}

		public static bool CanStreamedLevelBeLoaded(int levelIndex) { return levelIndex >= 0 && levelIndex < Engine.buildList.Count; }
		public static bool CanStreamedLevelBeLoaded(string levelName) { return Engine.buildList.Contains(levelName); }
		/// <summary>
		/// Only prints the address, where Unity opens it in a browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("url: " + url); }
		public static void Quit() { Engine.quit = true; Engine.Print("quit"); }
	}

	// kept in a file, so that progress outlives a restart; the path is a setting (ROBOX_PREFS), tests point it elsewhere
	public sealed class PlayerPrefs
	{
		internal static string FilePath = Environment.GetEnvironmentVariable("ROBOX_PREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".robox", "prefs.txt");
		static string loadedFrom;
		static SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		internal static SortedDictionary<string, object> All { get { Load(); return values; } }

		static void Load()
		{
			if (loadedFrom == FilePath) return;
			loadedFrom = FilePath;
			values = new SortedDictionary<string, object>(StringComparer.Ordinal);
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] f = line.Split('\t');
				if (f.Length != 3) continue;
				string key = Unescape(f[0]), text = Unescape(f[2]);
				values[key] = f[1] == "i" ? (object)int.Parse(text, CultureInfo.InvariantCulture) : text;
			}
		}

		public static void Save()
		{
			Load();
			string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(FilePath, values.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : "s") + "\t" + Escape(kv.Value.ToString())));
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

		/// <summary>
		/// Every change is written to the file at once, where Unity keeps changes in memory until
		/// Save or quit.
		/// </summary>
		static void Set(string key, object value) { Load(); values[key] = value; Save(); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { Load(); object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static string GetString(string key) { Load(); object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static bool HasKey(string key) { Load(); return values.ContainsKey(key); }
		public static void DeleteKey(string key) { Load(); if (values.Remove(key)) Save(); }
		public static void DeleteAll() { Load(); values.Clear(); Save(); }
	}

	// placeholders from src/Assets/Resources/ (the folder is a setting, ROBOX_RESOURCES, else found above the program)
	public sealed class Resources
	{
		internal static string Folder = Environment.GetEnvironmentVariable("ROBOX_RESOURCES") ?? FindFolder();
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		static string FindFolder()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				{
					string candidate = Path.Combine(dir.FullName, "src", "Assets", "Resources");
					if (Directory.Exists(candidate)) return candidate;
				}
			return "Resources";
		}

		public static Object Load(string path) { return Load(path, null); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			// Only a top-level file in the one folder whose name without extension equals the path
			// is matched, and what is returned is an empty placeholder object of its type, not the
			// file's contents.
			string file = Directory.Exists(Folder) ? Directory.GetFiles(Folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
			if (file == null) return null;
			Type type = systemTypeInstance ?? TypeOf(Path.GetExtension(file));
			string key = type.Name + ":" + path;
			Object found;
			if (!loaded.TryGetValue(key, out found) || !found)
			{
				found = type == typeof(GameObject) ? new GameObject(path, false) : (Object)Activator.CreateInstance(type, true);
				found.name = path;
				loaded[key] = found;
			}
			return found;
		}

		static Type TypeOf(string extension)
		{
			switch (extension.ToLowerInvariant())
			{
				case ".prefab": return typeof(GameObject);
				case ".wav": case ".ogg": case ".mp3": return typeof(AudioClip);
				case ".anim": return typeof(AnimationClip);
				default: return typeof(Texture2D);
			}
		}
	}

	public sealed class Debug
	{
		public static void Log(object message) { Engine.Print("log: " + message); }
	}
}
