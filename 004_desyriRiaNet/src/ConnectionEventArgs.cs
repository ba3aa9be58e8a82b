/*
 * Holds the event data for a lost connection and for a connection timeout, each value set once in
 * its constructor and read-only after that.
 */
using System;

namespace de.syriRia.Net
{
	/// <summary>
	/// Argumente des DisconnectedEventHandler
	/// </summary>
	public class DisconnectedEventArgs : EventArgs
	{
		/// <summary>
		/// The constructor stores whatever it is given without checking, so this can be null.
		/// </summary>
		public readonly Exception Exception;

		public DisconnectedEventArgs(Exception exception)
		{
			Exception = exception;
		}
	}

	/// <summary>
	/// Argumente des ConnectionTimeoutEventHandler
	/// </summary>
	public class ConnectionTimeoutEventArgs : EventArgs
	{
		public readonly ReasonIDs Reason;

		public ConnectionTimeoutEventArgs(ReasonIDs reason)
		{
			Reason = reason;
		}
	}
}
