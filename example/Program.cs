// The example host: starts the game at MainMenu, then runs the host commands read from standard input.
using System;

Host.Start();
for (string line; (line = Console.ReadLine()) != null; ) {
	try { Host.Run(line); }
	catch (Exception e) { Console.WriteLine(e.GetBaseException().Message); }
}
