using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	/// <summary>
	/// IViewerBorderPaddingEvents for the RasterImageViewer.BorderPadding
	/// </summary>
	[Guid("016502FF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IViewerBorderPaddingEvents
	{
		/// <summary> OnChanged for RasterImageViewer.BorderPadding </summary>
		[DispId(1)]
		void OnChanged();
	}
}
