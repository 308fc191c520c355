// The start: builds the scene, runs its frames, and plays it from typed commands, one a line,
// printing one status line of what the screen shows after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		var scene = new GameScene();
		Engine.RunFrames(1);
		Console.WriteLine(scene.Status());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "quit")
				break;
			if (words[0] == "click" && words.Length == 2)
			{
				if (!scene.Click(words[1]))
					Console.WriteLine("no button named " + words[1]);
			}
			else if (words[0] == "tap" && words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
				scene.Tap(x, y);
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				scene.Wait(seconds);
			else
			{
				Console.WriteLine("commands: click NAME | tap X Y | wait SECONDS | quit");
				continue;
			}
			Console.WriteLine(scene.Status());
		}
	}
}
