/*
 * Declares an IDispatch COM interface that exposes a box's data as indexed bytes with a settable
 * byte count.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650394-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IXmlBox
	{
		[DispId(1)]
		RalteRex.IByteIndexProperty Data
		{
			get;
		}

		[DispId(2)]
		int DataCount
		{
			get;
			set;
		}
	}
}
