/*
 * Dispatch-only COM interface for one InstructionSetParameter, the item type of IInstructionSet's
 * Instructions indexer: crop size and offsets, placement size and offsets, NextUse, Life, a byte
 * Persist and an Empty getter.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IInstructionSetParameter Interface
	/// </summary>

	[ComVisible(true), 
	Guid("0165039C-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IInstructionSetParameter
	{
		#region Properties

		/// <summary>
		/// DispIds 1 to 4 cover CropWidth through XCropOffset and 8 to 11 cover Width through
		/// XOffset; in both groups Y precedes X, so match members by name, not position.
		/// </summary>
		[DispId(1)]
		int CropWidth { get; set;}//Property

		[DispId(2)]
		int CropHeight { get; set;}//Property

		[DispId(3)]
		int YCropOffset { get; set;}//Property

		[DispId(4)]
		int XCropOffset { get; set;}//Property

		[DispId(5)]
		int NextUse { get; set;}//Property

		[DispId(6)]
		int Life { get; set;}//Property

		[DispId(7)]
		byte Persist { get; set;}//Property

		[DispId(8)]
		int Width { get; set;}//Property

		[DispId(9)]
		int Height { get; set;}//Property

		[DispId(10)]
		int YOffset { get; set;}//Property

		[DispId(11)]
		int XOffset { get; set;}//Property

		[DispId(12)]
		InstructionSetParameter Empty { get; }
		//Property

		#endregion //Properties
		
	}//IInstructionSetParameter interface
}
