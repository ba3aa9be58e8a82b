/*
 * Dispatch-only COM interface for a FreeBox, exposing a get-only byte indexer and a separately
 * settable DataCount. Late-bound clients reach both only through IDispatch.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IFreeBox Interface
	/// </summary>

	[ComVisible(true), 
	Guid("0165039D-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFreeBox
	{
		#region Properties

		[DispId(1)]
		RalteRex.IByteIndexProperty Data { get; }//Property

		[DispId(2)]
		int DataCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IFreeBox interface
}
