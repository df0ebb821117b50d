// The start: plays Unity's part for the game's scripts. It loads "MainMenu", then takes one command
// a line on standard input (see Host.cs and the README) until the input ends.
using System;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null) Host.Run(line);
	}
}
