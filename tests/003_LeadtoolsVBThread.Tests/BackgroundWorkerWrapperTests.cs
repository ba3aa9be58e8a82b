/*
 * Drives BackgroundWorkerWrapper the way a native client does. A managed delegate of the wrapper's
 * private nested DoWork type is turned into a function pointer and passed to RunWorkerSync or
 * RunWorkerAsync. The wrapper calls it with the argument and the completion args, Worker.Run
 * stores the lambda's result through SetResult, and RunWorkerCompleted hands those args back to
 * the test.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Leadtools.VBThread;
using Xunit;

public class BackgroundWorkerWrapperTests
{
	// The client hands a native function pointer of the wrapper's DoWork signature.
	static Delegate keep;
	static IntPtr Callback(Func<object, RunWorkerCompletedEventArgsWrapper, object> work)
	{
		var type = typeof(BackgroundWorkerWrapper).GetNestedType("DoWork", BindingFlags.NonPublic);
		var target = new Worker { Work = work };
		// Binding to a Worker instance makes the native pointer call Run with that worker's
		// lambda.
		keep = Delegate.CreateDelegate(type, target, typeof(Worker).GetMethod("Run"));
		return Marshal.GetFunctionPointerForDelegate(keep);
	}
	class Worker
	{
		public Func<object, RunWorkerCompletedEventArgsWrapper, object> Work;
		public void Run(ref object argument, ref RunWorkerCompletedEventArgsWrapper e) { e.SetResult(Work(argument, e)); }
	}

	static RunWorkerCompletedEventArgsWrapper RunAsync(BackgroundWorkerWrapper w, IntPtr cb, object arg)
	{
		RunWorkerCompletedEventArgsWrapper got = null;
		var done = new ManualResetEvent(false);
		BackgroundWorkerWrapper.RunWorkerCompletedEventHandler h = (s, e) => { got = e; done.Set(); };
		w.RunWorkerCompleted += h;
		w.RunWorkerAsync(cb, arg);
		// Waits up to ten seconds and fails otherwise; removing the handler afterwards keeps a
		// reused wrapper from piling up handlers across runs.
		Assert.True(done.WaitOne(10000));
		w.RunWorkerCompleted -= h;
		return got;
	}

	[Fact]
	public void SyncAndAsyncRunsHandBackTheCallbacksResult()
	{
		var w = new BackgroundWorkerWrapper();
		RunWorkerCompletedEventArgsWrapper sync = null;
		w.RunWorkerCompleted += (s, e) => sync = e;
		// 21 * 2 gives 42, read straight after the call, so the sync run raises RunWorkerCompleted
		// before it returns.
		w.RunWorkerSync(Callback((a, e) => (int)a * 2), 21);
		Assert.Equal(42, sync.GetResult());

		var w2 = new BackgroundWorkerWrapper();
		Assert.Equal(10, RunAsync(w2, Callback((a, e) => (int)a + 5), 5).GetResult());
	}

	[Fact]
	public void ThrowingCallbackReportsItsErrorNotThePreviousResult()
	{
		var w = new BackgroundWorkerWrapper();
		Assert.Equal(10, RunAsync(w, Callback((a, e) => 10), null).GetResult());
		var failed = RunAsync(w, Callback((a, e) => { throw new InvalidOperationException("boom"); }), null);
		Assert.Null(failed.GetResult());
		// On the same wrapper that just returned 10, the throwing run must give a null result,
		// error number -1 and the exception message as description.
		Assert.Equal(-1, failed.Error.Number);
		Assert.Equal("boom", failed.Error.Description);
	}
}
