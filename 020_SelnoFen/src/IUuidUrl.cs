/*
 * Declares an IDispatch COM interface for a URL entry: location and flag bytes behind indexers,
 * each with a settable count, plus a one-byte version and an Empty instance.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("0165039A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUuidUrl
	{
		[DispId(1)]
		RalteRex.IByteIndexProperty Location
		{
			get;
		}

		[DispId(2)]
		RalteRex.IByteIndexProperty Flag
		{
			get;
		}

		[DispId(3)]
		byte Version
		{
			get;
			set;
		}

		[DispId(4)]
		UuidUrl Empty
		{
			get;
		}

		[DispId(5)]
		int LocationCount
		{
			get;
			set;
		}

		[DispId(6)]
		int FlagCount
		{
			get;
			set;
		}
	} 
}
