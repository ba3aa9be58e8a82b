/*
 * Dual COM interface, callable early- or late-bound, that reads and writes DigitalSignatureBox
 * items by int index and copies blocks in from and out to arrays.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IDigitalSignatureBoxesIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("0165037D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IDigitalSignatureBoxesIndexProperty
	{
		#region Properties

		[DispId(1)]
		DigitalSignatureBox this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// Argument order matches Array.Copy: source start, destination start, then element count.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref DigitalSignatureBox[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IDigitalSignatureBox[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IDigitalSignatureBoxesIndexProperty interface
}
