using System;
using System.IO;

// dotnet run --project player [FILE]: scene 0, then the commands of FILE, then those of standard input.
public static class Program
{
	public static int Main(string[] args)
	{
		var host = new Host();
		host.Start();
		if (args.Length > 0)
			foreach (string line in File.ReadAllLines(args[0]))
				if (!host.Run(line)) return 0;
		string input;
		while ((input = Console.ReadLine()) != null)
			if (!host.Run(input)) return 0;
		return 0;
	}
}
