/*
 * Dispatch-only COM interface exposing GtsoBox bytes through a get-only indexer, with a separately
 * settable DataCount. Callers reach both members late-bound, by DispId.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IGtsoBox Interface
	/// </summary>

	[ComVisible(true), 
	Guid("0165038A-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGtsoBox
	{
		#region Properties

		[DispId(1)]
		RalteRex.IByteIndexProperty Data { get; }//Property

		[DispId(2)]
		int DataCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IGtsoBox interface
}
