/*
 * Declares a COM-visible dual interface for indexed get and set of UuidUrl items, plus bulk copies
 * between that collection and caller arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	[ComVisible(true)]
	[Guid("01650372-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUuidUrlIndexProperty
	{
 		[DispId(1)]
 		UuidUrl this[int Index]
 		{
 			get;
 			set;
 		}
			
		[DispId(2)]
		void CopyFrom(
			ref UuidUrl[] source,
			int sourceIndex,
			int destinationIndex,
			int length);

		/// <summary>
		/// The destination array holds the IUuidUrl interface, while CopyFrom reads concrete
		/// UuidUrl values.
		/// </summary>
		[DispId(3)]
		void CopyTo(
			ref IUuidUrl[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	} 
}
