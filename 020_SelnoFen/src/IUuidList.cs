/*
 * Declares an IDispatch view of UuidId entries and their count; the collection cannot be replaced,
 * but its items are set through the returned indexer.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650390-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUuidList
	{
		[DispId(1)]
		IUuidIdIndexProperty Ids
		{
			get;
		}

		[DispId(2)]
		int IdsCount
		{
			get;
		}
	}
}
