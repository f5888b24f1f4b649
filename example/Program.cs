// The Unity player's stand-in: starts the game in its menu and reads one command a line until the
// input ends or the game quits. The commands are listed in Player.Command.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Player.Start();
		string line;
		while(!Application.quitting && (line = Console.ReadLine()) != null)
		{
			Player.Command(line);
		}
	}
}
