/*
 * Dual COM interface over CompositionBox items: an int indexer, plus block copies in from concrete
 * arrays and out to interface-typed arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// ICompositionBoxesIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("01650374-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface ICompositionBoxesIndexProperty
	{
		#region Properties

		[DispId(1)]
		CompositionBox this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// Passed by ref, so the implementation may replace the caller's array reference.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref CompositionBox[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref ICompositionBox[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//ICompositionBoxesIndexProperty interface
}
