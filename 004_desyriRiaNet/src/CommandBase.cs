using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;

using de.syriRia.Common;
using de.syriRia.Common.ExceptionHandling;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Net
{
	/// <summary>
	/// Basis aller Kommandos des Protokolls. Serialisiert werden alle Felder über Utility.GetObjectData /
	/// SetObjectData, die Massendaten (BulkData) reisen getrennt im Backpack hinter dem Kommando.
	/// </summary>
	[Serializable]
	public abstract class CommandBase : ICommand, ISerializable
	{
		public static readonly Guid UndefinedCommandID = Guid.Empty;

		private Guid mCommandID = UndefinedCommandID;
		private Guid mChannelToken = Guid.Empty;
		private PDUOptions mPDUOptions = PDUOptions.Default | PDUOptions.Channelable | PDUOptions.SendResult;

		[NonSerialized]
		private List<BulkData> mBulkData;

		protected CommandBase()
		{
		}

		protected CommandBase(SerializationInfo info, StreamingContext context)
		{
			Utility.SetObjectData(this, info, context);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Utility.GetObjectData(this, info, context);
		}

		public Guid CommandID
		{
			get { return mCommandID; }
			set { mCommandID = value; }
		}

		public Guid ChannelToken
		{
			get { return mChannelToken; }
			set { mChannelToken = value; }
		}

		public PDUOptions PDUOptions
		{
			get { return mPDUOptions; }
			set { mPDUOptions = value; }
		}

		public virtual CommandTypeConstants CommandType
		{
			get { return CommandTypeConstants.Unspecified; }
		}

		/// <summary>
		/// Art der PDU, in der das Kommando reist; alles außer den Assoziationskommandos ist P-DATA.
		/// </summary>
		public virtual PDUTypeConstants PDUType
		{
			get { return PDUTypeConstants.PDataTF; }
		}

		public List<BulkData> GetBulkData()
		{
			return mBulkData;
		}

		public void SetBulkData(List<BulkData> bulkData)
		{
			mBulkData = bulkData;
		}
	}

	/// <summary>
	/// Anforderung; die Gegenseite antwortet mit dem Ergebnis aus CreateResult (gleiche CommandID).
	/// </summary>
	[Serializable]
	public class CommandRequest : CommandBase, ICommandRequest
	{
		private bool mDontQueue;
		private IPEndPoint mSender;

		public CommandRequest()
		{
		}

		protected CommandRequest(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override CommandTypeConstants CommandType
		{
			get { return CommandTypeConstants.Request; }
		}

		/// <summary>
		/// Sofort zu bearbeiten, nicht in die Warteschlange des Empfängers
		/// </summary>
		public bool DontQueue
		{
			get { return mDontQueue; }
			set { mDontQueue = value; }
		}

		/// <summary>
		/// Endpunkt des ursprünglichen Absenders
		/// </summary>
		public IPEndPoint Sender
		{
			get { return mSender; }
			set { mSender = value; }
		}

		public virtual CommandResult CreateResult()
		{
			return new CommandResult(this);
		}

		public ICommandResult CreateFailure()
		{
			return new FailureCommandResult(this);
		}

		public string ToString(bool withDetails)
		{
			if (!withDetails)
			{
				return ToString();
			}
			return String.Format("{0} (CommandID {1}, Sender {2}, DontQueue {3})", GetType().FullName, CommandID, Sender, DontQueue);
		}
	}

	/// <summary>
	/// Ergebnis einer Anforderung; trägt deren CommandID und ChannelToken.
	/// </summary>
	[Serializable]
	public class CommandResult : CommandBase, ICommandResult
	{
		private Exception mException;
		private int mResultCode;

		public CommandResult(CommandRequest request)
		{
			if (request != null)
			{
				CommandID = request.CommandID;
				ChannelToken = request.ChannelToken;
			}
		}

		protected CommandResult(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override CommandTypeConstants CommandType
		{
			get { return CommandTypeConstants.Result; }
		}

		public Exception Exception
		{
			get { return mException; }
			set { mException = value; }
		}

		public int ResultCode
		{
			get { return mResultCode; }
			set { mResultCode = value; }
		}

		public bool Success
		{
			get { return mException == null; }
		}
	}

	/// <summary>
	/// Zwischenmeldung zu einer laufenden Anforderung (gleiche CommandID), geht an deren ICommandReceiver.
	/// </summary>
	[Serializable]
	public class CommandEvent : CommandBase, ICommandEvent
	{
		public CommandEvent()
		{
		}

		public CommandEvent(CommandRequest request)
		{
			if (request != null)
			{
				CommandID = request.CommandID;
				ChannelToken = request.ChannelToken;
			}
		}

		protected CommandEvent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override CommandTypeConstants CommandType
		{
			get { return CommandTypeConstants.Event; }
		}
	}

	/// <summary>
	/// Mehrere Zwischenmeldungen in einer Nachricht
	/// </summary>
	[Serializable]
	public class MultiCommandEvent : CommandEvent
	{
		private List<CommandEvent> mEventList = new List<CommandEvent>();

		public MultiCommandEvent(CommandRequest request) : base(request)
		{
		}

		protected MultiCommandEvent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public List<CommandEvent> EventList
		{
			get { return mEventList; }
		}
	}

	/// <summary>
	/// Benachrichtigung ohne Anforderung
	/// </summary>
	[Serializable]
	public class CommandNotification : CommandBase, ICommandNotification
	{
		private bool mDontQueue;

		public CommandNotification()
		{
		}

		public CommandNotification(bool dontQueue)
		{
			mDontQueue = dontQueue;
		}

		protected CommandNotification(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Beim Empfänger sofort zustellen, nicht einreihen
		/// </summary>
		public bool DontQueue
		{
			get { return mDontQueue; }
		}

		public override CommandTypeConstants CommandType
		{
			get { return CommandTypeConstants.Notification; }
		}
	}
}
