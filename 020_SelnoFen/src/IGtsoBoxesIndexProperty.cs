/*
 * Dual COM interface indexing GtsoBox entries by int, plus two copy methods each taking a start
 * index on both sides and a length.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IGtsoBoxesIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("01650375-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IGtsoBoxesIndexProperty
	{
		#region Properties

		/// <summary>
		/// Has a setter, so COM clients can assign single entries by index.
		/// </summary>
		[DispId(1)]
		GtsoBox this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		[DispId(2)]
		void CopyFrom(ref GtsoBox[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IGtsoBox[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IGtsoBoxesIndexProperty interface
}
