/*
 * Runs a small launcher window: it initializes the runtime modules once, builds a canvas with a
 * title, two buttons and name, width and height fields, and fills those fields from
 * source/save.uims. Both buttons write the current field values to a save file with runfile and
 * then start source\UIMaker.exe as a separate process. The save format is the name on one line and
 * the width and height as two characters on the next, which initfile reads back. The controls are
 * static fields shared by the UI builder, the file routines and the click handlers.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.Diagnostics;
using Controls;
using GraphWPF;

namespace UIM_Launcher
{
	[UsedNamespaces(6, "\u0010__RedirectIOMode\u0012System.Diagnostics\u0008Controls\u0008GraphWPF\nPABCSystem\u000EPABCExtensions")]
	public class Program
	{
		public static Controls.CanvasWPF canvas;
		public static Controls.TextBlockWPF logo;
		public static Controls.ButtonWPF BOpen;
		public static Controls.ButtonWPF BNew;
		
		public static Controls.TextBoxWPF Sname;
		public static Controls.IntegerBoxWPF Swidth;
		public static Controls.IntegerBoxWPF Sheight;
		
		public static bool ModulesInitialized;
		
		public static void Main()
		{
			InitializeModules();
			Reserved();
			StartApplication();
			
			// Modules are finalized here, after StartApplication returns.
			Controls.Controls.__FinalizeModule__();
			GraphWPF.GraphWPF.__FinalizeModule__();
			PABCSystem.PABCSystem.__FinalizeModule__();
			
			return;
		}
		
		public static void Reserved()
		{ // empty procedure
		}
		
		public static void initfile(string fname)
		{
			PABCSystem.Text f = null;
			PABCSystem.PABCSystem.TextFileInit(ref f);
			PABCSystem.PABCSystem.Assign(f, fname);
			f.Reset(System.Text.Encoding.UTF8);
			Sname.Text = f.ReadlnString();
			// Reads back the format written by runfile: the two characters after the name's line are
			// the width and the height. They are read as characters, not as a line, since a value of
			// 10 or 13 is itself a line break. A save file that ends before them throws here.
			Swidth.Value = PABCSystem_implementation______.PABCSystem_implementation______.Code(f.ReadChar());
			Sheight.Value = PABCSystem_implementation______.PABCSystem_implementation______.Code(f.ReadChar());
			f.Close();
			
			return;
		}
		
		public static void runfile(string fname)
		{
			PABCSystem.Text f = null;
			PABCSystem.PABCSystem.TextFileInit(ref f);
			PABCSystem.PABCSystem.Assign(f, fname);
			f.Rewrite(System.Text.Encoding.UTF8);
			f.Writeln(new object[] {Sname.Text});
			// Each value is stored as one character whose code is the number. With the UTF-8
			// encoding a width of 300 becomes U+012C, written as two bytes and turned back into
			// 300 by Code in initfile. The 0 to 2000 range of the boxes keeps every value within
			// char.
			f.Writeln(new object[] {(char)Swidth.Value,(char)Sheight.Value});
			f.Close();
			
			return;
		}
		
		public static void RunNewProject()
		{
			// The path is relative to the working directory, and it is the same file
			// InitializeWindow reads at the next start.
			runfile("source/save.uims");
			Process.Start("source\\UIMaker.exe");
			
			return;
		}
		
		public static void RunWithOpenProject()
		{
			var dlg = Controls.Controls.OpenFileDialog("","UIMaker's projects|*.uims");
			// The current fields are written into the chosen file. The editor is started whether
			// or not the dialog was confirmed.
			if (dlg.ShowDialog()) runfile(dlg.FileName());
			Process.Start("source\\UIMaker.exe");
			
			return;
		}
		
		public static void UI()
		{
			canvas = Controls.SetMainControl.AsCanvas();
			canvas.Color = GraphWPF.GraphWPF.RGB((byte)48,(byte)59,(byte)79);
			logo = new Controls.TextBlockWPF(90,15,"UIMaker",0,48);
			(logo).FontName = "Consolas";
			BNew = new Controls.ButtonWPF(20,90,"New",100,18);
			(BNew).Click = RunNewProject;
			BOpen = new Controls.ButtonWPF(20,140,"Open",100,18);
			(BOpen).Click = RunWithOpenProject;
			
			Sname = new Controls.TextBoxWPF(150,80,"name",120);
			// Limiting the value to 0..2000 keeps it representable as a single char in runfile.
			Swidth = new Controls.IntegerBoxWPF(150,130,"width",0,2000,50);
			Sheight = new Controls.IntegerBoxWPF(220,130,"height",0,2000,50);
			Controls.Controls.TextBlock(10,380,"© Example_Author",120,12);
			
			return;
		}
		
		public static void InitializeWindow()
		{
			(GraphWPF.GraphWPF.Window).Title = "UIM Launcher";
			(GraphWPF.GraphWPF.Window).SetSize(300,400);
			UI();
			// This must follow UI, because initfile assigns to Sname, Swidth and Sheight, which
			// stay null until UI creates them.
			initfile("source/save.uims");
			
			return;
		}
		
		public static void StartApplication()
		{
			InitializeWindow();
		}
		
		public static void InitializeModules()
		{
			if (!ModulesInitialized)
			{
				// The flag is set before the module inits, so any later call skips the whole
				// block. The locale entries are added before PABCSystem initializes.
				ModulesInitialized = true;
				(PABCSystem.PABCSystem.__CONFIG__).Add("locale","ru");
				(PABCSystem.PABCSystem.__CONFIG__).Add("full_locale","ru-RU");
				__RedirectIOMode.__RedirectIOMode.__InitModule__();
				Controls.Controls.__InitModule__();
				GraphWPF.GraphWPF.__InitModule__();
				PABCSystem.PABCSystem.__InitModule__();
				PABCExtensions.PABCExtensions.__InitModule__();
			}
			return;
		}
		
		public static void Noop()
		{
			return;
		}
	}

	/// <summary>
	/// Holds the count and the packed string given to the constructor as public fields, without
	/// checking one against the other.
	/// </summary>
	public class UsedNamespacesAttribute : System.Attribute
	{
	    public string ns;
	    public int count;
	    
		public UsedNamespacesAttribute(int c, string n)
		{
		ns = n;
		count = c;
		}}
}
