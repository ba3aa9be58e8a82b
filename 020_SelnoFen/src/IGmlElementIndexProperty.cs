/*
 * Dual COM interface for GmlElement entries by int index, with copies in from GmlElement arrays
 * and out to IGmlElement arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IGmlElementIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("01650370-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IGmlElementIndexProperty
	{
		#region Properties

		[DispId(1)]
		GmlElement this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// By ref, like CopyTo's destination, so the array reference itself may be replaced.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref GmlElement[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IGmlElement[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IGmlElementIndexProperty interface
}
