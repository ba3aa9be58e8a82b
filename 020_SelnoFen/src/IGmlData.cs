/*
 * Dispatch-only COM interface holding GmlElement entries behind a get-only element indexer, with a
 * settable DataCount alongside it. Its DispIds fix the late-bound contract.
 */
using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// IGmlData Interface
	/// </summary>

	[ComVisible(true), 
	Guid("01650392-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGmlData
	{
		#region Properties

		[DispId(1)]
		IGmlElementIndexProperty Data { get; }//Property

		[DispId(2)]
		int DataCount { get; set;}
		//Property

		#endregion //Properties
		
	}//IGmlData interface
}
