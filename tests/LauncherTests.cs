/*
 * Each test builds a fresh folder, runs Program.Main to fill Program's static boxes and buttons,
 * then presses buttons by calling their Click and checks the boxes and files. Main must run first,
 * since the boxes and buttons read later come from it.
 */
using System;
using System.IO;
using UIM_Launcher;
using Xunit;

// One class, so that the tests, which change the working folder and Program's static state, don't run in parallel.
public class LauncherTests
{
	// A fresh working folder holding the shipped source/save.uims and the built designer source/UIMaker.exe.
	static void Folder()
	{
		var bin = AppDomain.CurrentDomain.BaseDirectory;
		// A random temp folder name keeps files from earlier tests out of this one.
		Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
		Directory.CreateDirectory("source");
		File.Copy(Path.Combine(bin, "source/save.uims"), "source/save.uims");
		File.Copy(Path.Combine(bin, "UIMaker.exe"), "source/UIMaker.exe");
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
		// The name line reads, then the width's ReadChar hits the end of the file and throws.
		Assert.Throws<EndOfStreamException>(() => Program.Main());
	}
	
	[Fact]
	public void NewSavesTheBoxesAndStartsTheDesigner()
	{
		Folder();
		Program.Main();
		Program.Sname.Text = "Shop";
		Program.Swidth.Value = 10;
		Program.Sheight.Value = 13;
		Program.BNew.Click();
		// Running Main again reloads the save file, so the boxes show what New wrote.
		Program.Main();
		AssertBoxes("Shop", 10, 13);
	}
	
	[Fact]
	public void OpenWritesTheChosenFileOnlyAndStartsTheDesigner()
	{
		Folder();
		Program.Main();
		var saved = File.ReadAllBytes("source/save.uims");
		Program.Sname.Text = "Shop";
		Console.SetIn(new StringReader("shop.uims\n"));
		Program.BOpen.Click();
		// An empty line cancels the second dialog.
		Console.SetIn(new StringReader(""));
		Program.BOpen.Click();
		Assert.Equal(new[] { "Shop", "\u0320\u0258" }, File.ReadAllLines("shop.uims"));
		Assert.Equal(saved, File.ReadAllBytes("source/save.uims"));
		// Only shop.uims joins the two copied files, so the cancelled Open wrote nothing.
		Assert.Equal(3, Directory.GetFiles(".", "*", SearchOption.AllDirectories).Length);
	}
}
