/*
 * Dispatch-only COM interface for an instruction set: a get-only indexer of
 * InstructionSetParameter entries with its count, plus int Tick, Repetition and Type values.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IInstructionSet Interface
	/// </summary>

	[ComVisible(true), 
	Guid("01650391-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IInstructionSet
	{
		#region Properties

		/// <summary>
		/// Get-only; parameters are edited through the indexer.
		/// </summary>
		[DispId(1)]
		IInstructionSetParameterIndexProperty Instructions { get; }//Property

		[DispId(2)]
		int Tick { get; set;}//Property

		[DispId(3)]
		int Repetition { get; set;}//Property

		[DispId(4)]
		int Type { get; set;}//Property

		[DispId(5)]
		int InstructionsCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IInstructionSet interface
}
