using System;
using System.IO;
using UIM_Launcher;
using Xunit;

// One class, so that the tests, which change the working folder and Program's static state, don't run in parallel.
public class LauncherTests
{
	// A fresh working folder holding the shipped source/save.uims.
	static void Folder()
	{
		var bin = AppDomain.CurrentDomain.BaseDirectory;
		Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
		Directory.CreateDirectory("source");
		File.Copy(Path.Combine(bin, "source/save.uims"), "source/save.uims");
	}
	
	static void AssertBoxes(string name, int width, int height)
	{
		Assert.Equal(name, Program.Sname.Text);
		Assert.Equal(width, Program.Swidth.Value);
		Assert.Equal(height, Program.Sheight.Value);
	}
	
	[Fact]
	public void StartLoadsTheSaveFile()
	{
		Folder();
		Program.Main();
		Assert.Equal("UIM Launcher", GraphWPF.GraphWPF.Window.Title);
		AssertBoxes("Project", 800, 600);
	}
	
	[Fact]
	public void StartThrowsOnAMissingOrShortSaveFile()
	{
		Folder();
		File.Delete("source/save.uims");
		Assert.Throws<FileNotFoundException>(() => Program.Main());
		File.WriteAllText("source/save.uims", "Shop\n");
		Assert.Throws<IndexOutOfRangeException>(() => Program.Main());
	}
}
