/*
 * Declares a COM-visible dual interface for indexed get and set of UuidBox items, plus bulk copies
 * between that collection and caller arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650381-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUuidBoxesIndexProperty
	{
 		[DispId(1)]
 		UuidBox this[int Index]
 		{
 			get;
 			set;
 		}

		[DispId(2)]
		void CopyFrom(
			ref UuidBox[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// The destination array holds the IUuidBox interface, while CopyFrom reads concrete
		/// UuidBox values.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref IUuidBox[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}
}
