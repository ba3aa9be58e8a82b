/*
 * Declares a COM-visible dual interface for indexed get and set of UuidInformationBox items, plus
 * bulk copies between that collection and caller arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650382-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUuidInformationBoxesIndexProperty
	{
 		[DispId(1)]
 		UuidInformationBox this[int Index]
 		{
 			get;
 			set;
 		}
			
		[DispId(2)]
		void CopyFrom(
			ref UuidInformationBox[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// The destination array holds the IUuidInformationBox interface, while CopyFrom takes
		/// concrete UuidInformationBox values.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref IUuidInformationBox[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}
}
