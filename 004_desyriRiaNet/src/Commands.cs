using System;
using System.Runtime.Serialization;

using de.syriRia.Common;
using static de.syriRia.Common.Utility;



namespace de.syriRia.Net
{
	#region AAssociateRequestResultEx
	/// <summary>
	/// This is a special Class for usage for bad formated domain keys.
	/// see symmetricconnection:onReceive
	/// </summary>
	[Serializable()]
	public class AAssociateRequestResultEx : AAssociateRequestResult
	{
		public readonly RejectReasonConstant RejectReason;
		public readonly string Message;

		/// <summary>
		/// Always a rejected result, because base(false), carrying the reason and text for the
		/// rejection.
		/// </summary>
		public AAssociateRequestResultEx(RejectReasonConstant rejectReason, string msg) : base(false)
		{
			RejectReason = rejectReason;
			Message = msg;
		} //end-constructor
	}  //end-class
	#endregion



	#region OpenChannelResult
	[Serializable()]
	public class OpenChannelResult : CommandResult
	{
		/// <summary>
		/// Set by the side answering the request; both flags are false until then.
		/// </summary>
		bool mRemoteConnectionClosed;

		bool mClientNotStartet;

		HostInformation mEndPoint;


		///<summary>
		/// Gets or Sets a value describing if a connection to the remote client is closed
		/// </summary>
		public bool RemoteConnectionClosed
		{
			get
			{
				return mRemoteConnectionClosed;
			}
			set
			{
				mRemoteConnectionClosed = value;
			}
		} //end-property

		/// <summary>
		/// Gets or Sets a value describing if a client at the initialisation machine is started
		/// </summary>
		public bool ClientNotStartet
		{
			get
			{
				return mClientNotStartet;
			}
			set
			{
				mClientNotStartet = value;
			}
		} //end-property

		/// <summary>
		///Create new instance from OpenChannelResult
		/// </summary>
		/// <param name="request"></param>
		public OpenChannelResult(OpenChannelRequest request)
			: base(request)
		{}

		#region Serialization
		protected OpenChannelResult(SerializationInfo info, StreamingContext context) : 
			base(info,context)
		{}
	
		#endregion Serialization

		/// <summary>
		/// Gets or Sets end point of establish channel
		/// </summary>
		public HostInformation EndPoint
		{
			get
			{
				return mEndPoint;
			} //end-get
			set
			{
				mEndPoint = value;
			} //end-set
		} //end-property

	} //end-class
	#endregion
		
	#region OpenChannelRequest
	[Serializable()]
	public class OpenChannelRequest : CommandRequest
	{
		// including bridge servers
		HostInformation mStartPoint;

		HostPattern mEndPoint;

		/// <summary>
		/// Defaults from the shorter constructors: connectRemote and startClient true,
		/// stopAtRemoteMaster false.
		/// </summary>
		bool mConnectRemote;

		bool mStartClient;

		bool mStopAtRemoteMaster;

		public override CommandTypeConstants CommandType
		{
			get
			{
				return CommandTypeConstants.System;
			} //end-get
		}

		
		/// <summary>
		/// Constructor OpenChannelRequest
		/// </summary>
		/// <param name="startPoint">endpoint information of bridge</param>
		/// <param name="endPoint">hosthandler of remote system</param>
		public OpenChannelRequest(HostInformation startPoint, HostPattern endPoint) : this (startPoint, endPoint, true, true) {}

		/// <summary>
		/// Constructor OpenChannelRequest
		/// </summary>
		/// <param name="startPoint">hosthandler of the local system</param>
		/// <param name="endPoint">hosthandler of remote system</param>
		/// <param name="connectRemote"></param>
		/// <param name="startClient">start a client on the localsystem if no connection is open</param>
		public OpenChannelRequest(HostInformation startPoint, HostPattern endPoint, bool connectRemote, bool startClient) : this (startPoint, endPoint, connectRemote, startClient, false) {}

		/// <summary>
		/// constructor for OpenChannelRequest
		/// </summary>
		/// <param name="startPoint">hosthandler of the local system</param>
		/// <param name="endPoint">hosthandler of remote system</param>
		/// <param name="stopAtRemoteMaster">channel ends at bridge</param>
		///  <param name="connectRemote">open channel to other syriRia system</param>
		/// <param name="startClient">start a client on the localsystem if no connection is open</param>
	public OpenChannelRequest(HostInformation startPoint, HostPattern endPoint, bool connectRemote, bool startClient, bool stopAtRemoteMaster)
		{
			// Clears only the SendResult bit and leaves the other PDU options as the base
			// constructor set them.
			PDUOptions &= ~PDUOptions.SendResult;
			// Each request gets a new token, so two open requests never share one.
			ChannelToken = Guid.NewGuid();

			StartPoint = startPoint;
			EndPoint = endPoint;
			ConnectRemote = connectRemote;
			StartClient = startClient;
			StopAtRemoteMaster = stopAtRemoteMaster;
		}//end-constructor

		#region Serialization
		protected OpenChannelRequest(SerializationInfo info, StreamingContext context) : 
			base(info,context)
		{}
		#endregion Serialization

		public bool ConnectRemote
		{
			get
			{
				return mConnectRemote;
			}
			set
			{
				mConnectRemote = value;
			}
		} //end-property

		public bool StartClient
		{
			get
			{
				return mStartClient;
			}
			set
			{
				mStartClient = value;
			}
		} //end-property

		public HostInformation StartPoint
		{
			get
			{
				return mStartPoint;
			}
			// StartPoint and EndPoint can only be set in the constructor, so the route is fixed
			// once the request exists.
			private set
			{
				mStartPoint = value;
			} //end-set
		} //end-property

		public HostPattern EndPoint
		{
			get
			{
				return mEndPoint;
			}
			private set
			{
				mEndPoint = value;
			} //end-set
		} //end-property

		public bool StopAtRemoteMaster
		{
			get
			{
				return mStopAtRemoteMaster;
			}
			set
			{
				mStopAtRemoteMaster = value;
			} //end-set
		} //end-property

		public override CommandResult CreateResult()
		{
			return new OpenChannelResult(this);
		} //end-method

	}//end-class
	#endregion

	#region RoutChannelRequest
	/// <summary>
	/// Wraps another command. Its result type returns the remote side's answer in
	/// RoutChannelResult.RemoteResult.
	/// </summary>
	[Serializable()]
	public class RoutChannelRequest : CommandRequest
	{
		CommandBase mRemoteRequest;

		public RoutChannelRequest(CommandBase remoteRequest)
		{
			// Same flag handling as OpenChannelRequest: only SendResult is cleared.
			PDUOptions &= ~PDUOptions.SendResult;
			mRemoteRequest = remoteRequest;
		} //end-constructor

		public override CommandTypeConstants CommandType
		{
			get
			{
				return CommandTypeConstants.System;
			}
		} //end-get

		public CommandBase RemoteRequest
		{
			get
			{
				return mRemoteRequest;
			}
		} //end-get

		#region Serialization
		protected RoutChannelRequest(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
		#endregion Serialization
		
	
		public override CommandResult CreateResult()
		{
			return new RoutChannelResult(this);
		}
	} //end-class
	#endregion

	#region RoutChannelResult
	[Serializable]
	public class RoutChannelResult : CommandResult
	{
		CommandResult mRemoteResult;

		public CommandResult RemoteResult
		{
			get
			{
				return mRemoteResult;
			}
			set
			{
				mRemoteResult = value;
			}
		} // end-property

		/// <summary>
		/// konstruktor
		/// </summary>
		/// <param name="request"></param>
		public RoutChannelResult(RoutChannelRequest request) : base(request) {}

		#region Serialization
		protected RoutChannelResult(SerializationInfo info, StreamingContext context) : 
			base(info,context)
		{}
		#endregion Serialization
	}//end-class
	#endregion

	#region ReleaseChannelRequest
	[Serializable]
	public class ReleaseChannelRequest : CommandRequest
	{
		Guid mToken;

		public Guid Token
		{
			get
			{
				return mToken;
			}
			private set
			{
				mToken = value;
			}
		} //end-property

		/// <summary>
		/// The token can only be set here. Unlike the open and route requests, this request leaves
		/// PDUOptions unchanged.
		/// </summary>
		public ReleaseChannelRequest(Guid token)
		{
			Token = token;
		}//end-constructor

		#region Serialization
		protected ReleaseChannelRequest(SerializationInfo info, StreamingContext context) : 
			base(info,context)
		{}
		#endregion Serialization

		public override CommandResult CreateResult()
		{
			return new ReleaseChannelResult(this);
		} //end-method

	}//end-class
	#endregion

	#region ReleaseChannelResult
	[Serializable]
	public class ReleaseChannelResult : CommandResult
	{
		public ReleaseChannelResult(ReleaseChannelRequest request): base(request) {}

		#region Serialization
		protected ReleaseChannelResult(SerializationInfo info, StreamingContext context) : 
			base(info,context)
		{}
		#endregion Serialization

	} //end-class
	#endregion
}
