// Starts the game (scene 0) and plays the commands read on standard input, one a line; `demo` as the argument
// puts the demo menu in scene 1.
using System;
using System.Linq;
using UnityEngine;

Host host = new Host(args.Contains("demo"));
Console.Write(host.Start());
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
	if (line.Trim().Length > 0) Console.Write(host.Run(line));
}
