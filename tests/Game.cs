using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the player starts it, on the engine stand-in, with its own PlayerPrefs file and a captured output.
public class Game : IDisposable
{
	public readonly Host Host = new Host();
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	public Game(int scene = 0, string presetPrefs = null)
	{
		PlayerPrefs.FilePath = prefs;
		File.WriteAllText(prefs, presetPrefs ?? "");
		Engine.Output = output;
		Host.Start(scene);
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
