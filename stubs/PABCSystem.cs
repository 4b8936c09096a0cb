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
		Encoding encoding;
		Stream stream;
		StreamWriter writer;
		
		public void Reset(Encoding e)
		{
			encoding = e;
			stream = File.OpenRead(Name);
		}
		
		public void Rewrite(Encoding e) => writer = new StreamWriter(Name, false, e);
		
		// The file's lines from its start, at every call.
		public IEnumerable<string> Lines()
		{
			stream.Position = 0;
			var reader = new StreamReader(stream, encoding, true, 1024, true);
			for (string line; (line = reader.ReadLine()) != null; )
				yield return line;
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
			stream?.Dispose();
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
