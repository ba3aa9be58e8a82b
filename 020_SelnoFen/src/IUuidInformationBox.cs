/*
 * Declares an IDispatch COM interface that pairs a UuidList with a UuidUrl, and both can be read
 * and replaced.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650397-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUuidInformationBox
	{
		[DispId(1)]
		UuidList List
		{
			get;
			set;
		}

		[DispId(2)]
		UuidUrl Url
		{
			get;
			set;
		}
	} 
}
