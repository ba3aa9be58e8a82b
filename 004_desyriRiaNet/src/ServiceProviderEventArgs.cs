/*
 * Event argument types passed between the network layer and its handlers for received data, login,
 * logout, pre-login, session enter and leave, and association requests, rejects and aborts.
 * Readonly fields carry what was received. Writable fields such as DontSendResult, Handled and
 * Reject let a handler report a decision back to the code that raised the event.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

using de.syriRia.Diagnostics;
using de.syriRia.Common;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Net
{
	#region Events

	/// <summary>
	/// Every readonly field is set once in the constructor. A handler sets Handled or
	/// DontSendResult, and the raiser reads them back after the event returns.
	/// </summary>
	public class DataReceivedEventArgs : EventArgs
	{
		public readonly bool DontQueue;
		public readonly Guid CommandID;
		public readonly string Typename;
		public readonly CommandTypeConstants CommandType;
		public readonly object Data;
		public bool DontSendResult;
		public bool Handled;

		public DataReceivedEventArgs( bool dontQueue, Guid cmdID, string typename, CommandTypeConstants cmdType, object data)
		{
			DontQueue = dontQueue;
			Data = data;
			CommandID = cmdID;
			Typename = typename;
			CommandType = cmdType;
		}
	}

	/// <summary>
	/// Outcome of a login, with the access result, the user ID, the module capabilities and whether
	/// the code runs on a satellite.
	/// </summary>
	public class LoginResultEventArgs : EventArgs
	{
		public readonly ModuleCapabilities Capabilities;
        public readonly AccessConstants Result;
        public readonly int UserID;
		public readonly bool IsRunningOnSatellite;

		public LoginResultEventArgs( AccessConstants access, int userID, ModuleCapabilities capabilities, bool isRunningOnSatellite )
		{
			Result = access;
            UserID = userID;
			Capabilities = capabilities;
			IsRunningOnSatellite = isRunningOnSatellite;
		}
	}

	public class LoginRequestEventArgs : EventArgs
	{
		public readonly LoginRequest LoginRequest;

		/// <summary>
		/// A handler sets this to true to ask that no login result be sent back.
		/// </summary>
		public bool DontSendResult;

		public LoginRequestEventArgs( LoginRequest loginRequest )
		{
			LoginRequest = loginRequest;
		}
	}

	public class EnterSessionRequestEventArgs : EventArgs
	{
		public readonly EnterSessionRequest Request;
		public EnterSessionRequestEventArgs( EnterSessionRequest request )
		{
			this.Request = request;
		}
	}

	public class LeaveSessionRequestEventArgs : EventArgs
	{
		public readonly LeaveSessionRequest Request;
		public LeaveSessionRequestEventArgs( LeaveSessionRequest request )
		{
			this.Request = request;
		}
	}

	public class EnterSessionResultEventArgs : EventArgs
	{
		public readonly EnterSessionResult Result;
		public EnterSessionResultEventArgs( EnterSessionResult result )
		{
			this.Result = result;
		}
	}

	public class LogoutRequestEventArgs : EventArgs
	{
		public readonly LogoutRequest LogoutRequest;

		/// <summary>
		/// A handler sets this to true to ask that no logout result be sent back.
		/// </summary>
		public bool DontSendResult;

		public LogoutRequestEventArgs( LogoutRequest logoutRequest )
		{
			LogoutRequest = logoutRequest;
		}
	}

	public class PreLoginRequestEventArgs : EventArgs
	{
		public readonly PreLoginRequest PreLoginRequest;
		public PreLoginRequestEventArgs(PreLoginRequest preloginRequest)
		{
			PreLoginRequest = preloginRequest;
		}
	}

	public class PreLoginResultEventArgs : EventArgs
	{
		public readonly PreLoginResult PreLoginResult;
		public PreLoginResultEventArgs(PreLoginResult preloginResult)
		{
			PreLoginResult = preloginResult;
		}
	}

	public class AssociationRejectedEventArgs : EventArgs
	{
		public readonly AAssociateRequestResult Reject;
		public AssociationRejectedEventArgs(AAssociateRequestResult reject)
		{
			Reject = reject;
		}
	}

	public class AssociationRequestedEventArgs : EventArgs
	{
		public readonly AssociateRequest Request;
		/// <summary>
		/// Left unset by the constructor. A handler may assign it to reject the association
		/// request.
		/// </summary>
		public AAssociateRequestResult Reject;

		public AssociationRequestedEventArgs(AssociateRequest request)
		{
			Request = request;
		}
	}

	public class AssociationAbortedEventArgs : EventArgs
	{
		/// <summary>
		/// All three fields are writable, unlike most of the other argument types here.
		/// </summary>
		public AAbortSourceConstants Source;
		public AAbortReasonConstants Reason;
		public string Message;

		public AssociationAbortedEventArgs(AAbortSourceConstants source, AAbortReasonConstants reason, string msg)
		{
			Source = source;
			Reason = reason;
			Message = msg;
		}
	}

    /// <summary>
    /// Wraps one ICommand. ReceiverBase passes both incoming events and the final CommandResult
    /// through it.
    /// </summary>
    public sealed class CommandEventArgs : EventArgs
	{
		public readonly ICommand Command;
		public CommandEventArgs(ICommand command)
		{
			Command = command;
		}
	}
	#endregion
}
