/*
 * Dual COM interface for a FreeBox collection, with an int indexer and two block-copy methods
 * whose arrays differ in element type.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IFreeBoxesIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("0165037E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IFreeBoxesIndexProperty
	{
		#region Properties

		[DispId(1)]
		FreeBox this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// CopyFrom takes concrete FreeBox elements; CopyTo below fills IFreeBox elements.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref FreeBox[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IFreeBox[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IFreeBoxesIndexProperty interface
}
