// Small working replacement for the PascalABC.NET runtime units that src/UIMaker.cs calls (PABCSystem and
// the units beside it): only the members it calls, with real file input and output.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PABCSystem
{
	public class PABCSystem
	{
		public static Dictionary<string, string> __CONFIG__ = new Dictionary<string, string>();
		
		public static void TextFileInit(ref Text f) => f = new Text();
		public static void Assign(Text f, string name) => f.Name = name;
		public static void __InitModule__() { }
		public static void __FinalizeModule__() { }
	}
	
	public class Text
	{
		public string Name;
		StreamReader reader;
		StreamWriter writer;
		
		public void Reset(Encoding e) => reader = new StreamReader(Name, e);
		public void Rewrite(Encoding e) => writer = new StreamWriter(Name, false, e);
		
		// The rest of the current line; the line break is read and dropped.
		public string ReadlnString() => reader.ReadLine();
		
		// The next character, a line break too; reading past the end of the file throws.
		public char ReadChar()
		{
			int c = reader.Read();
			if (c < 0) throw new EndOfStreamException(Name);
			return (char)c;
		}
		
		public void Writeln(object[] items)
		{
			foreach (var item in items)
				writer.Write(item);
			writer.WriteLine();
		}
		
		public void Close()
		{
			writer?.Dispose();
			reader?.Dispose();
		}
	}
}

namespace PABCSystem_implementation______
{
	public class PABCSystem_implementation______
	{
		public static int Code(char c) => c;
	}
}

namespace __RedirectIOMode
{
	public class __RedirectIOMode
	{
		public static void __InitModule__() { }
	}
}

namespace PABCExtensions
{
	public class PABCExtensions
	{
		public static void __InitModule__() { }
	}
}
