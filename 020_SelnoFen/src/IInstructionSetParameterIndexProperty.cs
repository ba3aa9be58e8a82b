/*
 * Dual COM interface, the type of IInstructionSet.Instructions, indexing InstructionSetParameter
 * entries, with CopyFrom over concrete arrays and CopyTo over interface-typed ones.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IInstructionSetParameterIndexProperty Interface
	/// </summary>

	[ComVisible(true), 
	InterfaceType(ComInterfaceType.InterfaceIsDual),
	Guid("0165036F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IInstructionSetParameterIndexProperty
	{
		#region Properties

		[DispId(1)]
		InstructionSetParameter this[int Index]{ get;set;}
		#endregion //Properties

		#region Methods

		/// <summary>
		/// Passed by ref, so an implementation may replace the caller's array reference rather than
		/// only fill it.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref InstructionSetParameter[] source, int sourceIndex,
			int destinationIndex, int length);
		//Method

		[DispId(3)]
		void CopyTo(ref IInstructionSetParameter[] destination, int sourceIndex,
			int destinationIndex, int length);
		//Method

		#endregion //Methods

	}//IInstructionSetParameterIndexProperty interface
}
