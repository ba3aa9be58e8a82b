/*
 * Dispatch-only COM interface exposing IprBox bytes through a get-only indexer and a separately
 * settable DataCount, both bound late by DispId.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IIprBox Interface
	/// </summary>

	[ComVisible(true), 
	Guid("01650385-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IIprBox
	{
		#region Properties

		[DispId(1)]
		RalteRex.IByteIndexProperty Data { get; }//Property

		[DispId(2)]
		int DataCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IIprBox interface
}
