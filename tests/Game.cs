using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the player starts it, on the engine stand-in, with its own PlayerPrefs file and a captured output.
public class Game : IDisposable
{
	public readonly Host Host = new Host();
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Each game gets its own temp prefs file, deleted in Dispose.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	// a session in progress (the splash logo shown) on an English machine, unless a test says otherwise
	public Game(int scene = 0, string presetPrefs = null, bool newSession = false, string machineLanguage = "en")
	{
		CultureInfo.CurrentUICulture = new CultureInfo(machineLanguage);
		PlayerPrefs.FilePath = prefs;
		// Each line is key, type letter and value, separated by tabs. newSession leaves out the
		// logo line.
		File.WriteAllText(prefs, (newSession ? "" : "LOGO_SHOWED_SESSION\ts\t1\n") + presetPrefs);
		Engine.Output = output;
		// Statics are reset before Start, so scene scripts see their first values.
		ResetStatics();
		Host.Start(scene);
	}

	// each game starts as a new process would: the scripts' static fields as they were first
	static Dictionary<FieldInfo, object> initial;

	static void ResetStatics()
	{
		// Constants and readonly fields are skipped and left as they are.
		var fields = typeof(MenueMain).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		// The first Game records the values and later ones restore them. This relies on tests not
		// running in parallel.
		if (initial == null) initial = fields.ToDictionary(f => f, f => f.GetValue(null));
		else foreach (var kv in initial) kv.Key.SetValue(null, kv.Value);
	}

	public string Output { get { return output.ToString(); } }

	public string[] Screen
	{
		get { return GUI.drawn.Select(c => c.ToString()).ToArray(); }
	}

	public void Run(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
	}

	// clicks the n-th control (from 0) drawn in the last frame with that text
	public void Click(string text, int n)
	{
		var r = GUI.drawn.Where(c => c.text == text).ElementAt(n).rect;
		// Clicks the rect's centre truncated to whole pixels: xMin 10 and xMax 15 give 12.
		Run("click " + (int)((r.xMin + r.xMax) / 2) + " " + (int)((r.yMin + r.yMax) / 2));
	}

	// drags from where the object shows on the screen now, by dx, dy pixels
	public void Drag(string name, int dx, int dy)
	{
		float x, y;
		Camera.main.WorldToGuiPoint(GameObject.Find(name).transform.position, out x, out y);
		Run("drag " + (int)x + " " + (int)y + " " + ((int)x + dx) + " " + ((int)y + dy));
	}

	public T Script<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public void Dispose()
	{
		Engine.Output = Console.Out;
		File.Delete(prefs);
	}
}
