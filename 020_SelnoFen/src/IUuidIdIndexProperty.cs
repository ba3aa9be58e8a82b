/*
 * Declares a COM-visible dual interface for indexed get and set of UuidId items, plus bulk copies
 * between that collection and caller arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("0165037A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUuidIdIndexProperty
	{
 		[DispId(1)]
 		UuidId this[int Index]
 		{
 			get;
 			set;
 		}
			
		[DispId(2)]
		void CopyFrom(
			ref UuidId[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// The destination array holds the IUuidId interface, whereas CopyFrom reads concrete
		/// UuidId values.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref IUuidId[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}
}
