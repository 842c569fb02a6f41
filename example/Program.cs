// Starts the game at scene 1, as the engine would, and plays the commands typed on standard input,
// one a line, until the input ends or the game quits.
using System;
using UnityEngine;

int width = 1280, seed = Environment.TickCount;
for (int i = 0; i + 1 < args.Length; i += 2)
{
	if (args[i] == "--width")
	{
		width = int.Parse(args[i + 1]);
	}
	else if (args[i] == "--seed")
	{
		seed = int.Parse(args[i + 1]);
	}
}
Host.Start(width, seed);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	Host.Do(line);
}
