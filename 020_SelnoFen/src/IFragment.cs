using System.Runtime.InteropServices;

namespace SelnoFen
{
	/// <summary>
	/// The Fragment structure specifies a location within the JPIP server.
	/// </summary>

	[ComVisible(true), 
	Guid("01650386-B1BA-11CE-ABC6-F5B2E79D9E3F"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFragment
	{
		#region Properties

		/// <summary>
		/// Offset, UrlIndex and CodeStreamIndex are int fields set independently of one another.
		/// </summary>
		[DispId(1)]
		int Offset { get; set;}//Property

		[DispId(2)]
		int UrlIndex { get; set;}//Property

		[DispId(3)]
		int CodeStreamIndex { get; set;}//Property

		/// <summary>
		/// Empty returns a Fragment value with no fields set by the caller.
		/// </summary>
		[DispId(4)]
		Fragment Empty { get; }//Property

		#endregion //Properties
		
	}//IFragment interface
}
