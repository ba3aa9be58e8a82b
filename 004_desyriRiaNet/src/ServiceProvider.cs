/*
 * Runs a command protocol over a socket on top of ServiceProviderBase. It covers association with
 * an RSA key exchange, a login that sends the peer a TripleDES key encrypted with its RSA key,
 * commands whose replies are matched by CommandID, and relaying of PDUs between connections. Each
 * PDU is a PDUHeader followed by a command, both BinaryFormatter-serialized into a chunked
 * ObjectStream, and optionally followed by a backpack of bulk-data packages. Received bytes fill a
 * BufferedReadStream. ReceivedCallback reads a header and dispatches through PDUReceive to the
 * indication overrides, which deserialize commands lazily through ReadPDU. AcquireInStream and
 * ReleaseInStream serialize reads on the shared input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

using TraceLevel = System.Diagnostics.TraceLevel;
using Stopwatch = System.Diagnostics.Stopwatch;

using de.syriRia;
using de.syriRia.Common;
using de.syriRia.Common.Database;
using de.syriRia.Common.ExceptionHandling;
using de.syriRia.Common.Interfaces;
using de.syriRia.Common.IO;
using de.syriRia.Common.PlugIn;
using de.syriRia.Diagnostics;

using IO = System.IO;
using Runtime = System.Runtime;

namespace de.syriRia.Net
{
	public class ServiceProvider : ServiceProviderBase, IServiceProvider, de.syriRia.Common.IServiceProviderBase, de.syriRia.Common.Interfaces.IChannels
	{
		#region types

		private delegate void ShowExceptionInfoHandler(Exception e);

		#endregion types

		/// <summary>
		/// Chunk size for every ObjectStream this class creates, so each outgoing chunk carries at
		/// most 65532 payload bytes.
		/// </summary>
		private const int HugeBufferSize = 65536;

		/// <summary>
		/// Static counters shared by all instances and bumped with Interlocked.Increment. They only
		/// number the read, write and backpack log lines.
		/// </summary>
		private static int mBackpackWriteCounter = 0;
		private static int mBackpackReadCounter = 0;
		private static int mReadCounter = 0;
		private static int mWriteCounter = 0;

		/// <summary>
		/// Static mutex that serializes command ID assignment across all instances;
		/// mCurrentCommandID holds the last ID handed out.
		/// </summary>
		private static System.Threading.Mutex mNextCommandIDMutex = new Mutex();
		private static Guid mCurrentCommandID = CommandBase.UndefinedCommandID;

		private Guid mKey = Guid.NewGuid();

		private bool mHideExceptionInfo;
		private Dictionary<Guid, ChannelNode> mChannels = new Dictionary<Guid, ChannelNode>();

		/// <summary>
		/// mRSA is this side's key pair, whose private key serves Decrypt. mForeignRSA is the
		/// peer's public key, imported during association and used by Encrypt. LogIn sends no
		/// request while mForeignRSA is null.
		/// </summary>
		private RSACryptoServiceProvider mRSA;
		private RSACryptoServiceProvider mForeignRSA;
		/// <summary>
		/// TripleDES session key. LogIn sets it on the client, and BeginSendCommand sets it when a
		/// LoginResult answers a received login; LogOut and an incoming LogoutRequest clear it.
		/// </summary>
		private SymmetricAlgorithm mSymmetricAlgorithm;
		private AccessConstants mAccessStatus;
		private String mAccessFailureReason;


		/// <summary>
		/// Pending requests keyed by CommandID and mapped to their SendResult. BeginSendCommand
		/// adds entries and PDataIndication removes them when the reply arrives.
		/// SortedList.Synchronized serializes the adds and removes.
		/// </summary>
		private SortedList mSendPDUs = SortedList.Synchronized(new SortedList());

		/// <summary>
		/// Login request received from the peer, kept until BeginSendCommand sends the matching
		/// LoginResult and derives the session key from it.
		/// </summary>
		private LoginRequest mLoginRequest;

		// Heartbeat.
		private IAsyncResult[] mHeartbeatResults = new IAsyncResult[3];

		/// <summary>
		/// Receive side: mReadBuffer collects socket bytes and mInStream parses chunks from it.
		/// Every incoming PDUContext shares mInStream.
		/// </summary>
		private BufferedReadStream mReadBuffer;
		private ObjectStream mInStream;
		/// <summary>
		/// Last sender endpoint seen for each command type name, updated in PDataIndication.
		/// </summary>
		private Dictionary<string, IPEndPoint> mLastRequests = new Dictionary<string, IPEndPoint>();

		private LogOnInformation mLoggedOnInformation;
		protected PluginSharedProperties mSharedProperties;

		/// <summary>
		/// mStopWatch is restarted around each in-memory package load in ReadBackpackPackage for
		/// trace timing.
		/// </summary>
		private Stopwatch mStopWatch = new Stopwatch();
		private Stopwatch mStopwatch = new Stopwatch();

		#region events

		public event EventHandler<AssociationRequestedEventArgs> AssociationRequested;
		public event EventHandler AssociationAccepted;
		public event EventHandler<AssociationRejectedEventArgs> AssociationRejected;
		public event EventHandler<AssociationAbortedEventArgs> AssociationAborted;
		public event EventHandler AssociationReleased;
		public event DataReceivedHandler DataReceived;
		public event PreLoginRequestHandler PreLoginRequest;
		public event PreLoginResultHandler PreLoginResult;
		public event LoginRequestHandler LoginRequest;
		public event LoginResultHandler LoginResult;
		public event LogoutRequestHandler LogoutRequest;
		public event EnterSessionRequestHandler EnterSessionRequest;
		public event EnterSessionResultHandler EnterSessionResult;
		public event LeaveSessionRequestHandler LeaveSessionRequest;
		public event NotificationCommandHandler Notification;
		public event EventHandler<EventArgs<AccessConstants>> AccessStatusChanged;

		#endregion events

		#region ctors

		protected ServiceProvider(TcpIpSocket socket, int heartbeatIntervall) : base(socket)
		{
			Init(heartbeatIntervall);
		}


		protected ServiceProvider(TcpIpSocket socket) : this(socket, -1)
		{
		}


		protected ServiceProvider(int heartbeatIntervall)
		{
			Init(heartbeatIntervall);
		}


		protected ServiceProvider() : this(-1)
		{
		}

		#endregion ctors

		#region methods

		public LoginResult LastLoginResult
		{
			get;
			set;

		}

		public Guid Key
		{
			get { return mKey; }
		}

		private SymmetricAlgorithm SymmetricAlgorithm
		{
			get { return mSymmetricAlgorithm; }

			set { mSymmetricAlgorithm = value; }
		}

		public bool HideExceptionInfo
		{
			get { return mHideExceptionInfo; }

			set { mHideExceptionInfo = value; }
		}

		public String AccessFailureReason
		{
			get { return mAccessFailureReason; }
		}

		/// <summary>
		/// Raises AccessStatusChanged only on an actual change. Code that assigns mAccessStatus
		/// directly, as LogOut does once, raises nothing.
		/// </summary>
		public AccessConstants AccessStatus
		{
			get
			{
				return mAccessStatus;
			}

			protected set
			{
				if (mAccessStatus != value)
				{
					mAccessStatus = value;
					OnAccessStatusChanged(new EventArgs<AccessConstants>(value));
				}
			}
		}

		protected String VCategory
		{
			get { return "PROT"; }
		}

		public ModeOfOperation OpMode
		{
			get
			{
				return MdApplicationContext.Host.OpMode;
			}
		}

		public LogOnInformation LoggedOnInformation
		{
			get { return mLoggedOnInformation; }
			internal set { mLoggedOnInformation = value; }
		}

		/// <summary>
		/// Created on first access and linked back to this provider, so ConnOpMode and RemoteOpMode
		/// always find a holder to query.
		/// </summary>
		public PluginSharedProperties SharedProperties
		{
			get
			{
				if (mSharedProperties == null)
				{
					mSharedProperties = new PluginSharedProperties();
					mSharedProperties.ServiceProvider = this;
				}

				return mSharedProperties;
			}
		}

		/// <summary>
		/// Undefined until association stores the peer's host information, and again after
		/// Disconnect clears it.
		/// </summary>
		public ModeOfOperation ConnOpMode
		{
			get
			{
				if (SharedProperties.ConnectedHost == null)
				{
					return ModeOfOperation.Undefined;

				}
				return SharedProperties.ConnectedHost.OpMode;
			}
		}

		public ModeOfOperation RemoteOpMode
		{
			get
			{
				if (SharedProperties.RemoteHost == null)
				{
					return ModeOfOperation.Undefined;

				}
				return SharedProperties.RemoteHost.OpMode;
			}
		}

		public String ConnectedWith
		{
			get { return ConnOpMode.ToString(); }
		}

		/// <summary>
		/// Looks up the storage manager registered for the package's TransferOption. Returns null
		/// when the package or option is missing, when a client has no managers, or when no manager
		/// is registered for that option.
		/// </summary>
		private IStorageManager GetStorageManager(BulkData data)
		{
			if (data == null || data.TransferOption == null)
			{
				return null;
			}
			if ((!IsServerSide && SharedProperties.StorageManager == null) || !SharedProperties.StorageManager.ContainsKey(data.TransferOption))
			{
				return null;
			}
			return SharedProperties.StorageManager[data.TransferOption];
		}

		// Surrogates
		private DateTimeSurrogat mDateTimeSurrogat;
		DateTimeSurrogat DateTimeSurrogat
		{
			get
			{
				if (mDateTimeSurrogat == null)
					mDateTimeSurrogat = new DateTimeSurrogat();
				return mDateTimeSurrogat;
			}
		}

		private DateTime? mServerSyncDateTime;

		private DateTime mLocalSyncDateTime;

		/// <summary>
		/// On the master server this is the application's own server time. Elsewhere it
		/// extrapolates from the last sync in KeepServerDateTime: if a header carried server time S
		/// while the local clock read L, a later local reading of L plus 90 seconds yields S plus
		/// 90 seconds. Before any sync it falls back to the local clock.
		/// </summary>
		public DateTime ServerDateTime
		{
			get
			{
				if (OpMode == ModeOfOperation.MasterServer)
				{
					return MdApplicationContext.ServerDateTime;
				}

				if (mServerSyncDateTime.HasValue)
				{
					return mServerSyncDateTime.Value.Add(DateTime.Now - mLocalSyncDateTime);
				}

				return DateTime.Now;

			}
		}

		public Dictionary<string, IPEndPoint> LastRequests
		{
			get { return mLastRequests; }
		}

		public virtual de.syriRia.Common.IServiceProviderBase AttachedServiceProvider
		{
			get { return null; }
		}

		#region Ctor-Aufruf-Methoden

		/// <summary>
		/// Sets up the receive pipeline: the read buffer over this provider, and a read-mode
		/// ObjectStream with HugeBufferSize chunks on top of it.
		/// </summary>
		private void Init()
		{
			mReadBuffer = new BufferedReadStream(this);
			mInStream = new ObjectStream(mReadBuffer, HugeBufferSize, FileAccess.Read);
			mInStream.VCategory = VCategory;
		}


		void Init(int heartbeatIntervall)
		{
			Init();
		}


		#endregion Ctor-Aufruf-Methoden

		/// <summary>
		/// Logs the reason and disconnects with the causing exception before setting mIsAborted.
		/// </summary>
		protected virtual void Abort(AbortReason reason, Exception ex)
		{

			Verboser.WriteLineError("IO", "@Abort(): Reason = " + reason.ToString());
			Disconnect(ex);
			mIsAborted = true;
		}




		/// <summary>
		/// Writes the command's bulk data after the command: an Int32 sequence number, the count of
		/// non-null packages, one entry per package, and an Int32 0 terminator. Example: packages
		/// [a, null, b] with b holding no value give the number, 2, a's size plus a's bytes, -1,
		/// then 0. The flush in the finally pushes the buffered bytes as a terminating chunk,
		/// ending the object even when writing failed.
		/// </summary>
		protected void WriteBackpack(PDUContext context)
		{
			ICommand command = context.Object;

			int counter = 0;

			List<BulkData> datas = null;

			int size = 0;

			try
			{
				datas = ((CommandBase)command).GetBulkData();

				try
				{
					if (datas != null)
					{

						foreach (BulkData o in datas)
							if (o != null)
								size++;


					}

					counter = Interlocked.Increment(ref mBackpackWriteCounter);
					Verboser.WriteLineInfo(VCategory, String.Format("--> WRITE BACKPACK {0}", counter));
					Verboser.IncIndentLevel(VCategory);


					Binary.WriteInt32(context.OutStream, counter);


					Verboser.WriteLineInfo(VCategory, String.Format("WRITE BACKPACK {0} PACKAGES = {1}", counter, size));


					Binary.WriteInt32(context.OutStream, size);

					WriteBackpackPackages(context, datas, counter);

					Verboser.WriteLineInfo(VCategory, String.Format("WRITE BACKPACK {0} TERMINATOR", counter));


					Binary.WriteInt32(context.OutStream, 0);



				}
				catch (Exception e)
				{

					Verboser.WriteLineError(VCategory, e);

					throw;
				}
				finally
				{
					Verboser.DecIndentLevel(VCategory);
					Verboser.WriteLineInfo(VCategory, String.Format("<-- WRITE BACKPACK {0} ", counter));


					context.OutStream.Flush();
				}
			}//try
			catch (Exception e)
			{
				Verboser.WriteLineError(e);

				throw e;
			}



		}


		/// <summary>
		/// Null entries write nothing, and ReadBackpackPackages likewise reads no entry for null
		/// items of its own list, so both lists must line up. A package with a value writes its
		/// SerializedSize and then its data through TransferOverNetwork; a package without a value
		/// writes -1.
		/// </summary>
		private void WriteBackpackPackages(PDUContext context, List<BulkData> datas, int counter)
		{
			ICommand command = context.Object;

			if (datas != null)
			{
				for (int i = 0; i < datas.Count; i++)
				{
					BulkData data = datas[i];

					if (data != null)
					{
						if (data.HasValue)
						{
							Verboser.WriteLineInfo(VCategory, String.Format("WRITE BACKPACK {0} PACK LENGTH = {1}", counter, data.SerializedSize));


							Binary.WriteInt32(context.OutStream, data.SerializedSize);
							data.TransferOverNetwork(context.OutStream);
						}
						else
						{
							Verboser.WriteLineInfo(VCategory, String.Format("WRITE BACKPACK {0} PACK LENGTH = {1}", counter, -1));

							Binary.WriteInt32(context.OutStream, -1);
						}

					}
				}
			}

		}

		/// <summary>
		/// Relays a backpack from the input to the output stream after the command was
		/// re-serialized without one. It copies the sequence number and package count, then
		/// forwards or caches each package. Finally it reads the incoming terminator and writes a 0
		/// terminator. The flush in the finally ends the outgoing object with a terminating chunk.
		/// </summary>
		private void ForwardBackpack(PDUContext context)
		{
			ICommand command = context.Object;

			int length = -1;
			int size;
			int counter = 0;

			try
			{

				List<BulkData> datas = ((CommandBase)command).GetBulkData();

				counter = Interlocked.Increment(ref mBackpackReadCounter);
				Verboser.WriteLineInfo(VCategory, String.Format("--> FORWARD BACKPACK {0}", counter));
				Verboser.IncIndentLevel(VCategory);

				size = Binary.ReadInt32(context.InStream);
				Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} NUMBER = {1}", counter, size));

				Binary.WriteInt32(context.OutStream, size);

				length = Binary.ReadInt32(context.InStream);
				Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} PACKAGES = {1}", counter, length));

				Binary.WriteInt32(context.OutStream, length);

				ForwardBackpackPackages(context, datas, counter);

				Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} TERMINATOR", counter));

				int term = Binary.ReadInt32(context.InStream);
				Binary.WriteInt32(context.OutStream, 0);

				return;
			}
			catch (Exception e2)
			{
				Verboser.WriteLineError(VCategory, e2);

				throw e2;
			}
			finally
			{
				Verboser.DecIndentLevel(VCategory);
				Verboser.WriteLineInfo(VCategory, String.Format("<-- FORWARD BACKPACK "));

				context.OutStream.Flush();
			}
		}

		/// <summary>
		/// Reads one length per non-null entry of the local bulk-data list, in the order
		/// WriteBackpackPackages wrote them, and clears each entry's buffer once it has been
		/// handled.
		/// </summary>
		private void ForwardBackpackPackages(PDUContext context, List<BulkData> datas, int counter)
		{
			ICommand command = context.Object;

			if (datas != null)
			{
				for (int i = 0; i < datas.Count; i++)
				{
					BulkData data = datas[i];

					if (data != null)
					{
						int length = Binary.ReadInt32(context.InStream);

						ForwardBackpackPackage(context, length, i, datas.Count, datas, counter);

						data.ClearBuffer();
					}
				}
			}
		}

		/// <summary>
		/// Decides per package what the next hop receives. A package marked WriteToCache whose
		/// bytes follow is read into the local cache (a file for FileManager types, the
		/// CacheManager otherwise), and -1 is sent on. Without following bytes, -1 is sent as well.
		/// A package that can be cached is sent on as -1. Any other package has its length copied
		/// and, when positive, exactly that many bytes forwarded. Always returns null.
		/// </summary>
		private byte[] ForwardBackpackPackage(PDUContext context, int length, int index, int count, List<BulkData> datas, int counter)
		{


			BulkData data = datas[index];

			CacheInfo info = null;


			if (data != null)
			{
				info = data.CacheInfo;
				if (info != null && info.WriteToCache)
				{
					if (length >= 0)
					{
						Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} PACK LENGTH = {1}", counter, -1));
						Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} -->  STREAM TO CACHE", counter));

						bool isLocked = false;
						try
						{
							if (isLocked = AcquireInStream(context))
							{
								// The provider reads the package straight from the input, set up
								// with the package's SerializedSize, Compressed flag and
								// OriginalSize.
								IBulkDataValueProvider provider = new NetworkStreamProvider(context.InStream, data.SerializedSize, data.Compressed, data.OriginalSize);
								data.Extension = provider;
								
								if (Common.Cache.FileManager.Manages(data))
								{
									string path = CacheManager.GetPath(data.CacheInfo, data.FileExtension);

									Common.Cache.FileManager.Store(data, path);
									
									// Once the file is stored, the package takes its value from
									// the cache file instead of the network.
									data.Extension = new RawFileProvider(path);
								}
								else
									CacheManager.Store(data);
							}
						}
						catch (Exception e)
						{
							Verboser.WriteLineError(VCategory, e);
							throw;
						}
						finally
						{
							if (isLocked)
							{
								ReleaseInStream(context);
							}
						}
						Binary.WriteInt32(context.OutStream, -1);
					}
					else
					{
						Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} PACK LENGTH = {1}", counter, -1));
						Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} -->  REMOVE FROM CACHE", counter));

						Binary.WriteInt32(context.OutStream, -1);
					}

				}
				else if (info != null && info.CanBeCached)
				{
					Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} PACK LENGTH = {1}", counter, -1));
					Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} -->  ALREADY IN CACHE", counter));

					Binary.WriteInt32(context.OutStream, -1);
				}
				else
				{
					Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} PACK LENGTH = {1}", counter, length));
					Verboser.WriteLineInfo(VCategory, String.Format("FORWARD BACKPACK {0} -->  STREAM TO CLIENT", counter));

					Binary.WriteInt32(context.OutStream, length);
					if (length > 0)
					{
						Forward(context, length);
					}
				}
			}


			return null;
		}


		/// <summary>
		/// Reads the layout WriteBackpack produced: the sequence number, the package count, the
		/// packages, then the terminator. Returns false when a package could not be stored and the
		/// rest were drained. Any other failure is logged, handed out in exOut and rethrown.
		/// </summary>
		private bool ReadBackpack(PDUContext context, out Exception exOut)
		{
			exOut = null;

			ICommand command = context.Object;

			List<BulkData> datas = null;
			int size = 0;
			int count = 0;

			try
			{

				datas = ((CommandBase)command).GetBulkData();

				int length;
				int counter = Interlocked.Increment(ref mBackpackReadCounter);
				Verboser.WriteLineInfo(VCategory, String.Format("--> READ BACKPACK {0}", counter));
				Verboser.IncIndentLevel(VCategory);


				length = Binary.ReadInt32(context.InStream);
				Verboser.WriteLineInfo(VCategory, String.Format("READ BACKPACK {0} NUMBER = {1}", counter, length));


				size = Binary.ReadInt32(context.InStream);
				Verboser.WriteLineInfo(VCategory, String.Format("READ BACKPACK {0} PACKAGES = {1}", counter, size));


				if (datas != null)
					foreach (BulkData o in datas)
						if (o != null)
							count++;


				// The loop inside runs over the local bulk-data list, not over the package count
				// just read.
				ReadBackpackPackages(context, datas, counter, size, out exOut);


				int term = Binary.ReadInt32(context.InStream);
				Verboser.WriteLineInfo(VCategory, String.Format("READ BACKPACK {0} TERMINATOR = {1}", counter, term));
			}
			catch (Exception e)
			{

				Verboser.WriteLineError(VCategory, e);

				exOut = e;

				throw exOut;
			}
			finally
			{
				Verboser.DecIndentLevel(VCategory);
				Verboser.WriteLineInfo(VCategory, String.Format("<-- READ BACKPACK "));

			}

			return exOut == null;

		}


		/// <summary>
		/// Reads a length for every non-null entry. A length of -1 with no CacheInfo means nothing
		/// follows, so the entry's buffer is cleared; otherwise ReadBackpackPackage loads the
		/// package. Once a package fails with a StorageException, skipping is set. That package and
		/// all later ones are then drained with Nirwana so the stream reaches the terminator, and
		/// the first StorageException is returned through exOut. Other failures are thrown.
		/// </summary>
		private bool ReadBackpackPackages(PDUContext context, List<BulkData> datas, int counter, int count, out Exception exOut)
		{
			bool skipping = false;
			exOut = null;

			Exception exInner = null;

			ICommand command = context.Object;

			try
			{
				if (datas != null)
				{
					for (int i = 0; i < datas.Count; i++)
					{
						BulkData data = datas[i];

						int length = 0;

						if (data != null)
						{
							length = Binary.ReadInt32(context.InStream);
							Verboser.WriteLineInfo(VCategory, String.Format("READ BACKPACK {0} PACK LENGTH = {1}", counter, length));

							if (length >= 0 || data.CacheInfo != null)
							{
								if (skipping)
								{
									Nirwana(context, length);

								}
								else
								{
									if (!ReadBackpackPackage(context, length, i, datas.Count, datas, out exInner))
									{
										if (exInner is StorageException)
										{
											skipping = true;
											exOut = exInner;
										}
										else
											throw exInner;

										// Skip the queued stuff.
										if (skipping)
											Nirwana(context, length);
									}


								}

							}
							else
								data.ClearBuffer();
						}
					}
				}
			}
			catch (Exception e)
			{
				Verboser.WriteLineError(e);
				exOut = e;

				throw exOut;
			}
			return exOut == null;
		}

		/// <summary>
		/// Checks for Cache entries and sets extension and data type
		/// </summary>
		/// <param name="data"></param>
		/// <returns>Path to the Cache entry if cached data available</returns>
		private string CheckCache(BulkData data)
		{
			// Works only while the cache is enabled. It fills a missing FileExtension from the
			// cached file found for the package's id and type. It fills an Undefined Type from
			// CacheInfo.Type when that value is a defined DataTypeConstants member. Returns the
			// path from that lookup, or null when no lookup took place.
			string path = null;

			try
			{

				// Additional check to set the right extension (?!?)
				if (CacheManager.Enabled)
				{
					if (data.CacheInfo != null && data.FileExtension == null)
					{
						path = CacheManager.FindPath(data.CacheInfo.Id, data.CacheInfo.Type);

						if (path != null)
						{
							FileInfo fi = new FileInfo(path);
							if (fi.Exists)
								data.FileExtension = fi.Extension;
						}
					}

					// Additional check to set the right DataType (?!?)
					// Datatype.Undefined = 0
					if ((data.CacheInfo != null) && (data.Type == DataTypeConstants.Undefined) && (Enum.IsDefined(typeof(DataTypeConstants), data.CacheInfo.Type)))
					{
						data.Type = data.CacheInfo.Type;
					}
				}

				return path;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
		}


		/// <summary>
		/// Loads one package under the input lock. On a client, packages the FileManager handles
		/// come from the cache when the CacheManager manages their type; otherwise they are read
		/// from the network and stored as a file. Other client packages are loaded from the network
		/// into memory. On a server, a matching storage manager takes the package through
		/// PrepareStore, and its failure is returned in exOut rather than thrown; without one the
		/// package is loaded into memory. A length of -1 reads nothing from the network. Null
		/// entries return true.
		/// </summary>
		private bool ReadBackpackPackage(PDUContext context, Int32 length, Int32 index, Int32 count, List<BulkData> datas, out Exception exOut)

		{
			exOut = null;
			string path = null;

			BulkData data = datas[index];

			if (data == null)
			{
				return true;
			}

			bool isLocked = false;
			try
			{
				// ReadLock is a Mutex, as ReleaseMutex is called on it, so this thread can take it
				// again while Read already holds it. Each acquisition is released in the finally.
				if (isLocked = AcquireInStream(context))
				{


					if (!IsServerSide)
					{

						path = CheckCache(data);

						//Conditions: Uses the cache, the cache manages the type, then try to get the value from the CacheManager.
						//else the file has to be read from the net and store to the cache when the CacheManager manages the type.
						if (Common.Cache.FileManager.Manages(data))
						{
							if (data.CacheInfo != null && CacheManager.Enabled && CacheManager.Manages(data.CacheInfo.Type))
							{
								path = CacheManager.GetPath(data.CacheInfo, data.FileExtension);
								// Setup from cache file
								data.Extension = new RawFileProvider(path);
							}
							else if (length > -1)
							{
								IBulkDataValueProvider provider = new NetworkStreamProvider(context.InStream, length, (data.Compressor != BulkData.CompressionMethod.None), data.OriginalSize);
								// Setup from net
								data.Extension = provider;
								// path is whatever CheckCache returned, which may be null.
								Common.Cache.FileManager.Store(data, path);
							}

						}
						else
						{
							if (length > -1)
							{


								mStopWatch.Stop();
								Trace.WriteLine(String.Format("1# ReadBackpackPackage: {0} ms", mStopWatch.ElapsedMilliseconds), "ReadBackpackPackage");
								mStopWatch.Reset();
								mStopWatch.Start();
								// Position counts the bytes read within the current object, so the
								// difference after loading is how much of the package the loader
								// consumed.
								long pos = context.InStream.Position;

								data.LoadExtension(new NetworkStreamProvider(context.InStream, length, (data.Compressed), data.OriginalSize), true);

								// Sometime someone doesn't read his allocated data from the network stream. We prevent this by reading the data not read from the preceeding
								// action. We rely in the rule that a preceeding action reads data from the network stream in a block. It can't read multiple times accrossing
								// the deallocated part.
								if (context.InStream.Position - pos < length)
								{
									// Example: a length of 1000 with 600 bytes consumed discards
									// 400 bytes, so the next length field is read at the right
									// place.
									byte[] discard = new byte[length - (context.InStream.Position - pos)];
									context.InStream.Read(discard, 0, discard.Length);

									Verboser.WriteLineError(VCategory, String.Format(" > PACKAGE : Bytes received {0}, Bytes consumed {1}", length, pos));
								}


								mStopWatch.Stop();
								Trace.WriteLine(String.Format("2# ReadBackpackPackage: {0} ms, {1} Bytes", mStopWatch.ElapsedMilliseconds, length), "ReadBackpackPackage");
								mStopWatch.Reset();
								mStopWatch.Start();
							}
						}
					}
					else
					{
						if (length > -1)
						{
							IStorageManager manager = GetStorageManager(data);

							if (manager != null && manager.Manages(data))
							{
								data.Extension = new NetworkStreamProvider(context.InStream, length, data.Compressed, data.OriginalSize);
								// PrepareStore receives the network-backed package. A failed
								// result is reported through exOut, so ReadBackpackPackages can
								// decide whether to skip the remaining packages.
								StorageResult sr = manager.PrepareStore(data);

								if (!sr.Succeeded)
								{
									exOut = sr.Exception;

									Verboser.WriteLineError(sr.Exception);

								}
							}
							else
							{
								long pos = context.InStream.Position;

								data.LoadExtension(new NetworkStreamProvider(context.InStream, length, data.Compressed, data.OriginalSize), false);


								if (context.InStream.Position - pos < length)
								{
									byte[] discard = new byte[length - (context.InStream.Position - pos)];
									context.InStream.Read(discard, 0, discard.Length);

									Verboser.WriteLineError(VCategory, String.Format(" > PACKAGE : Bytes received {0}, Bytes consumed {1}", length, pos));
								}
							}



						}
					}
				}


			}
			catch (Exception e)
			{
				exOut = e;
				throw exOut;
			}
			finally
			{
				if (isLocked)
				{
					ReleaseInStream(context);
				}
			}


			return exOut == null;
		}

		public SPAsyncResult AAssociateRequest()
		{
			return AAssociateRequest(RemoteEndPoint);
		}


		public SPAsyncResult AAssociateRequest(IPEndPoint ep)
		{
			return AAssociateRequest(ep.Address, ep.Port);
		}


		/// <summary>
		/// Connects first if needed and returns null when Connect fails with 30000 as its timeout.
		/// It then creates a fresh RSA key pair, forgets any previous peer key, and sends this
		/// side's public key with the host information.
		/// </summary>
		public SPAsyncResult AAssociateRequest(IPAddress address, Int32 port)
		{
			if (!IsConnected)
			{
				if (!Connect(address, port, 30000))
				{
					return null;
				}
			}

			mRSA = new RSACryptoServiceProvider();
			mForeignRSA = null;

			return AAssociateRequest(mRSA.ExportParameters(false), MdApplicationContext.Host.Information);
		}


		public void AReleaseRequest()
		{
			base.AReleaseRequest(30000);
		}

		/// <summary>
		/// Acts only while access is Granted. It sends a LogoutRequest and waits up to 15000 for
		/// Disconnecting (index 0) or the reply, sending the request again whenever WaitAny returns
		/// -1. Afterwards access is reset and the session key dropped, whatever the outcome.
		/// Without a completed reply the user is told and false is returned; Disconnecting without
		/// an abort also yields false.
		/// </summary>
		public bool LogOut()
		{
			bool succeeded = true;

			if (mAccessStatus == AccessConstants.Granted)
			{
				IAsyncResult sr = null;
				int attempts = 0;

				mAccessStatus = AccessConstants.Granted;

				int number = 0;

				do
				{
					attempts++;

					sr = BeginSendCommand(new LogoutRequest());

					number = Utility.WaitAny(new WaitHandle[] { Disconnecting, sr.AsyncWaitHandle }, 15000, "LogOut");

					if (number == 0)
					{
						if (IsAborted)
						{
							ThrowAbort(AbortReason.LogoutRequested);
						}
						else
						{
							succeeded = false;
						}
					}


				} while (number == -1);


				AccessStatus = AccessConstants.Undefined;

				SymmetricAlgorithm = null;

				if (!sr.IsCompleted)
				{
					MsgBox.Show(FormManager.ModalOwner, ResourceManager.GetResourceString("strNoConfirmationFromServer"), Utility.CustomerSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

					succeeded = false;
				}
			}

			return succeeded;
		}

		/// <summary>
		/// Authenticates the corresponding user or host to the connected host.
		/// </summary>
		/// <returns>The result of the authentication attempt.</returns>
		public AccessConstants LogIn(Byte[] us, Byte[] pw, Boolean wantsAutoLogOn, LogOnInformation logon, String client)
		{
			// Needs the peer's RSA key from association and otherwise returns Undefined without
			// sending. It generates a TripleDES key and IV, encrypts each with the peer's public
			// key, and sends them either with the stored auto-logon id or with the given user and
			// password bytes. The wait uses a 300*1000 timeout. Disconnecting throws an abort or
			// leaves access Undefined. A reply sets LastLoginResult, the status and the failure
			// reason, and any other wait result leaves access Undefined.
			AccessStatus = AccessConstants.Undefined;
			mAccessFailureReason = null;

			if (mForeignRSA != null)
			{
				SymmetricAlgorithm = new TripleDESCryptoServiceProvider();


				SymmetricAlgorithm.GenerateKey();
				SymmetricAlgorithm.GenerateIV();

				byte[] key = Encrypt(SymmetricAlgorithm.Key);
				byte[] iv = Encrypt(SymmetricAlgorithm.IV);


				LoginRequest login;
				if (logon.AutoLogOnId > 0)
				{
					login = new LoginRequest(key, iv, logon.AutoLogOnId, logon.Key, wantsAutoLogOn, MdApplicationContext.Host.Information);
				}
				else
				{
					login = new LoginRequest(key, iv, us, pw, logon.Key, wantsAutoLogOn, MdApplicationContext.Host.Information);
				}
				IAsyncResult sr = BeginSendCommand(login);


				int number = Utility.WaitAny(new WaitHandle[] { Disconnecting, sr.AsyncWaitHandle }, 300*1000, "LogIn");


				if (number == 0)
				{
					if (IsAborted)
					{
						ThrowAbort(AbortReason.DisonnectingDuringLogin);
					}
					else
					{
						AccessStatus = AccessConstants.Undefined;
					}
				}
				else if (number == 1)
				{



					LastLoginResult = (LoginResult)EndSendCommand(sr);

					AccessStatus = LastLoginResult.Result;

					mAccessFailureReason = LastLoginResult.Reason;
				}
			}

			// Only a granted login records the logon information that DecryptPassword reads later.
			if (AccessStatus == AccessConstants.Granted)
			{
				this.LoggedOnInformation = logon;
			}

			return AccessStatus;
		}


		public IAsyncResult BeginSendCommand(ICommand command)
		{
			return BeginSendCommand(command, null, null);
		}


		/// <summary>
		/// Returns null without sending when not connected. Sending a LoginResult while a peer
		/// LoginRequest is pending first installs the session key, decrypted with this side's RSA
		/// key, and sets the access status. Requests get a new CommandID, a result placeholder and
		/// an mSendPDUs entry so the reply can be matched. Other commands are signalled complete
		/// right after sending. A send failure is not rethrown: the entry is removed and the result
		/// signalled. asyncCallback runs on the thread pool once sending is done, not when the
		/// reply arrives.
		/// </summary>
		public IAsyncResult BeginSendCommand(ICommand command, ICommandReceiver receiver, AsyncCallback asyncCallback)
		{
			SendResult result = null;

			if (IsConnected)
			{

				if (command is LoginResult && mLoginRequest != null)
				{
					SymmetricAlgorithm = new TripleDESCryptoServiceProvider();

					SymmetricAlgorithm.Key = Decrypt(mLoginRequest.Key);
					SymmetricAlgorithm.IV = Decrypt(mLoginRequest.IV);

					mLoginRequest = null;

					AccessStatus = ((LoginResult)command).Result;
				}

				if (command != null)
				{
					SetNextCommandID(command);
					result = new SendResult(command.CommandID, (ReceiverBase)receiver, asyncCallback);
				}


				try
				{
					CommandRequest cmdRequest = command as CommandRequest;

					if (cmdRequest != null)
					{

						// This placeholder is what EndSendCommand hands back, carrying an
						// exception, when a CommandReject answers the request.
						CommandResult cmdResult = cmdRequest.CreateResult();
						result.CommandResult = cmdResult;

						// Don't perform this when the command is not a request, because we get a hash table constraint out of bounds exception.
						mSendPDUs.Add(command.CommandID, result);

						if (cmdRequest.Sender == null)
							cmdRequest.Sender = LocalEndPoint;
					}

					PDataRequest(command);

					if (!(command is CommandRequest))
						result.Signal();
				}
				catch (Exception)
				{
					if (command != null)
					{
						mSendPDUs.Remove(command.CommandID);
						result.Signal();
					}
				}

				if (asyncCallback != null)
					asyncCallback.BeginInvoke(result, null, null);
			}

			return result;
		}


		/// <summary>
		/// Returns null when not connected or when asyncResult is null. Otherwise it waits without
		/// timeout for Disconnecting (index 0, which always ends in ThrowAbort) or the reply. A
		/// FailureCommandResult carrying an exception is thrown unless DontRethrowException is set.
		/// A CommandReject is logged and turned into the request's placeholder result, with an
		/// exception holding the reject message. Caught exceptions are rethrown on non-client
		/// hosts; on a client null is returned, and non-socket exceptions are shown in a dialog
		/// first.
		/// </summary>
		public ICommand EndSendCommand(IAsyncResult asyncResult)
		{
			ICommand returnValue = null;

			if (asyncResult != null && IsConnected)
			{
				try
				{
					// the wait does happen here ...
					int number = Utility.WaitAny(new WaitHandle[] { Disconnecting, asyncResult.AsyncWaitHandle }, "EndSendCommand");

					if (number == 0)
					{
						if (IsAborted)
						{
							ThrowAbort(AbortReason.ServiceProviderDisconnecting);
						}
						else
						{
							ThrowAbort(AbortReason.ServiceProviderDisconnecting);
						}
					}

					SendResult result = asyncResult as SendResult;

					Object pdu = result.PDU.Data;

					if (pdu is CommandResult)
					{
						if (pdu is FailureCommandResult)
						{
							if (((FailureCommandResult)pdu).Exception != null && !((FailureCommandResult)pdu).DontRethrowException)
							{
								throw ((FailureCommandResult)pdu).Exception;
							}
						}

						returnValue = pdu as CommandResult;
					}
					else if (pdu is CommandReject)
					{
						CommandReject veto = pdu as CommandReject;
						RejectReasonConstants reason = veto.Reason;
						Verboser.WriteLineError("CommandReject: " + reason.ToString());

						returnValue = veto;
					}
				}
				catch (Exception ex)
				{
					// Exceptions thrown at this point in the application, can not be thrown by a local call.
					// They are thrown by a server call, resulting in a socket exception received by this point, or something else.
					// A client host shows them (not a socket exception) and returns null; any other host throws them on to the caller.
					if (!(ex is System.Net.Sockets.SocketException) && MdApplicationContext.Host != null && MdApplicationContext.Host.IsClient)
					{
						// Invoke runs the dialog on the active form's UI thread.
						if (Form.ActiveForm != null)
						{
							Form.ActiveForm.Invoke(new ShowExceptionInfoHandler(ShowExceptionInfo), ex);
						}
						else
						{
							ShowExceptionInfo(ex);
						}
					}
					else if (MdApplicationContext.Host == null || !MdApplicationContext.Host.IsClient)
					{
						throw;
					}
				}
				if (returnValue is CommandReject && asyncResult is SendResult)
				{
					CommandResult result = (asyncResult as SendResult).CommandResult;
					result.Exception = new Exception((returnValue as CommandReject).Message);
					returnValue = result;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Shows the exception dialog modally unless HideExceptionInfo is set.
		/// </summary>
		private void ShowExceptionInfo(Exception e)
		{
			if (!HideExceptionInfo)
			{
				ExceptionInfo info = new ExceptionInfo(e, Thread.CurrentThread);
				frmExceptionInfo frmInfo = new frmExceptionInfo(info);
				frmInfo.ShowExtended = true;
				frmInfo.BringToFront();
				FormManager.ShowModal(frmInfo, Form.ActiveForm);
			}
		}


		public ICommand SendCommand(ICommand command)
		{
			return SendCommand(command, null);
		}

		/// <summary>
		/// Synchronous send: BeginSendCommand, then EndSendCommand. Returns null when not
		/// connected.
		/// </summary>
		public ICommand SendCommand(ICommand command, ICommandReceiver receiver)
		{
			ICommand returnValue = null;

			IAsyncResult sr = BeginSendCommand(command, receiver, null);
			if (sr != null)
			{
				returnValue = EndSendCommand(sr);
			}
			return returnValue;
		}

		/// <summary>
		/// The Get...PDU overrides turn the base class's protocol steps into this protocol's PDU
		/// objects. The argument order must match the callers in this class, e.g. RSA parameters,
		/// then host information, for an associate request.
		/// </summary>
		protected override object GetAAssociateRequestPDU(params object[] arguments)
		{
			RSAParameters parameters = (RSAParameters)arguments[0];
			HostInformation information = (HostInformation)arguments[1];
			return new AssociateRequest(parameters, information);
		}

		protected override object GetAAssociateAcceptPDU(params object[] arguments)
		{
			RSAParameters parameters = (RSAParameters)arguments[0];
			CommandRequest request = arguments[1] as CommandRequest;
			return new AssociateAccept(parameters, request, MdApplicationContext.Host.Information);
		}

		protected override object GetAAssociateRejectPDU(AAssociateRequestResult reject)
		{
			return new AssociateReject(reject);
		}

		protected override object GetAReleaseRequestPDU(params object[] arguments)
		{
			return new ReleaseRequest();
		}

		protected override object GetAReleaseResponsePDU(params object[] arguments)
		{
			return new ReleaseAccept(arguments[0] as CommandRequest);
		}

		protected override object GetAAbortRequestPDU(AAbortSourceConstants source, AAbortReasonConstants reason, params object[] arguments)
		{
			String message = arguments.Length > 0 ? arguments[0] as String : "";
			return new AssociateAbort(source, reason, message);
		}

		protected override object GetPDataRequestPDU(params object[] arguments)
		{
			return arguments[0] as ICommand;
		}


		protected override bool ReceiveAAssociateAccept(object data)
		{
			return true;
		}

		/// <summary>
		/// AssociationRequested handlers can veto by setting Reject; without a veto the request is
		/// accepted.
		/// </summary>
		protected override AAssociateRequestResult ReceiveAAssociateRequest(object data)
		{
			AssociateRequest request = ReadPDU(data as PDUContext) as AssociateRequest;
			AssociationRequestedEventArgs e = new AssociationRequestedEventArgs(request);
			OnAssociationRequested(e);
			return e.Reject ?? new AAssociateRequestResult(true);
		}

		/// <summary>
		/// Answering side of the handshake. It creates its own RSA key pair and imports the
		/// requester's public key so Encrypt can target it. It records the requester as both
		/// connected and remote host, then accepts with its own public key.
		/// </summary>
		protected override void AAssociateIndication(object data)
		{
			AssociateRequest request = ReadPDU(data as PDUContext) as AssociateRequest;
			mRSA = new RSACryptoServiceProvider();
			mForeignRSA = new RSACryptoServiceProvider();
			mForeignRSA.ImportParameters(request.Parameters);

			SharedProperties.ConnectedHost = request.Host;
			SharedProperties.RemoteHost = request.Host;

			AAssociateAccept(new Object[] { mRSA.ExportParameters(false), request, RemoteOpMode });
		}

		/// <summary>
		/// Requesting side of the handshake: imports the accepter's public key, which LogIn needs,
		/// and records the accepter's host information.
		/// </summary>
		protected override void AAssociateConfirmation(object data)
		{
			AssociateAccept accept = ReadPDU(data as PDUContext) as AssociateAccept;
			mForeignRSA = new RSACryptoServiceProvider();
			mForeignRSA.ImportParameters(accept.Parameters);

			SharedProperties.ConnectedHost = accept.Host;
			SharedProperties.RemoteHost = accept.Host;

			OnAssociationAccepted(new EventArgs());
		}

		protected override void AAssociateRejection(object data)
		{
			AssociateReject reject = ReadPDU(data as PDUContext) as AssociateReject;
			OnAssociationRejected(new AssociationRejectedEventArgs(reject.Reject));
		}

		/// <summary>
		/// Dispatches an incoming data PDU by the header's type name. Login, session, ping and
		/// logout PDUs are handled in any access state. Other commands are handled only when access
		/// is Granted or their type is System, SystemResult, Event or Notification. Anything else
		/// gets a CommandReject with NoAccessGranted, unless it is itself a reject, so two peers
		/// cannot bounce rejects back and forth.
		/// </summary>
		protected override void PDataIndication(object data)
		{

			PDUHeader header = ReadPDUHeader(data as PDUContext);

			IStopwatch profiler = null;

			try
			{
				if (header.Typename == typeof(PreLoginRequest).FullName)
				{
					PreLoginRequest command = ReadPDU(data as PDUContext) as PreLoginRequest;
					OnPreLoginRequest(new PreLoginRequestEventArgs(command));
				}
				else if (header.Typename == typeof(PreLoginResult).FullName)
				{
					PreLoginResult command = ReadPDU(data as PDUContext) as PreLoginResult;
					OnPreLoginResult(new PreLoginResultEventArgs(command));
				}
				else if (header.Typename == typeof(LoginRequest).FullName)
				{
					// Kept so BeginSendCommand can derive the session key when the matching
					// LoginResult is sent.
					mLoginRequest = ReadPDU(data as PDUContext) as LoginRequest;
					OnLoginRequest(new LoginRequestEventArgs(mLoginRequest));
				}
				else if (header.Typename == typeof(LoginResult).FullName)
				{
					LoginResult command = ReadPDU(data as PDUContext) as LoginResult;
					OnLoginResult(new LoginResultEventArgs(command.Result, command.BenutzerID, command.Capabilities, command.IsRunningOnSatellite));
					AccessStatus = command.Result;
				}
				else if (header.Typename == typeof(EnterSessionRequest).FullName)
				{
					EnterSessionRequest command = ReadPDU(data as PDUContext) as EnterSessionRequest;
					OnEnterSessionRequest(new EnterSessionRequestEventArgs(command));
				}
				else if (header.Typename == typeof(EnterSessionResult).FullName)
				{
					EnterSessionResult command = ReadPDU(data as PDUContext) as EnterSessionResult;

					OnEnterSessionResult(new EnterSessionResultEventArgs(command));
				}
				else if (header.Typename == typeof(LeaveSessionRequest).FullName)
				{
					LeaveSessionRequest command = ReadPDU(data as PDUContext) as LeaveSessionRequest;
					OnLeaveSessionRequest(new LeaveSessionRequestEventArgs(command));
				}

				else if (header.Typename == typeof(PingRequest).FullName)
				{
					PingRequest command = ReadPDU(data as PDUContext) as PingRequest;
					BeginSendCommand(new PingResponse(command));
				}

				else if (header.Typename == typeof(PingResponse).FullName)
				{

				}

				else if (header.Typename == typeof(LogoutRequest).FullName)
				{
					LogoutRequest command = ReadPDU(data as PDUContext) as LogoutRequest;

					OnLogoutRequest(new LogoutRequestEventArgs(command));

					AccessStatus = AccessConstants.Undefined;
					SymmetricAlgorithm = null;
				}

				else if (header.Typename == typeof(LogoutResponse).FullName)
				{

				}

				else if (AccessStatus == AccessConstants.Granted ||
					header.CommandType == CommandTypeConstants.System ||
					header.CommandType == CommandTypeConstants.SystemResult ||
					header.CommandType == CommandTypeConstants.Event ||
					header.CommandType == CommandTypeConstants.Notification)
				{
					if (header.CommandType != CommandTypeConstants.Notification)
					{
						ICommand command = ReadPDU(data as PDUContext);

						CommandRequest request = command as CommandRequest;
						if (request != null)
						{
							if (request.Sender != null)
							{

								if (mLastRequests.ContainsKey(header.Typename) == false)
								{
									mLastRequests.Add(header.Typename, request.Sender);
								}
								else
								{
									mLastRequests[header.Typename] = request.Sender;
								}

							}

						}
						// The command has not been aborted before because we cannot send a command reject when there is more than one receiver for this command. We implemented
						// this case to deliver the status at exactly one receiver.
						if (!(data as PDUContext).ErrorOccured)
						{
							OnDataReceived(new DataReceivedEventArgs(header.DontQueue, header.CommandID, header.Typename, header.CommandType, command));
						}
					}
				}
				else
				{
					if (header.Typename != typeof(CommandReject).FullName)
					{
						BeginSendCommand(new CommandReject(header.CommandID, header.PDUOptions, RejectReasonConstants.NoAccessGranted, ""));
					}
				}

				// Deserializes the command if no branch did yet; ReadPDU caches it in the context.
				// This consumes the command's bytes even for rejected or ignored PDUs.
				ReadPDU(data as PDUContext);

				// A reply to one of this side's requests. Results complete the pending entry, call
				// the receiver and signal the waiter. Events go to the receiver while the request
				// stays pending.
				if (mSendPDUs.Contains(header.CommandID))
				{

					SendResult result = (SendResult)mSendPDUs[header.CommandID];

					if (header.CommandType != CommandTypeConstants.Event && header.CommandType != CommandTypeConstants.Unknown && header.CommandType != CommandTypeConstants.Request)
					{
						Trace.WriteLine(String.Format("PDataIndication->mSendPDUs.Remove( {0} ). (C:{1}) Typename {2}", header.CommandID, mSendPDUs.Count, header.Typename));

						mSendPDUs.Remove(header.CommandID);

						result.PDU.PDUHeader = header;
						result.PDU.Data = ReadPDU(data as PDUContext);

						if (result.Receiver != null)
						{
							result.Receiver.DoneSync(result.PDU.Data as CommandResult);
						}

						if (result.AsyncWaitHandle != null)
						{
							result.Signal();
						}
					}
					else if (header.CommandType == CommandTypeConstants.Event)
					{
						if (result.Receiver != null)
						{
							CommandEvent command = ReadPDU(data as PDUContext) as CommandEvent;

							result.Receiver.MessageSync(command);
						}
					}
				}
				else if (header.CommandType == CommandTypeConstants.Notification)
				{
					CommandNotification notification = ReadPDU(data as PDUContext) as CommandNotification;
					OnNotification(new NotificationEventArgs(notification));
				}

				if (Verboser.Verbose == TraceLevel.Verbose)
				{
					String s = "";

					for (int i = 0; i < mSendPDUs.Count; i++)
					{
						s += mSendPDUs.GetKey(i).ToString() + ", ";
					}

					s = s.TrimEnd(new char[] { ',', ' ' });
				}
			}
			finally
			{
			}
		}

		protected override void AReleaseIndication(object data, bool releaseCollision)
		{
			ReleaseRequest request = data as ReleaseRequest;
			AReleaseResponse(request);
		}

		protected override void AReleaseConfirmation(object data)
		{
			ReleaseAccept accept = data as ReleaseAccept;
			OnAssociationReleased(new EventArgs());
		}

		protected override void APAbortIndication(AAbortReasonConstants reason)
		{
			OnAssociationAborted(new AssociationAbortedEventArgs(AAbortSourceConstants.ServiceProvider, reason, null));
		}

		protected override void AAbortIndication(object data)
		{
			AssociateAbort abort = ReadPDU(data as PDUContext) as AssociateAbort;
			OnAssociationAborted(new AssociationAbortedEventArgs(abort.Source, abort.Reason, abort.Message));
		}

		/// <summary>
		/// Reading and writing use separate formatters, each created on first use by
		/// CreateFormatter with full assembly names and TypesAlways.
		/// </summary>
		private BinaryFormatter ReadFormatter
		{
			get
			{
				if (mReadFormatter == null)
				{
					mReadFormatter = CreateFormatter();
				}
				return mReadFormatter;
			}
		}

		private BinaryFormatter WriteFormatter
		{
			get
			{
				if (mWriteFormatter == null)
				{
					mWriteFormatter = CreateFormatter();
				}
				return mWriteFormatter;
			}
		}

		private BinaryFormatter CreateFormatter()
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.AssemblyFormat = Runtime.Serialization.Formatters.FormatterAssemblyStyle.Full;
			formatter.Binder = new V1toV2Binder();
			formatter.TypeFormat = Runtime.Serialization.Formatters.FormatterTypeStyle.TypesAlways;
			return formatter;
		}

		private BinaryFormatter mReadFormatter;
		private BinaryFormatter mWriteFormatter;

		/// <summary>
		/// Each call uses a new SurrogateSelector registered with a bulk-data provider. After
		/// serializing, the provider's bulk-data list is attached to the command, and WriteBackpack
		/// sends that list.
		/// </summary>
		protected void Serialize(Stream stream, Object obj)
		{
			IBulkDataProvider provider;
			SurrogateSelector selector = new SurrogateSelector();

			provider = BulkDataManager.InitBulkDataProvider(selector);
			WriteFormatter.SurrogateSelector = selector;
			WriteFormatter.Serialize(stream, obj);

			Verboser.WriteLineInfo(VCategory, String.Format("BinaryFormatter.Serialize() -> {0}", obj.GetType().Name));

			if (obj is CommandBase)
			{
				(obj as CommandBase).SetBulkData(provider.GetBulkData());
			}
		}


		/// <summary>
		/// Mirrors Serialize: the bulk-data list gathered while deserializing is attached to the
		/// command, and ReadBackpack then fills its entries from the stream.
		/// </summary>
		protected Object Deserialize(Stream stream)
		{
			object obj = null;
			IBulkDataProvider provider;
			SurrogateSelector selector = new SurrogateSelector();

			provider = BulkDataManager.InitBulkDataProvider(selector);

			ReadFormatter.SurrogateSelector = selector;
			// The binder is replaced before every read, so CreateFormatter's V1toV2Binder stays in
			// effect only on the write formatter.
			ReadFormatter.Binder = new AllowedTypesBinder();

			obj = ReadFormatter.Deserialize(stream);
			Verboser.WriteLineInfo(VCategory, String.Format("BinaryFormatter.Deserialize() -> {0}", obj.GetType().Name));
			if (obj is CommandBase)
			{
				(obj as CommandBase).SetBulkData(provider.GetBulkData());
			}


			return obj;
		}

		/// <summary>
		/// Turns a failure while handling an incoming request into that request's result, carrying
		/// the exception, and sends it back. Returns false when the context holds no request or
		/// sending failed, leaving the caller to handle the error.
		/// </summary>
		private bool TryReturnException(PDUContext context, Exception exIn)
		{
			bool returned = false;

			try
			{
				if (context.Object is CommandRequest)
				{
					CommandRequest request = context.Object as CommandRequest;
					CommandResult response = request.CreateResult();

					response.Exception = exIn;

					SendCommand(response);
					returned = true;
				}
			}

			catch (Exception recEx)
			{
				Verboser.WriteLineError(recEx);
			}

			return returned;
		}

		/// <summary>
		/// Reads the next object from the input under the read lock, and returns null at once if an
		/// earlier step for this context failed. A command is stored in the context and followed by
		/// its backpack when ReadBackpack is set. A header is stored and used for the server-time
		/// sync. On an exception while connected, the error goes back to the requester if possible;
		/// otherwise the connection is aborted and the exception rethrown. While disconnected, the
		/// exception is swallowed and whatever was read, possibly null, is returned.
		/// </summary>
		private object Read(PDUContext context)
		{
			object obj = null;
			int count = -1;
			bool isLocked = false;

			try
			{
				if (context.ErrorOccured)
				{
					return obj;
				}

				if (isLocked = AcquireInStream(context))
				{

					count = Interlocked.Increment(ref mReadCounter);
					Verboser.WriteLineInfo(VCategory, String.Format("--> READ {0} - {1} - {2}", count, ConnectedWith, RemoteEndPoint.ToString()));
					Verboser.IncIndentLevel(VCategory);

					Verboser.WriteLineInfo(VCategory, String.Format("READ {0} DESERIALIZE  - {1}", count, ConnectedWith));
					obj = Deserialize(context.InStream);

					if (obj is ICommand)
					{


						Verboser.WriteLineInfo(VCategory, String.Format("READ {0} END DESERIALIZE COMMAND {1} - {2}", count, obj.GetType().Name, ConnectedWith));

						context.Object = obj as ICommand;


						if (context.ReadBackpack)
						{
							Exception exIn;

							if (!ReadBackpack(context, out exIn))
							{
								// Marking the context stops PDataIndication from raising
								// DataReceived and makes later Read calls for it return null.
								context.ErrorOccured = true;

								if (!TryReturnException(context, exIn))
									throw exIn;
							}
						}
					}
					else if (obj is PDUHeader)
					{
						Verboser.WriteLineInfo(VCategory, String.Format("READ {0} END DESERIALIZE HEADER {1} - {2}", count, (obj as PDUHeader).Typename, ConnectedWith));

						context.Header = obj as PDUHeader;
						KeepServerDateTime(context.Header);

						int process = Process.GetCurrentProcess().Id;

						Trace.Write(string.Format("SP({0,4})::[{1}->{2}] READ  {3} {4}",
							process.ToString(),
							RemoteOpMode.ToShortString(),
							OpMode.ToShortString(),
							context.Header.Typename,
							context.Header.CommandID));




					}
					else
					{
						Verboser.WriteLineInfo(VCategory, String.Format("READ {0} END DESERIALIZE {1} - {2}", count, obj.GetType().Name, ConnectedWith));
					}
				}
			}
			catch (Exception e)
			{
				if (IsConnected)
				{
					Verboser.WriteLineError(VCategory, e);

					if (!TryReturnException(context, e))
					{
						Abort(AbortReason.ExceptionWhenReading, e);

						throw e;
					}
				}
			}
			finally
			{

				if (isLocked)
				{
					ReleaseInStream(context);
				}

				Verboser.DecIndentLevel(VCategory);
				Verboser.WriteLineInfo(VCategory, String.Format("<-- READ {0} - {1}", count, ConnectedWith));
			}

			return obj;
		}

		/// <summary>
		/// Serializes the header or the command into context.OutStream, and after a command also
		/// its backpack when WritesBackpack is set. Any failure aborts the connection and is
		/// rethrown.
		/// </summary>
		private void Write(PDUContext context, Type type)
		{
			int count = -1;

			try
			{
				context.OutStream = context.OutStream;

				count = Interlocked.Increment(ref mWriteCounter);
				Verboser.WriteLineInfo(VCategory, String.Format("--> WRITE {0} - {1} - {2}", count, ConnectedWith, RemoteEndPoint.ToString()));
				Verboser.IncIndentLevel(VCategory);

				if (type == typeof(PDUHeader))
				{
					Verboser.WriteLineInfo(VCategory, String.Format("WRITE {0} SERIALIZE HEADER {1} - {2}", count, context.Header.Typename, ConnectedWith));
					Serialize(context.OutStream, context.Header);

					int process = Process.GetCurrentProcess().Id;

					Trace.Write(string.Format("SP({0,4})::[{1}->{2}] WRITE {3} {4}",
						process.ToString(),
						OpMode.ToShortString(),
						RemoteOpMode.ToShortString(),
						context.Header.Typename,
						context.Header.CommandID));
				}
				else if (type == typeof(ICommand))
				{
					Verboser.WriteLineInfo(VCategory, String.Format("WRITE {0} SERIALIZE COMMAND {1} - {2}", count, type.Name, ConnectedWith));

					Serialize(context.OutStream, context.Object);
				}
				Verboser.WriteLineInfo(VCategory, String.Format("WRITE {0} END SERIALIZE COMMAND - {1}", count, ConnectedWith));

				if (type == typeof(ICommand) && context.WritesBackpack)
				{
					WriteBackpack(context);
				}

			}
			catch (Exception e)
			{
				Verboser.WriteLineError(VCategory, e);

				Abort(AbortReason.ExceptionWhenWriting, e);

				throw e;
			}
			finally
			{
				Verboser.DecIndentLevel(VCategory);
				Verboser.WriteLineInfo(VCategory, String.Format("<-- WRITE {0} - {1}", count, ConnectedWith));
			}

		}


		/// <summary>
		/// unahndled stream packages (attendents)
		/// </summary>
		/// <param name="context"></param>
		/// <param name="length"></param>
		private void Nirwana(PDUContext context, int length)
		{
			// Reads and drops package bytes that will not be used. A length of -1 drops the rest
			// of the current object up to its terminating chunk; otherwise it drops length bytes,
			// or fewer if the object ends first. Failures abort the connection.
			bool isLocked = false;
			try
			{
				if (isLocked = AcquireInStream(context))
				{
					ObjectStream inStream = context.InStream;

					if (length == -1)
						inStream.ForwardObject(null);
					else
						inStream.ForwardObject(null, length, false);
				}

			}
			catch (Exception e)
			{
				Verboser.WriteLineError(VCategory, e);
				Abort(AbortReason.ExceptionWhenReading, e);
				throw e;
			}
			finally
			{
				if (isLocked)
				{
					ReleaseInStream(context);
				}
			}
		}

		private void Forward(PDUContext context)
		{
			Forward(context, -1);
		}

		/// <summary>
		/// Copies raw input bytes to context.OutStream under the read lock: a whole object for
		/// length -1, otherwise length bytes without flushing. Failures abort the connection.
		/// </summary>
		private void Forward(PDUContext context, int length)
		{
			bool isLocked = false;
			try
			{
				if (isLocked = AcquireInStream(context))
				{
					ObjectStream inStream = context.InStream;

					if (length == -1)
						inStream.ForwardObject(context.OutStream);
					else
						inStream.ForwardObject(context.OutStream, length, false);
				}

			}
			catch (Exception e)
			{
				Verboser.WriteLineError(VCategory, e);
				Abort(AbortReason.ExceptionWhenForwarding, e);
				throw e;
			}
			finally
			{
				if (isLocked)
				{
					ReleaseInStream(context);
				}
			}

		}

		/// <summary>
		/// Waits without timeout for the input's ReadLock or for Disconnecting, and returns true
		/// once the lock is held; each such success must be paired with ReleaseInStream. When
		/// Disconnecting wins, it calls ThrowAbort if aborted and throws otherwise.
		/// </summary>
		private bool AcquireInStream(PDUContext context)
		{
			bool locked = false;

			if (context.InStream == null)
			{

				throw new Exception("Incoming NetworkStream is null.");
			}

			BufferedReadStream stream = context.InStream.BaseStream as BufferedReadStream;


			if (stream == null)
			{
				throw new Exception("Incoming NetworkStream is null.");
			}

			int number = Utility.WaitAny(new WaitHandle[] { Disconnecting, stream.ReadLock }, "AcquireInStream");




			if (number == 0)
			{
				if (IsAborted)
				{
					ThrowAbort(AbortReason.DisonnectedWhenReceiving);
				}
				else
				{
					throw new Exception("Unable to obtain lock on the incoming NetworkStream");
				}
			}
			else
			{
				locked = true;
			}

			return locked;


		}

		private void ReleaseInStream(PDUContext context)
		{
			BufferedReadStream stream = (BufferedReadStream)context.InStream.BaseStream;
			stream.ReadLock.ReleaseMutex();
		}
		#endregion methods

		#region pdu write

		protected override void SendPDU(object pdu)
		{
			CommandBase command = pdu as CommandBase;
			Boolean flush = false;

			// We need the i/o of the command itself to determine whether the command
			// requires to let other command packets in between.
			// In case of asynchronous replies, let the queue go.
			// In case of immediate replies, wait until we have sent this reply.
			if (command is CommandRequest)
			{
				flush = (command as CommandRequest).DontQueue;
			}

			PDUHeader header = new PDUHeader(command, flush, this);
			SendData(new PDUContext(header, command));
		}

		/// <summary>
		/// Holds the socket's write stream for the whole header, command and backpack sequence, and
		/// releases it in the finally even if writing fails.
		/// </summary>
		protected virtual void SendData(PDUContext context)
		{
			context.OutStream = new ObjectStream(Socket.GetWriteStream(), HugeBufferSize, FileAccess.Write);
			context.OutStream.VCategory = VCategory;

			try
			{
				Write(context, typeof(PDUHeader));
				Write(context, typeof(ICommand));
			}
			finally
			{
				Socket.ReleaseWriteStream();
			}
		}

		/// <summary>
		/// Relays an incoming PDU to this provider's connection, re-serializing the header first.
		/// If the command was not deserialized, Forward copies two raw objects, each up to its
		/// terminating chunk. Otherwise the command is re-serialized without a backpack, and
		/// ForwardBackpack relays the packages with caching.
		/// </summary>
		public void ForwardData(PDUContext context)
		{
			PDUHeader header = ReadPDUHeader(context);

			context.OutStream = new ObjectStream(Socket.GetWriteStream(), HugeBufferSize, FileAccess.Write);
			context.OutStream.VCategory = VCategory;

			try
			{
				Write(context, typeof(PDUHeader));

				if (context.Object == null)
				{
					Forward(context);
					Forward(context);
				}
				else
				{
					context.WritesBackpack = false;
					Write(context, typeof(ICommand));
					ForwardBackpack(context);
				}
			}
			finally
			{
				Socket.ReleaseWriteStream();
			}
		}
		#endregion pdu write

		#region pdu read

		protected override void OnReceivedBytes(ref byte[] buffer, int cnt, object userdata)
		{
			// Hands each received block to the buffered reader, which feeds mInStream.
			mReadBuffer.AppendAndWait(ref buffer, cnt);
		}

		/// <summary>
		/// Handles one incoming PDU on the shared input stream. A missing header, whether nothing
		/// was read or a failure was swallowed while disconnected, returns false to stop the
		/// receive loop.
		/// </summary>
		private bool ReceivedCallback()
		{
			bool keepReceiveing = true;

			try
			{
				PDUContext context = new PDUContext(mInStream);

				Read(context);

				if (context.Header != null)
				{
					PDUReceive(context.Header.PDUType, context);
				}
				else
				{
					keepReceiveing = false;
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return keepReceiveing;
		}

		private void AbortedCallback(Exception ex)
		{
			Verboser.WriteLineError(ex);
		}

		public override void BeginReceive()
		{
			// The buffered reader's loop starts before the base begins delivering bytes through
			// OnReceivedBytes.
			mReadBuffer.BeginReceiving(ReceivedCallback, AbortedCallback);
			base.BeginReceive();
		}

		#endregion pdu read

		public override void Disconnect(Exception ex)
		{
			SharedProperties.ConnectedHost = null;
			SharedProperties.RemoteHost = null;

			base.Disconnect(ex);

		}


		/// <summary>
		/// Syncs only when the peer is the master server, or a bridge server while this host is a
		/// client. The header's time and the local clock are stored together for ServerDateTime.
		/// </summary>
		private void KeepServerDateTime(PDUHeader header)
		{
			if (RemoteOpMode == ModeOfOperation.MasterServer ||
				(RemoteOpMode == ModeOfOperation.BridgeServer && OpMode == ModeOfOperation.Client))
			{

				mServerSyncDateTime = header.ServerDateTime;
				mLocalSyncDateTime = DateTime.Now;

			}
		}

		protected PDUHeader ReadPDUHeader(PDUContext data)
		{
			if (data != null)
			{
				return data.Header;
			}
			else
			{
				throw new Exception("oops");
			}
		}

		/// <summary>
		/// Deserializes the command at most once per context and returns the cached object
		/// afterwards, so several branches in PDataIndication can call it without reading further.
		/// A null context throws.
		/// </summary>
		protected ICommand ReadPDU(PDUContext context)
		{
			if (context != null)
			{
				if (context.Object == null)
				{
					context.Object = Read(context) as ICommand;
				}
				return context.Object;
			}
			else
			{
				throw new Exception("oops");
			}
		}

		protected virtual void OnAccessStatusChanged(EventArgs<AccessConstants> e)
		{
			if (AccessStatusChanged != null)
			{
				AccessStatusChanged(this, e);
			}
		}

		/// <summary>
		/// Gives a command without an ID a new Guid under the static mutex; commands that already
		/// have an ID keep it. If Disconnecting is signalled first and no abort is flagged, the
		/// command is left without an ID.
		/// </summary>
		private void SetNextCommandID(ICommand command)
		{
			bool locked = false;
			if (command != null && command.CommandID == CommandBase.UndefinedCommandID)
			{
				try
				{
					int number = Utility.WaitAny(new WaitHandle[] { Disconnecting, mNextCommandIDMutex }, "SetNextCommandID");

					if (number == 0)
					{
						if (IsAborted)
						{
							ThrowAbort(AbortReason.ServiceProviderDisconnecting);
						}
						else
						{
							return;
						}
					}
					else
					{
						locked = true;
					}

					mCurrentCommandID = Guid.NewGuid();

					command.CommandID = mCurrentCommandID;

				}
				finally
				{
					if (locked)
					{
						mNextCommandIDMutex.ReleaseMutex();
					}
				}
			}
		}

		/// <summary>
		/// Maps this host's own mode to the local endpoint and the peer's mode to the remote
		/// endpoint; the own mode is checked first. Any other mode gives null.
		/// </summary>
		public override IPEndPoint GetIPEndPoint(ModeOfOperation opMode)
		{
			IPEndPoint point = null;

			if (opMode == OpMode)
			{
				point = base.LocalEndPoint;
			}
			else if (opMode == RemoteOpMode)
			{
				point = base.RemoteEndPoint;
			}
			else
			{
				point = null;
			}

			return point;
		}


		/// <summary>
		/// Fetched once per provider from the session registry, keyed by the peer's endpoint on the
		/// server side and by the local endpoint on the client side.
		/// </summary>
		public override Session GetSession()
		{
			if (this.mSession == null)
			{
				if (this.IsServerSide)
				{
					this.mSession = Sessions.GetSession(this.RemoteEndPoint.ToString(), true);
				}
				else
				{
					this.mSession = Sessions.GetSession(this.LocalEndPoint.ToString(), true);
				}
			}
			return this.mSession;
		}

		/// <summary>
		/// Registers a thread that belongs to the session of the servicepoint.
		/// </summary>
		/// <param name="thread">The thread to register.</param>
		/// <param name="name">The name under which it is registered.</param>
		public override Session RegisterSessionThread(Thread thread, String name)
		{
			Session session = GetSession();
			if (session != null)
			{
				session.RegisterThread(this, thread, name);
			}
			return session;
		}

		#region IChannels Members

		/// <summary>
		/// Reuses the token of a known terminal for the pattern and sends the request
		/// synchronously. On success it registers a terminal for the token and the returned
		/// endpoint.
		/// </summary>
		private ICommandResult OpenChannel(HostPattern pattern, bool startClient, bool connectRemote, bool stopAtRemoteMaster)
		{
			OpenChannelResult result = null;

			OpenChannelRequest request = new OpenChannelRequest(MdApplicationContext.Host.Information, pattern);

			ChannelTerminal terminal = ChannelTerminals.QueryTerminal(pattern);
			if (terminal != null)
			{
				request.ChannelToken = terminal.Token;
			}

			request.ConnectRemote = connectRemote;
			request.StartClient = startClient;
			request.StopAtRemoteMaster = stopAtRemoteMaster;

			result = SendCommand(request) as OpenChannelResult;

			if (result.Success)
			{
				ChannelTerminals.Register(new ChannelTerminal(request.ChannelToken, result.EndPoint));
			}

			return result;
		}

		public ICommandResult OpenChannel(HostPattern pattern, bool stopAtRemoteMaster)
		{
			// startClient is the opposite of stopAtRemoteMaster, and connectRemote is true.
			return OpenChannel(pattern, !stopAtRemoteMaster, true, stopAtRemoteMaster);
		}

		public ICommandResult OpenChannel(HostPattern pattern, bool startClient, bool connectRemote)
		{
			return OpenChannel(pattern, startClient, connectRemote, false);
		}

		public ICommandResult OpenChannel(HostPattern pattern)
		{
			return OpenChannel(pattern, true, true);
		}

		/// <summary>
		/// Accepts only requests and notifications. When UseChannel returns true, the command is
		/// wrapped in a RoutChannelRequest carrying the token. Wrapped notifications are sent
		/// without waiting and return null; wrapped requests wait and return the remote result, or
		/// throw its exception. Otherwise the Channelable option is cleared and the command is sent
		/// directly.
		/// </summary>
		public ICommandResult SendCommand(Guid token, ICommand command)
		{
			if (!(command is CommandRequest) && !(command is CommandNotification))
			{
				throw new Exception("Only ICOmmandRequest and ICommanNotification cna be used with channels.");
			}

			CommandResult result = null;

			RoutChannelResult routResult = null;

			bool useChannel = UseChannel(token);

			if (useChannel)
			{
				RoutChannelRequest request = new RoutChannelRequest(command as CommandBase);

				request.ChannelToken = token;
				request.RemoteRequest.ChannelToken = token;

				if (command is CommandNotification)
				{
					BeginSendCommand(request);
					result = null;
				}
				else
				{
					routResult = SendCommand(request) as RoutChannelResult;

					if (!routResult.Success)
					{
						throw routResult.Exception;
					}

					result = routResult.RemoteResult;
				}
			}
			else
			{
				if (command is CommandBase)
				{
					(command as CommandBase).PDUOptions &= ~PDUOptions.Channelable;
				}

				result = SendCommand(command) as CommandResult;
			}

			return result;
		}

		/// <summary>
		/// Asynchronous form of the token send; both wrapping branches send the RoutChannelRequest
		/// the same way.
		/// </summary>
		public IAsyncResult BeginSendCommand(Guid token, ICommand command)
		{
			if (!(command is CommandRequest) && !(command is CommandNotification))
			{
				throw new Exception("Only ICOmmandRequest and ICommanNotification cna be used with channels.");
			}

			IAsyncResult ar = null;

			bool useChannel = UseChannel(token);

			if (useChannel)
			{
				RoutChannelRequest request = new RoutChannelRequest(command as CommandBase);

				request.ChannelToken = token;
				request.RemoteRequest.ChannelToken = token;

				if (command is CommandNotification)
				{
					ar = BeginSendCommand(request);
				}
				else
				{
					ar = BeginSendCommand(request);
				}
			}
			else
			{
				if (command is CommandBase)
				{
					(command as CommandBase).PDUOptions &= ~PDUOptions.Channelable;
				}

				ar = BeginSendCommand(command);
			}

			return ar;
		}

		/// <summary>
		/// Returns false only when a terminal is known for the token and its remote host matches
		/// the session's connection for the peer's mode. With no terminal, or no match, the caller
		/// routes through the channel.
		/// </summary>
		private bool UseChannel(Guid token)
		{
			bool selfContained = true;

			ChannelTerminal terminal = ChannelTerminals.Query(token);

			if (terminal != null)
			{
				Session session = GetSession();

				HostPattern pattern = null;

				HostInformation information = null;

				if (session.Connections.ContainsKey(RemoteOpMode))
				{

					information = session.Connections[RemoteOpMode];

					pattern = HostPattern.FromHostInformation(information);

					if (pattern.HasMatch(terminal.RemoteHostInformation))
					{
						selfContained = false;
					}
				}
			}

			return selfContained;
		}

		/// <summary>
		/// Records for a channel the provider that follows it and whether this hop ends it;
		/// registering the same channel again overwrites the earlier node.
		/// </summary>
		public void Register(Guid channel, Guid following, bool isTerminal)
		{
			mChannels[channel] = new ChannelNode(following, isTerminal);
		}

		public void Unregister(Guid channel)
		{
			if (mChannels.ContainsKey(channel))
			{
				mChannels.Remove(channel);
			}
		}

		/// <summary>
		/// Unknown channels give Guid.Empty and isTerminal false.
		/// </summary>
		public Guid GetFollowing(Guid channel, out bool isTerminal)
		{
			ChannelNode node = null;
			isTerminal = false;
			if (mChannels.TryGetValue(channel, out node))
			{
				isTerminal = node.IsTerminal;
				return node.FollowingServiceProvider;
			}
			return Guid.Empty;
		}
		#endregion IChannels Members

		#region event raisers

		/// <summary>
		/// Notification handlers run asynchronously through delegate BeginInvoke, so the receive
		/// path does not wait for them.
		/// </summary>
		protected virtual void OnNotification(NotificationEventArgs e)
		{
			if (Notification != null)
			{
				new EventHandler<NotificationEventArgs>(Notification.Invoke).BeginInvoke(this, e, null, null);
			}
		}

		protected virtual void OnDataReceived(DataReceivedEventArgs e)
		{
			if (DataReceived != null)
			{
				DataReceived(this, e);
			}
		}

		/// <summary>
		/// A refused login deletes the session before the handlers run.
		/// </summary>
		protected virtual void OnLoginResult(LoginResultEventArgs e)
		{
			if (e.Result != AccessConstants.Granted)
			{
				DeleteSession();
			}

			if (this.LoginResult != null)
			{
				this.LoginResult(this, e);
			}
		}

		protected virtual void OnLogoutRequest(LogoutRequestEventArgs e)
		{
			if (this.LogoutRequest != null)
			{
				this.LogoutRequest(this, e);
			}
		}

		/// <summary>
		/// Between two masters, the requester is recorded as RemoteMasterServer in the local
		/// session. The request collects the requester under its own mode and a copy of this host
		/// relabelled RemoteMasterServer, so each side sees the other as remote master. Otherwise
		/// this host adds itself to the request unless its mode is already present, in which case
		/// the method returns. A MasterServer answering a non-master then builds its session from
		/// all collected hosts.
		/// </summary>
		protected virtual void HostInformationOnPreLoginRequest(PreLoginRequest request)
		{
			if (OpMode.IsMaster && request.HostInformation.OpMode.IsMaster)
			{
				Dictionary<ModeOfOperation, HostInformation> connections = new Dictionary<ModeOfOperation, HostInformation>();

				HostInformation local = MdApplicationContext.Host.Information;

				HostInformation remoteAsRemote = request.HostInformation.Clone() as HostInformation;
				remoteAsRemote.OpMode = ModeOfOperation.RemoteMasterServer;

				HostInformation remote = request.HostInformation;

				HostInformation localAsRemote = MdApplicationContext.Host.Information.Clone() as HostInformation;
				localAsRemote.OpMode = ModeOfOperation.RemoteMasterServer;

				connections[remoteAsRemote.OpMode] = remoteAsRemote;
				connections[local.OpMode] = local;

				SetupSessionConnections(connections);

				request.HostInformations[remote.OpMode] = remote;
				request.HostInformations[localAsRemote.OpMode] = localAsRemote;
			}
			else
			{
				if (request.HostInformations.ContainsKey(OpMode))
				{
					return;
				}

				request.HostInformations.Add(MdApplicationContext.Host.Information.OpMode, MdApplicationContext.Host.Information);
			}

			if (OpMode == ModeOfOperation.MasterServer && !request.HostInformation.OpMode.IsMaster)
			{
				SetupSessionConnections(request.HostInformations);
			}
		}

		/// <summary>
		/// Adds each host to the session, with first = true only for the first pair in the
		/// dictionary's enumeration order, then names the threads.
		/// </summary>
		public virtual void SetupSessionConnections(Dictionary<ModeOfOperation, HostInformation> informations)
		{
			Session session = GetSession();

			if (session != null)
			{
				bool first = true;

				foreach (KeyValuePair<ModeOfOperation, HostInformation> pair in informations)
				{
					session.AddHost(pair.Key, pair.Value, first);
					first = false;
				}

				session.NameThreads(this);
			}
		}

		protected virtual void OnPreLoginRequest(PreLoginRequestEventArgs e)
		{
			HostInformationOnPreLoginRequest(e.PreLoginRequest);

			if (this.PreLoginRequest != null)
			{
				this.PreLoginRequest(this, e);
			}
		}

		protected virtual void OnPreLoginResult(PreLoginResultEventArgs e)
		{
			SetupSessionConnections(e.PreLoginResult.HostInformations);

			if (this.PreLoginResult != null)
			{
				this.PreLoginResult(this, e);
			}
		}

		protected virtual void OnLoginRequest(LoginRequestEventArgs e)
		{
			if (this.LoginRequest != null)
			{
				this.LoginRequest(this, e);
			}
		}

		protected virtual void OnEnterSessionRequest(EnterSessionRequestEventArgs e)
		{
			if (this.EnterSessionRequest != null)
			{
				this.EnterSessionRequest(this, e);
			}
		}

		/// <summary>
		/// The session takes a clone of the returned state, not the result's own object.
		/// </summary>
		protected virtual void OnEnterSessionResult(EnterSessionResultEventArgs e)
		{
			Session session = GetSession();

			if (session != null)
			{
				session.State = e.Result.State.Clone() as SessionState;
			}

			if (this.EnterSessionResult != null)
			{
				this.EnterSessionResult(this, e);
			}
		}

		protected virtual void OnLeaveSessionRequest(LeaveSessionRequestEventArgs e)
		{
			if (this.LeaveSessionRequest != null)
			{
				this.LeaveSessionRequest(this, e);
			}
		}

		protected virtual void OnAssociationRequested(AssociationRequestedEventArgs e)
		{
			if (AssociationRequested != null)
			{
				AssociationRequested(this, e);
			}
		}

		protected virtual void OnAssociationAccepted(EventArgs e)
		{
			if (AssociationAccepted != null)
			{
				AssociationAccepted(this, e);
			}
		}

		protected virtual void OnAssociationRejected(AssociationRejectedEventArgs e)
		{
			if (AssociationRejected != null)
			{
				AssociationRejected(this, e);
			}
		}

		/// <summary>
		/// Losing the association resets access before the handlers run, and OnAssociationReleased
		/// does the same on release.
		/// </summary>
		protected virtual void OnAssociationAborted(AssociationAbortedEventArgs e)
		{
			AccessStatus = AccessConstants.Undefined;

			if (AssociationAborted != null)
			{
				AssociationAborted(this, e);
			}
		}

		protected virtual void OnAssociationReleased(EventArgs e)
		{
			AccessStatus = AccessConstants.Undefined;

			if (AssociationReleased != null)
			{
				AssociationReleased(this, e);
			}
		}

		#endregion event raisers

		/// <summary>
		/// On socket close: resets access, disposes the read buffer, disconnects and deletes the
		/// session.
		/// </summary>
		protected override void OnSocketClosed()
		{
			AccessStatus = AccessConstants.Undefined;

			base.OnSocketClosed();

			if (mReadBuffer != null)
			{
				mReadBuffer.Dispose();
				mReadBuffer = null;
			}

			Disconnect(null);
			DeleteSession();
		}

		#region crypto

		/// <summary>
		/// Encrypt uses the peer's public key and Decrypt this side's private key. Passing false
		/// selects PKCS#1 v1.5 padding instead of OAEP, which both ends must share.
		/// </summary>
		public byte[] Encrypt(byte[] data)
		{
			return mForeignRSA.Encrypt(data, false);
		}

		public byte[] Decrypt(byte[] data)
		{
			return mRSA.Decrypt(data, false);
		}

		/// <summary>
		/// Decrypts with a fresh provider loaded from the parameters stored as RsaPublicKey in
		/// LoggedOnInformation, which LogIn sets only after a granted login.
		/// </summary>
		public byte[] DecryptPassword(byte[] data)
		{
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.ImportParameters(LoggedOnInformation.RsaPublicKey);
			return rsa.Decrypt(data, false);
		}

		#endregion crypto

		#region IServiceProviderBase Members

		/// <summary>
		/// The explicit IServiceProviderBase members forward to the base class.
		/// </summary>
		event EventHandler de.syriRia.Common.IServiceProviderBase.Disconnected
		{
			add { base.Disconnected += value; }
			remove { base.Disconnected -= value; }
		}

		bool de.syriRia.Common.IServiceProviderBase.IsConnected
		{
			get { return base.IsConnected; }
		}

		IPEndPoint de.syriRia.Common.IServiceProviderBase.LocalEndPoint
		{
			get { return base.LocalEndPoint; }
		}

		IPEndPoint de.syriRia.Common.IServiceProviderBase.RemoteEndPoint
		{
			get { return base.RemoteEndPoint; }
		}

		#endregion IServiceProviderBase Members

	}//class ServiceProvider
}
