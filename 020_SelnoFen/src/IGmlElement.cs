/*
 * Dispatch-only COM interface for one GmlElement with two byte indexers, Data and Label, each
 * paired with its own settable count.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IGmlElement Interface
	/// </summary>

	[ComVisible(true), 
	Guid("0165039B-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGmlElement
	{
		#region Properties

		[DispId(1)]
		RalteRex.IByteIndexProperty Data { get; }//Property

		[DispId(2)]
		RalteRex.IByteIndexProperty Label { get; }//Property

		/// <summary>
		/// Get-only and typed as the concrete GmlElement class.
		/// </summary>
		[DispId(3)]
		GmlElement Empty { get; }//Property

		[DispId(4)]
		int DataCount { get; set;}//Property

		[DispId(5)]
		int LabelCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IGmlElement interface
}
