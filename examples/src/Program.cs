// The README's examples: `mono Examples.exe <part>` runs the short example of that library part (class Examples.Part<part>),
// doing what its host or caller would do.
using System;
using System.Linq;
using System.Reflection;

namespace Examples
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			var parts = typeof(Program).Assembly.GetTypes().Where(t => t.Name.StartsWith("Part")).Select(t => t.Name.Substring(4)).OrderBy(n => n);
			if (args.Length == 0 || Type.GetType("Examples.Part" + args[0]) == null)
			{
				Console.WriteLine("usage: Examples.exe <part>   parts: " + string.Join(" ", parts));
				return 2;
			}
			var run = Type.GetType("Examples.Part" + args[0]).GetMethod("Run", BindingFlags.Public | BindingFlags.Static);
			return (int)run.Invoke(null, new object[] { args.Skip(1).ToArray() });
		}
	}
}
