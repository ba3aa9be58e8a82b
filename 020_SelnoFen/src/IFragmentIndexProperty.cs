/*
 * Dual COM interface indexing Fragment values by int position, with block copies from a Fragment
 * array and to an IFragment array.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IFragmentIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("01650373-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IFragmentIndexProperty
	{
		#region Properties

		/// <summary>
		/// DispId 1 is the number late-bound callers use, so changing it breaks them.
		/// </summary>
		[DispId(1)]
		Fragment this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		[DispId(2)]
		void CopyFrom(ref Fragment[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IFragment[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IFragmentIndexProperty interface
}
