/*
 * Defines the serializable commands sent over a connection: association setup, release and abort,
 * login and logout, ping, notification registration and the result of plug-in interception.
 * Requests derive from CommandRequest, and most override CreateResult to return their matching
 * result type, whose constructor passes the request on to the CommandResult base. Each type
 * reports its kind through CommandType; the association PDUs also report it through PDUType.
 * Payload is set in the constructors and exposed through getters only. The exceptions are
 * LoginResult and InterceptionResult, which the answering side fills in through setters after the
 * result is created.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;

using de.syriRia.Common;

namespace de.syriRia.Net
{
	#region association

	/// <summary>
	/// A-ASSOCIATE-RQ: öffentlicher RSA-Schlüssel und Hostinformation des Anfragenden
	/// </summary>
	[Serializable]
	public class AssociateRequest : CommandRequest
	{
		/// <summary>
		/// RSAParameters is a struct, so the constructor stores a copy and the Parameters getter
		/// returns another copy; changing a returned value leaves the request unchanged.
		/// </summary>
		private RSAParameters mParameters;
		private HostInformation mHost;

		public AssociateRequest(RSAParameters parameters, HostInformation host)
		{
			mParameters = parameters;
			mHost = host;
		}

		/// <summary>
		/// Deserialization constructor: it hands info and context to the base class and assigns
		/// none of this class's fields itself; every command type below follows the same pattern.
		/// </summary>
		protected AssociateRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public RSAParameters Parameters { get { return mParameters; } }
		public HostInformation Host { get { return mHost; } }
		/// <summary>
		/// The two overrides classify the command: PDUType gives its association PDU, and
		/// CommandType System marks a system request, which AssociateAccept answers with
		/// SystemResult.
		/// </summary>
		public override PDUTypeConstants PDUType { get { return PDUTypeConstants.AAssociateRQ; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.System; } }
	}

	/// <summary>
	/// A-ASSOCIATE-AC: öffentlicher RSA-Schlüssel und Hostinformation der annehmenden Seite
	/// </summary>
	[Serializable]
	public class AssociateAccept : CommandResult
	{
		private RSAParameters mParameters;
		private HostInformation mHost;

		/// <summary>
		/// The request being accepted goes to the CommandResult base constructor, while the
		/// accepting side's own public key and host travel in the new fields.
		/// </summary>
		public AssociateAccept(RSAParameters parameters, CommandRequest request, HostInformation host) : base(request)
		{
			mParameters = parameters;
			mHost = host;
		}

		protected AssociateAccept(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public RSAParameters Parameters { get { return mParameters; } }
		public HostInformation Host { get { return mHost; } }
		public override PDUTypeConstants PDUType { get { return PDUTypeConstants.AAssociateAC; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.SystemResult; } }
	}

	/// <summary>
	/// A-ASSOCIATE-RJ
	/// </summary>
	[Serializable]
	public class AssociateReject : CommandBase
	{
		/// <summary>
		/// Derives from CommandBase rather than CommandResult, so a reject is built from its result
		/// code alone and is not tied to a request object.
		/// </summary>
		private AAssociateRequestResult mReject;

		public AssociateReject(AAssociateRequestResult reject)
		{
			mReject = reject;
		}

		protected AssociateReject(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public AAssociateRequestResult Reject { get { return mReject; } }
		public override PDUTypeConstants PDUType { get { return PDUTypeConstants.AAssociateRJ; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.Reject; } }
	}

	/// <summary>
	/// A-ABORT
	/// </summary>
	[Serializable]
	public class AssociateAbort : CommandBase
	{
		private AAbortSourceConstants mSource;
		private AAbortReasonConstants mReason;
		/// <summary>
		/// Free text, stored as given; nothing here checks it for null.
		/// </summary>
		private string mMessage;

		public AssociateAbort(AAbortSourceConstants source, AAbortReasonConstants reason, string message)
		{
			mSource = source;
			mReason = reason;
			mMessage = message;
		}

		protected AssociateAbort(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public AAbortSourceConstants Source { get { return mSource; } }
		public AAbortReasonConstants Reason { get { return mReason; } }
		public string Message { get { return mMessage; } }
		/// <summary>
		/// An abort reports PDUType AAbortRQ and CommandType Abort whatever its Source and Reason
		/// are.
		/// </summary>
		public override PDUTypeConstants PDUType { get { return PDUTypeConstants.AAbortRQ; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.Abort; } }
	}

	/// <summary>
	/// A-RELEASE-RQ
	/// </summary>
	[Serializable]
	public class ReleaseRequest : CommandRequest
	{
		/// <summary>
		/// Release carries no payload; its command type alone makes it a system request, which
		/// ReleaseAccept answers.
		/// </summary>
		public ReleaseRequest() { }

		protected ReleaseRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override PDUTypeConstants PDUType { get { return PDUTypeConstants.AReleaseRQ; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.System; } }
	}

	/// <summary>
	/// A-RELEASE-RP
	/// </summary>
	[Serializable]
	public class ReleaseAccept : CommandResult
	{
		public ReleaseAccept(CommandRequest request) : base(request) { }

		protected ReleaseAccept(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override PDUTypeConstants PDUType { get { return PDUTypeConstants.AReleaseRP; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.SystemResult; } }
	}

	/// <summary>
	/// Ablehnung eines Kommandos (z.B. ohne Anmeldung); trägt die CommandID des abgelehnten Kommandos.
	/// </summary>
	[Serializable]
	public class CommandReject : CommandBase
	{
		private RejectReasonConstants mReason;
		private string mMessage;

		/// <summary>
		/// Unlike the other commands, the reject takes over the CommandID and PDUOptions of the
		/// rejected command rather than keeping its own, so the receiver can match the reject to
		/// what it sent.
		/// </summary>
		public CommandReject(Guid commandID, PDUOptions options, RejectReasonConstants reason, string message)
		{
			CommandID = commandID;
			PDUOptions = options;
			mReason = reason;
			mMessage = message;
		}

		protected CommandReject(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public RejectReasonConstants Reason { get { return mReason; } }
		public string Message { get { return mMessage; } }
		/// <summary>
		/// Only CommandType is overridden here, so PDUType is whatever CommandBase supplies; the
		/// same holds for the ping, login and notification commands below.
		/// </summary>
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.Reject; } }
	}

	[Serializable]
	public class PingRequest : CommandRequest
	{
		public PingRequest() { }

		protected PingRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.System; } }

		/// <summary>
		/// Builds the answer without any payload; SymmetricConnection.Execute also calls
		/// CreateResult when it needs a failure result, and attaches the exception to it.
		/// </summary>
		public override CommandResult CreateResult()
		{
			return new PingResponse(this);
		}
	}

	[Serializable]
	public class PingResponse : CommandResult
	{
		public PingResponse(PingRequest request) : base(request) { }

		protected PingResponse(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.SystemResult; } }
	}

	#endregion association

	#region login

	/// <summary>
	/// Voranmeldung: der Client nennt seinen Host; der Master antwortet mit den Domänen, bei denen man sich anmelden kann.
	/// </summary>
	[Serializable]
	public class PreLoginRequest : CommandRequest
	{
		private HostInformation mHostInformation;
		/// <summary>
		/// Field initializers run in every constructor, the deserialization one included, so the
		/// dictionary starts empty; there is no setter, so callers fill it through
		/// HostInformations.
		/// </summary>
		private Dictionary<ModeOfOperation, HostInformation> mHostInformations = new Dictionary<ModeOfOperation, HostInformation>();

		public PreLoginRequest(HostInformation hostInformation)
		{
			mHostInformation = hostInformation;
		}

		protected PreLoginRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public HostInformation HostInformation { get { return mHostInformation; } }

		/// <summary>
		/// Hosts des Verbindungsweges, je Betriebsart
		/// </summary>
		public Dictionary<ModeOfOperation, HostInformation> HostInformations { get { return mHostInformations; } }

		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.System; } }

		public override CommandResult CreateResult()
		{
			// Default answer: no logon domains and no update available; when no plug-in answers,
			// SymmetricConnection.Execute sends exactly this with an exception set.
			return new PreLoginResult(this, new List<LogOnInformation>(), new UpdateInformationSyriRia(false));
		}
	}

	[Serializable]
	public class PreLoginResult : CommandResult
	{
		/// <summary>
		/// Both values are stored as the caller passes them; CreateResult passes a new empty list,
		/// so LogOnInformations is not null in the default answer.
		/// </summary>
		private List<LogOnInformation> mLogOnInformations;
		private UpdateInformationSyriRia mUpdateInformation;
		private Dictionary<ModeOfOperation, HostInformation> mHostInformations;

		public PreLoginResult(PreLoginRequest request, List<LogOnInformation> logOnInformations, UpdateInformationSyriRia updateInformation) : base(request)
		{
			mLogOnInformations = logOnInformations;
			mUpdateInformation = updateInformation;
			// Takes the request's dictionary by reference, not a copy, so entries added to either
			// object afterwards show up in both.
			mHostInformations = request.HostInformations;
		}

		protected PreLoginResult(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public List<LogOnInformation> LogOnInformations { get { return mLogOnInformations; } }
		public UpdateInformationSyriRia UpdateInformation { get { return mUpdateInformation; } }
		public Dictionary<ModeOfOperation, HostInformation> HostInformations { get { return mHostInformations; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.SystemResult; } }
	}

	/// <summary>
	/// Anmeldung. Key und IV des symmetrischen Schlüssels sind mit dem öffentlichen Schlüssel der Gegenseite verschlüsselt.
	/// </summary>
	[Serializable]
	public class LoginRequest : CommandRequest
	{
		private byte[] mKey;
		private byte[] mIV;
		private byte[] mUser;
		private byte[] mPassword;
		/// <summary>
		/// Zero when the user/password constructor is used; the auto-logon constructor sets it and
		/// leaves mUser and mPassword null.
		/// </summary>
		private int mAutoLogOnId;
		private string mDomainKey;
		private bool mWantsAutoLogOn;
		private HostInformation mHostInformation;

		public LoginRequest(byte[] key, byte[] iv, int autoLogOnId, string domainKey, bool wantsAutoLogOn, HostInformation hostInformation)
		{
			mKey = key;
			mIV = iv;
			mAutoLogOnId = autoLogOnId;
			mDomainKey = domainKey;
			mWantsAutoLogOn = wantsAutoLogOn;
			mHostInformation = hostInformation;
		}

		/// <summary>
		/// The chained constructor runs first with autoLogOnId 0, and the credentials are stored
		/// afterwards, so the request carries key, IV and user/password but no auto-logon id.
		/// </summary>
		public LoginRequest(byte[] key, byte[] iv, byte[] user, byte[] password, string domainKey, bool wantsAutoLogOn, HostInformation hostInformation)
			: this(key, iv, 0, domainKey, wantsAutoLogOn, hostInformation)
		{
			mUser = user;
			mPassword = password;
		}

		protected LoginRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// The arrays are returned as stored, not copied, so a caller can change the request's key
		/// material in place.
		/// </summary>
		public byte[] Key { get { return mKey; } }
		public byte[] IV { get { return mIV; } }
		public byte[] User { get { return mUser; } }
		public byte[] Password { get { return mPassword; } }
		public int AutoLogOnId { get { return mAutoLogOnId; } }
		public string DomainKey { get { return mDomainKey; } }
		public bool WantsAutoLogOn { get { return mWantsAutoLogOn; } }
		public HostInformation HostInformation { get { return mHostInformation; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.System; } }

		public override CommandResult CreateResult()
		{
			// The result starts empty; its payload is set afterwards through LoginResult's setters
			// by the side handling the login.
			return new LoginResult(this);
		}
	}

	[Serializable]
	public class LoginResult : CommandResult
	{
		/// <summary>
		/// Until set, Result holds the enum's zero value, BenutzerID is 0, Reason is null and
		/// IsRunningOnSatellite is false.
		/// </summary>
		private AccessConstants mResult;
		private int mBenutzerID;
		private ModuleCapabilities mCapabilities;
		private string mReason;
		private bool mIsRunningOnSatellite;

		public LoginResult(LoginRequest request) : base(request) { }

		protected LoginResult(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public AccessConstants Result { get { return mResult; } set { mResult = value; } }
		public int BenutzerID { get { return mBenutzerID; } set { mBenutzerID = value; } }
		public ModuleCapabilities Capabilities { get { return mCapabilities; } set { mCapabilities = value; } }
		public string Reason { get { return mReason; } set { mReason = value; } }
		public bool IsRunningOnSatellite { get { return mIsRunningOnSatellite; } set { mIsRunningOnSatellite = value; } }
		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.SystemResult; } }
	}

	[Serializable]
	public class LogoutRequest : CommandRequest
	{
		public LogoutRequest() { }

		protected LogoutRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.System; } }

		public override CommandResult CreateResult()
		{
			return new LogoutResponse(this);
		}
	}

	[Serializable]
	public class LogoutResponse : CommandResult
	{
		public LogoutResponse(LogoutRequest request) : base(request) { }

		protected LogoutResponse(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override CommandTypeConstants CommandType { get { return CommandTypeConstants.SystemResult; } }
	}

	/// <summary>
	/// Hinweis auf ein verfügbares Update, mit der Voranmeldung übermittelt
	/// </summary>
	[Serializable]
	public class UpdateInformationSyriRia
	{
		private bool mUpdateAvailable;

		public UpdateInformationSyriRia(bool updateAvailable)
		{
			mUpdateAvailable = updateAvailable;
		}

		public bool UpdateAvailable { get { return mUpdateAvailable; } }
	}

	#endregion login

	#region notifications

	[Serializable]
	public class RegisterNotificationRequest : CommandRequest
	{
		/// <summary>
		/// The System.Type of notification to subscribe to is sent as part of the command; the
		/// unregister request below carries the same kind of field.
		/// </summary>
		private Type mNotificationType;

		public RegisterNotificationRequest(Type notificationType)
		{
			mNotificationType = notificationType;
		}

		protected RegisterNotificationRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public Type NotificationType { get { return mNotificationType; } }

		/// <summary>
		/// As with the other requests, CreateResult returns the matching result, which holds
		/// nothing beyond its link to this request.
		/// </summary>
		public override CommandResult CreateResult()
		{
			return new RegisterNotificationResult(this);
		}
	}

	[Serializable]
	public class RegisterNotificationResult : CommandResult
	{
		public RegisterNotificationResult(RegisterNotificationRequest request) : base(request) { }

		protected RegisterNotificationResult(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class UnregisterNotificationRequest : CommandRequest
	{
		private Type mNotificationType;

		public UnregisterNotificationRequest(Type notificationType)
		{
			mNotificationType = notificationType;
		}

		protected UnregisterNotificationRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public Type NotificationType { get { return mNotificationType; } }

		public override CommandResult CreateResult()
		{
			return new UnregisterNotificationResult(this);
		}
	}

	[Serializable]
	public class UnregisterNotificationResult : CommandResult
	{
		public UnregisterNotificationResult(UnregisterNotificationRequest request) : base(request) { }

		protected UnregisterNotificationResult(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class UnregisterAllNotificationsRequest : CommandRequest
	{
		public UnregisterAllNotificationsRequest() { }

		protected UnregisterAllNotificationsRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public override CommandResult CreateResult()
		{
			return new UnregisterAllNotificationsResult(this);
		}
	}

	[Serializable]
	public class UnregisterAllNotificationsResult : CommandResult
	{
		public UnregisterAllNotificationsResult(UnregisterAllNotificationsRequest request) : base(request) { }

		protected UnregisterAllNotificationsResult(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Meldet die Änderung am Zustand einer Sitzung (verbunden, angemeldet, ...)
	/// </summary>
	[Serializable]
	public class SessionStateChangedNotification : CommandNotification
	{
		/// <summary>
		/// The session object itself travels with the notification, together with the state it
		/// changed to.
		/// </summary>
		private Session mSession;
		private SessionChangeState mState;

		public SessionStateChangedNotification(Session session, SessionChangeState state)
		{
			mSession = session;
			mState = state;
		}

		protected SessionStateChangedNotification(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public Session Session { get { return mSession; } }
		public SessionChangeState State { get { return mState; } }
	}

	#endregion notifications

	/// <summary>
	/// Ergebnis der Plug-In-Interceptoren für ein Kommando
	/// </summary>
	[Serializable]
	public class InterceptionResult : CommandBase
	{
		private bool mCanceled;
		private Exception mException;
		/// <summary>
		/// Starts at 0 and changes only through IncreaseInterception; with no setter, the count can
		/// never be lowered or reset.
		/// </summary>
		private int mInterceptions;

		public InterceptionResult(CommandBase command)
		{
			// A null command is allowed; CommandID is then left as CommandBase initialises it,
			// instead of copying the intercepted command's ID.
			if (command != null)
			{
				CommandID = command.CommandID;
			}
		}

		protected InterceptionResult(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Canceled and Exception are plain settable values; nothing in this class acts on them.
		/// </summary>
		public bool Canceled { get { return mCanceled; } set { mCanceled = value; } }
		public Exception Exception { get { return mException; } set { mException = value; } }

		/// <summary>
		/// Anzahl der Plug-Ins, die das Kommando abgefangen haben
		/// </summary>
		public int Interceptions { get { return mInterceptions; } }

		public void IncreaseInterception()
		{
			mInterceptions++;
		}
	}
}
