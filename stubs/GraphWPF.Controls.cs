// Plain stand-ins for PascalABC.NET's WPF units GraphWPF and Controls: WPF doesn't run here and nothing
// is drawn; the window, canvas, boxes and buttons only keep what the launcher sets and reads.
using System;
using System.Drawing;

namespace GraphWPF
{
	public class WindowWPF
	{
		public string Title;
		public double Width, Height;
		
		public void SetSize(double w, double h)
		{
			Width = w;
			Height = h;
		}
	}
	
	public class GraphWPF
	{
		public static WindowWPF Window = new WindowWPF();
		
		public static Color RGB(byte r, byte g, byte b) => Color.FromArgb(r, g, b);
		public static void __InitModule__() { }
		public static void __FinalizeModule__() { }
	}
}

namespace Controls
{
	public class CanvasWPF
	{
		public Color Color;
	}
	
	public class SetMainControl
	{
		public static CanvasWPF AsCanvas() => new CanvasWPF();
	}
	
	public class TextBlockWPF
	{
		public string FontName;
		public TextBlockWPF(double x, double y, string text, double w, double fontSize) { }
	}
	
	public class ButtonWPF
	{
		// Pressing the button is calling Click.
		public Action Click;
		public ButtonWPF(double x, double y, string text, double w, double fontSize) { }
	}
	
	public class TextBoxWPF
	{
		public string Text;
		public TextBoxWPF(double x, double y, string title, double w) { }
	}
	
	public class IntegerBoxWPF
	{
		public int Value;
		public IntegerBoxWPF(double x, double y, string title, int min, int max, double w) { }
	}
	
	// With no window to pick in, the chosen file's path is a line on standard input; an empty line or none is Cancel.
	public class OpenFileDialogWPF
	{
		string fileName;
		
		public bool ShowDialog() => !string.IsNullOrEmpty(fileName = Console.ReadLine());
		public string FileName() => fileName;
	}
	
	public class Controls
	{
		public static TextBlockWPF TextBlock(double x, double y, string text, double w, double fontSize) => new TextBlockWPF(x, y, text, w, fontSize);
		public static OpenFileDialogWPF OpenFileDialog(string initialDirectory, string filter) => new OpenFileDialogWPF();
		public static void __InitModule__() { }
		public static void __FinalizeModule__() { }
	}
}
