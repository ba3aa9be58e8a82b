using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	/// <summary>
	/// IViewerBorderPadding for ViewerBorderPadding
	/// </summary>
	[Guid("01650300-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IViewerBorderPadding
	{
		/// <summary> Left for RasterImageViewer.BorderPadding </summary>
		[DispId(2)]
		float Left {get; set;}

		/// <summary> Top for RasterImageViewer.BorderPadding </summary>
		[DispId(3)]
		float Top {get; set;}

		/// <summary> Right for RasterImageViewer.BorderPadding </summary>
		[DispId(4)]
		float Right {get; set;}

		/// <summary> Bottom for RasterImageViewer.BorderPadding </summary>
		[DispId(5)]
		float Bottom {get; set;}

		/// <summary> All for RasterImageViewer.BorderPadding </summary>
		[DispId(6)]
		float All {get; set;}
		
		/// <summary> Clone for RasterImageViewer.BorderPadding </summary>
		[DispId(7)]
		ViewerBorderPadding Clone();

		/// <summary> EnableEvent for RasterImageViewer.BorderPadding </summary>
		[DispId(8)]
		void EnableEvent(ViewerBorderPaddingEventsIDs EventNameStringId);

		/// <summary> DisableEvent for RasterImageViewer.BorderPadding </summary>
		[DispId(9)]
		void DisableEvent(ViewerBorderPaddingEventsIDs EventNameStringId);
	}
}
