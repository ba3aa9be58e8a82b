/*
 * Wraps the native SuperPro calls inherited from Superpro, all working on the shared packet
 * buffer, as instance methods. Each method returns the native result code through ThrowIf, which
 * throws SuperProException for a nonzero code when exceptions are enabled. Output parameters are
 * zeroed or allocated before each call, because the native calls take them by ref or as buffers.
 * GetResultCodeMessage turns codes into text through a table indexed by code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using de.syriRia.License.Rainbow;

namespace de.syriRia.License.Rainbow
{
	public class RainbowSuperPro : Superpro
	{
		/// <summary>
		/// A code past the end of the table or on an empty slot gives just the number, so 14 gives
		/// "(14)" and 200 gives "(200)".
		/// </summary>
		public static string GetResultCodeMessage( ushort code )
		{
			string msg = code < mResultCodeMessages.Length ? mResultCodeMessages[code] : "";
			if ( msg == "" )
				msg = "(" + code.ToString() + ")";
			return msg;
		}

		/// <summary>
		/// Decides whether ThrowIf throws or only returns nonzero codes.
		/// </summary>
		private bool mWantsExceptions;

		/// <summary>
		/// The index equals the result code; empty strings fill gaps so that later entries stay on
		/// their codes.
		/// </summary>
		private static readonly string[] mResultCodeMessages = new string[]
        {
			"SUCCESS (0)",					
			"INVALID FUNCTION CODE (1)",	
			"INVALID PACKET (2)",			
			"UNIT NOT FOUND (3)",			
			"ACCESS DENIED (4)",			
			"INVALID MEMORY ADDRESS (5)",	
			"INVALID ACCESS CODE (6)",		
			"PORT IS BUSY (7)",				
			"WRITE NOT READY (8)",			
			"NO PORT FOUND (9)",			 
			"ALREADY ZERO (10)",			 
			"DRIVER OPEN ERROR (11)",		
			"DRIVER NOT INSTALLED (12)",	
			"IO COMMUNICATIONS ERROR (13)", 
			"",		                        
			"PACKET TOO SMALL (15)",		
			"INVALID PARAMETER (16)",		
			"MEM ACCESS ERROR (17)",		
			"VERSION NOT SUPPORTED (18)",	
			"OS NOT SUPPORTED (19)",		
			"QUERY TOO LONG (20)",			
			"INVALID COMMAND (21)",			                       
			"","","","","","","",			                       
			"MEM ALIGNMENT ERROR (29)",		
			"DRIVER IS BUSY (30)",			
			"PORT ALLOCATION FAILURE (31)", 
			"PORT RELEASE FAILURE (32)",	
			"","","","","","",
			"ACQUIRE PORT TIMEOUT (39)",	
			"","",
			"SIGNAL NOT SUPPORTED (42)",	
			"",
			"UNKNOWN MACHINE (44)",			
			"SYS API ERROR (45)",			
			"UNIT IS BUSY (46)",			
			"INVALID PORT TYPE (47)",		
			"INVALID MACH TYPE (48)",		
			"INVALID IRQ MASK (49)",		
			"INVALID CONT METHOD (50)",		
			"INVALID PORT FLAGS (51)",		
			"INVALID LOG PORT CFG (52)",    
			"INVALID OS TYPE (53)",			
			"INVALID LOG PORT NUM (54)",	
			"",								
			"INVALID ROUTER FLGS (56)",		
			"INIT NOT CALLED (57)",			
			"DRVR TYPE NOT SUPPORTED (58)", 
			"FAIL ON DRIVER COMM (59)",		
			"SERVER PROBABLY NOT UP (60)",	
			"UNKNOWN HOST (61)",			
			"SENDTO FAILED (62)",			
			"SOCKET CREATION FAILED (63)",	
			"NORESOURCES (64)",				
			"BROADCAST NOT SUPPORTED (65)", 
			"BAD SERVER MESSAGE (66)",		
			"NO SERVER RUNNING (67)",		
			"NO NETWORK (68)",				
			"NO SERVER RESPONSE (69)",		
			"NO LICENSE AVAILABLE (70)",	
			"INVALID LICENSE (71)",			
			"INVALID OPERATION (72)",		
			"BUFFER TOO SMALL (73)",		
			"INTERNAL ERROR (74)",			
			"PACKET ALREADY INITIALIZED (75)",
			"PROTOCOL NOT INSTALLED (76)",
        };
		
		public RainbowSuperPro()
			: this( true )
		{}
		
		/// <summary>
		/// Exceptions are forced on during Reset, so setup failures always throw, and only
		/// afterwards is the requested mode stored.
		/// </summary>
		public RainbowSuperPro( bool wantsExceptions )
		{
			this.mWantsExceptions = true;

			this.Reset();

			this.mWantsExceptions = wantsExceptions;
		}
		
		/// <summary>
		/// Order matters: format the packet, initialize it, then select TCP. License calls this
		/// again to recover after code 72.
		/// </summary>
		public void Reset()
		{
			this.FormatPacket();
			this.Initialize();
			this.SetProtocol( PROTOCOL_FLAG.NSPRO_TCP_PROTOCOL );
		}


		protected ushort FormatPacket()
		{
			return ThrowIf(RNBOsproFormatPacket( this.packet, (uint)this.packet.Length ));
		}

		protected ushort Initialize()
		{
			return ThrowIf(RNBOsproInitialize( this.packet ));
		}

		public ushort FindFirstUnit( ushort developerID )
		{
			return ThrowIf(RNBOsproFindFirstUnit( this.packet, developerID ));
		}

		public ushort FindNextUnit()
		{
			return ThrowIf(RNBOsproFindNextUnit( this.packet ));
		}

		/// <summary>
		/// data is zeroed first because it is passed by ref to the native read.
		/// </summary>
		public ushort Read( ushort address, out ushort data )
		{
			data = 0;
			return ThrowIf(RNBOsproRead( this.packet, address, ref data ));
		}

		public ushort ExtendedRead( ushort address, out ushort data, out byte accessCode )
		{
			data = 0;
			accessCode = 0;
			return ThrowIf(RNBOsproExtendedRead( this.packet, address, ref data, ref accessCode ));
		}

		public ushort Write( ushort writePassword, ushort address, ushort data, byte accessCode )
		{
			return ThrowIf(RNBOsproWrite( this.packet, writePassword, address, data, accessCode ));
		}

		public ushort Overwrite( ushort writePassword, ushort overwritePassword1, ushort overwritePassword2, ushort address, ushort data, byte accessCode )
		{
			return ThrowIf(RNBOsproOverwrite( this.packet, writePassword, overwritePassword1, overwritePassword2, address, data, accessCode ));
		}

		public ushort Decrement( ushort writePassword, ushort address )
		{
			return ThrowIf(RNBOsproDecrement( this.packet, writePassword, address ));
		}

		public ushort Activate( ushort writePassword, ushort activatePassword1, ushort activatePassword2, ushort address )
		{
			return ThrowIf(RNBOsproActivate( this.packet, writePassword, activatePassword1, activatePassword2, address ));
		}

		public ushort Query( ushort address, byte[] queryData, out byte[] response )
		{
			uint response32;
			return this.Query( address, queryData, out response, out response32 );
		}

		/// <summary>
		/// The reply buffer has the same length as the query, and that length is passed to the
		/// native call as a ushort.
		/// </summary>
		public ushort Query( ushort address, byte[] queryData, out byte[] response, out uint response32 )
		{
			response32 = 0;
			response = new Byte[queryData.Length];
			return ThrowIf(RNBOsproQuery( this.packet, address, queryData, response, ref response32, (ushort)queryData.Length ));
		}

		public ushort GetFullStatus()
		{
			return ThrowIf(RNBOsproGetFullStatus( packet ));
		}

		public ushort GetVersion( out byte majVer, out byte minVer, out byte rev, out byte osDrvrType )
		{
			majVer = 0;
			minVer = 0;
			rev = 0;
			osDrvrType = 0;
			return ThrowIf(RNBOsproGetVersion( this.packet, ref majVer, ref minVer, ref rev, ref osDrvrType ));
		}

		public ushort GetHardLimit( out ushort hardLimit )
		{
			return ThrowIf(RNBOsproGetHardLimit( packet, out hardLimit ));
		}

		public ushort GetSubLicense( ushort address )
		{
			return ThrowIf(RNBOsproGetSubLicense( this.packet, address ));
		}

		public ushort ReleaseLicense( ushort address )
		{
			return this.ReleaseLicense( address, 0 );
		}

		public ushort ReleaseLicense( ushort address, ushort numSubLic )
		{
			return ThrowIf(RNBOsproReleaseLicense( this.packet, address, ref numSubLic ));
		}

		public ushort SetContactServer( string serverName )
		{
			return ThrowIf(RNBOsproSetContactServer( this.packet, serverName ));
		}

		/// <summary>
		/// The whole 64-byte buffer is decoded, trailing NULs included, which is why License trims
		/// them; on failure the name is empty before ThrowIf runs.
		/// </summary>
		public ushort GetContactServer( out string serverName )
		{
			byte[] nameBuf = new Byte[64];
			ushort result = RNBOsproGetContactServer( this.packet, nameBuf, (uint)nameBuf.Length );
			if ( result == 0 )
			{
				serverName = Encoding.ASCII.GetString( nameBuf );
			}
			else
			{
				serverName = "";
			}
			return ThrowIf(result);
		}

		/// <summary>
		/// Room for 64 records of 34 bytes each; numEntries goes in as the capacity and comes back
		/// as the count, and record i is parsed at offset 34·i, so a count of 3 reads offsets 0, 34
		/// and 68.
		/// </summary>
		public ushort EnumServer( int enumFlag, ushort developerId, out NSPRO_SERVER_INFO[] nsproServerInfo )
		{
			nsproServerInfo = new NSPRO_SERVER_INFO[64];
			ushort numEntries = 64;
			byte[] nsProServerInfoList = new Byte[34 * numEntries];
			ushort result = RNBOsproEnumServer( enumFlag, developerId, nsProServerInfoList, ref numEntries );
			if ( result == 0 )
			{
				int k = 0;
				nsproServerInfo = new NSPRO_SERVER_INFO[numEntries];
				for ( int i=0; i < numEntries; ++i )
				{
					nsproServerInfo[i] = new NSPRO_SERVER_INFO();
					nsproServerInfo[i].GetServerInfo( nsProServerInfoList, k );
					k += 34;
				}
			}
			else
			{
				// On failure an empty array is returned, or the caller receives it when ThrowIf
				// does not throw.
				nsproServerInfo = new NSPRO_SERVER_INFO[0];
			}
			return ThrowIf(result);
		}

		/// <summary>
		/// The buffer size is taken from Marshal.SizeOf of the managed structure, so it has to
		/// match what the native call writes.
		/// </summary>
		public ushort GetKeyInfo( ushort devId, ushort keyIndex, out NSPRO_MONITOR_INFO nsproMonitorInfo )
		{
			nsproMonitorInfo = new NSPRO_MONITOR_INFO();
			byte[] byteMonitorInfo = new Byte[Marshal.SizeOf( nsproMonitorInfo )];
			ushort result = RNBOsproGetKeyInfo( this.packet, devId, keyIndex, byteMonitorInfo );
			if ( result == 0 )
			{
				nsproMonitorInfo.GetKeyInfo( byteMonitorInfo );
			}
			return ThrowIf(result);
		}

		public ushort SetProtocol( PROTOCOL_FLAG protocol )
		{
			return ThrowIf(RNBOsproSetProtocol( this.packet, (Int32)protocol ));
		}

		public ushort SetHeartBeat( Int32 heartBeatValue )
		{
			return ThrowIf(RNBOsproSetHeartBeat( this.packet, heartBeatValue ));
		}

		/// <summary>
		/// Every wrapper passes through here; with exceptions off, the caller must check the
		/// returned code itself.
		/// </summary>
		public ushort ThrowIf( ushort code )
		{
			if ( this.mWantsExceptions && code != 0 )
				throw new SuperProException( code );
            
			return code;
		}
	};

	#region  SuperPro Exception class
	/// <summary>
	/// The message comes from the result table, and Code keeps the raw value so callers can branch
	/// on it, as ContactServer does for 72.
	/// </summary>
	public class SuperProException : System.Exception
	{
		public readonly ushort Code;

		public SuperProException( ushort code )
		: base (RainbowSuperPro.GetResultCodeMessage(code))
		{
			Code = code;
		}
	}
	#endregion

	#region NSPRO_KEY_MONITOR_INFO structure
	public class NSPRO_KEY_MONITOR_INFO
	{
		public UInt16 developerId;
		public UInt16 hardLimit;
		public UInt16 inUse;
		public UInt16 numTimeOut;
		public UInt16 highestUse;
	}
	#endregion
}
