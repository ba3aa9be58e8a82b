/*
 * Dispatch-only COM interface joining an indexed instruction-set collection with settable options
 * and a settable instruction count.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// ICompositionBox Interface
	/// </summary>

	[ComVisible(true), 
	Guid("0165038C-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICompositionBox
	{
		#region Properties

		/// <summary>
		/// Get-only, so callers edit entries through this indexer and cannot replace it.
		/// </summary>
		[DispId(1)]
		IInstructionSetIndexProperty Instructions { get; }//Property

		[DispId(2)]
		CompositionBoxOptions CompositionOptions { get; set;}
		//Property

		[DispId(3)]
		int InstructionsCount { get; set;}
		//Property

		#endregion //Properties
		
	}//ICompositionBox interface
}
