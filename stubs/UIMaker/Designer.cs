// Plain stand-in for the designer source\UIMaker.exe, a program of its own that is not rebuilt: it reads
// the save file that the launcher wrote and names the project with its width and height.
using System;
using System.IO;

class Designer
{
	static void Main()
	{
		var lines = File.ReadAllLines("source/save.uims");
		Console.WriteLine($"UIMaker: {lines[0]}, {(int)lines[1][0]}x{(int)lines[1][1]}");
	}
}
