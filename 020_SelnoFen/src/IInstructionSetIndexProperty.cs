/*
 * Dual COM interface over InstructionSet entries, the type ICompositionBox exposes as its
 * Instructions property, with int indexing and array block copies.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IInstructionSetIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("0165036E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IInstructionSetIndexProperty
	{
		#region Properties

		[DispId(1)]
		InstructionSet this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// CopyFrom reads concrete InstructionSet arrays while CopyTo writes IInstructionSet
		/// arrays.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref InstructionSet[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IInstructionSet[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IInstructionSetIndexProperty interface
}
