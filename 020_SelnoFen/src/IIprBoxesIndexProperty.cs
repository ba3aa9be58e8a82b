/*
 * Dual COM interface for IprBox entries: int-indexed get and set, plus block copies from IprBox
 * arrays and to IIprBox arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IIprBoxesIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("01650376-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIprBoxesIndexProperty
	{
		#region Properties

		[DispId(1)]
		IprBox this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// Each copy takes a source start, a destination start and an element count, in Array.Copy
		/// order.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref IprBox[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IIprBox[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IIprBoxesIndexProperty interface
}
