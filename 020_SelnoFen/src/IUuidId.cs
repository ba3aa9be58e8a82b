/*
 * Declares an IDispatch COM interface that exposes an identifier as indexed bytes, with a settable
 * byte count and an Empty instance.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650398-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUuidId
	{
		[DispId(1)]
		RalteRex.IByteIndexProperty Id
		{
			get;
		}

		[DispId(2)]
		int IdCount
		{
			get;
			set;
		}

		[DispId(3)]
		UuidId Empty
		{
			get;
		}
	} 
}
