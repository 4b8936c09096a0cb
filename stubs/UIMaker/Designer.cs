// Plain stand-in for the designer source\UIMaker.exe, a program of its own that is not rebuilt: it reads
// the save file that the launcher wrote and names the project with its width and height.
using System;
using System.IO;

class Designer
{
	static void Main()
	{
		// The width and the height are the two characters after the name's line, either of which may be a line break.
		var save = new StreamReader("source/save.uims");
		Console.WriteLine($"UIMaker: {save.ReadLine()}, {save.Read()}x{save.Read()}");
	}
}
