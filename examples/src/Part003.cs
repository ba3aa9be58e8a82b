// 003: a COM client runs its callback (a native function pointer) on the BackgroundWorkerWrapper and gets the result back
// through RunWorkerCompleted.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Leadtools.VBThread;

namespace Examples
{
	/// <summary>
	/// Runs Work on a BackgroundWorkerWrapper made by ProgId, first with RunWorkerSync and then
	/// with RunWorkerAsync, handing it a native function pointer. RunWorkerCompleted prints the
	/// result and error number and sets an event, which the main thread waits on after the
	/// asynchronous start.
	/// </summary>
	public static class Part003
	{
		/// <summary>
		/// The argument arrives boxed and must be an int. It is doubled, so 21 gives 42 and 5 gives
		/// 10.
		/// </summary>
		private static void Work(ref object argument, ref RunWorkerCompletedEventArgsWrapper e)
		{
			e.SetResult((int)argument * 2);
		}

		public static int Run(string[] args)
		{
			var worker = (BackgroundWorkerWrapper)Microsoft.VisualBasic.Interaction.CreateObject("Leadtools.VBThread.BackgroundWorkerWrapper");
			// DoWork is a non-public nested delegate type, so it is found by reflection, and Work
			// must match its signature.
			var doWork = typeof(BackgroundWorkerWrapper).GetNestedType("DoWork", BindingFlags.NonPublic);
			var callback = Delegate.CreateDelegate(doWork, typeof(Part003).GetMethod("Work", BindingFlags.NonPublic | BindingFlags.Static));
			var done = new ManualResetEvent(false);
			worker.RunWorkerCompleted += (s, e) => { Console.WriteLine("RunWorkerCompleted: result " + e.GetResult() + ", error " + e.Error.Number); done.Set(); };
			worker.RunWorkerSync(Marshal.GetFunctionPointerForDelegate(callback), 21);
			// Clears any signal left by the synchronous run, so the wait below is for the
			// asynchronous run.
			done.Reset();
			worker.RunWorkerAsync(Marshal.GetFunctionPointerForDelegate(callback), 5);
			done.WaitOne(10000);
			// Keeps the delegate reachable until here, so its function pointer stays usable while
			// the worker may still call it.
			GC.KeepAlive(callback);
			return 0;
		}
	}
}
