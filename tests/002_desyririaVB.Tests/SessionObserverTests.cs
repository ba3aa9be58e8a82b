/*
 * Checks that SessionObserver forwards the system's session events as its own SessionEnded,
 * SessionSwitch and SessionEnding events. The reason arrives as the enum value's name, and a
 * handler's Cancel is written back into the system's event args.
 */
using System.Reflection;
using de.syriria.VB;
using Microsoft.Win32;
using Xunit;

public class SessionObserverTests
{
	// The system's session events can't be caused here: the observer's own handler is called as
	// SystemEvents would call it.
	private static void RaiseSystemEvent(SessionObserver observer, string handler, object args)
	{
		// The handlers are private instance methods taking (sender, args), so null is passed as
		// the sender.
		typeof(SessionObserver).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(observer, new object[] { null, args });
	}

	[Fact]
	public void SessionEventsAreForwardedWithTheirReason()
	{
		var observer = new SessionObserver();
		string ended = null, switched = null;
		observer.SessionEnded += (s, e) => ended = e.Reason;
		observer.SessionSwitch += (s, e) => switched = e.Reason;
		RaiseSystemEvent(observer, "SystemEvents_SessionEnded", new SessionEndedEventArgs(SessionEndReasons.Logoff));
		RaiseSystemEvent(observer, "SystemEvents_SessionSwitch", new SessionSwitchEventArgs(SessionSwitchReason.SessionLock));
		Assert.Equal("Logoff", ended);
		Assert.Equal("SessionLock", switched);
	}

	[Fact]
	public void HostCanCancelTheSessionEnding()
	{
		var observer = new SessionObserver();
		// Cancel is set only for SystemShutdown; checking args.Cancel afterwards shows the
		// observer copies the host's answer into the args it was given.
		observer.SessionEnding += (s, e) => e.Cancel = e.Reason == "SystemShutdown";
		var args = new SessionEndingEventArgs(SessionEndReasons.SystemShutdown);
		RaiseSystemEvent(observer, "SystemEvents_SessionEnding", args);
		Assert.True(args.Cancel);
	}
}
