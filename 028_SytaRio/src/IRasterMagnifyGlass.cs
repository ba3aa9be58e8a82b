using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace SytaRio
{
	/// <summary>
	/// IRasterMagnifyGlass for RasterImageViewer.MagnifyGlass
	/// </summary>
	[Guid("016502F7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterMagnifyGlass
	{
		///
		/// Magnify Glass Interface
		///

		/// <summary> Viewer for RasterImageViewer.MagnifyGlass </summary>
		[DispId(2)]
		RasterImageViewer Viewer {get;}

		/// <summary> Size for RasterImageViewer.MagnifyGlass </summary>
		[DispId(3)]
		RalteRex.Size Size {get;set;}

		/// <summary> ScaleFactor for RasterImageViewer.MagnifyGlass </summary>
		[DispId(4)]
		float ScaleFactor {get;set;}

		/// <summary> Shape for RasterImageViewer.MagnifyGlass </summary>
		[DispId(5)]
		RasterMagnifyGlassShape Shape {get;set;}

		/// <summary> Border3DStyle for RasterImageViewer.MagnifyGlass </summary>
		[DispId(6)]
		System.Windows.Forms.Border3DStyle Border3DStyle {get; set;}

		/// <summary> BorderColor for RasterImageViewer.MagnifyGlass </summary>
		[DispId(7)]
		RalteRex.RasterColor BorderColor {get;set;}

		/// <summary> BorderWidth for RasterImageViewer.MagnifyGlass </summary>
		[DispId(8)]
		int BorderWidth {get;set;}

		/// <summary> Crosshair for RasterImageViewer.MagnifyGlass </summary>
		[DispId(9)]
		RasterMagnifyGlassCrosshair Crosshair {get;set;}

		/// <summary> CrosshairColor for RasterImageViewer.MagnifyGlass </summary>
		[DispId(10)]
		RalteRex.RasterColor CrosshairColor {get;set;}

		/// <summary> CrosshairWidth for RasterImageViewer.MagnifyGlass </summary>
		[DispId(11)]
		int CrosshairWidth {get;set;}

		/// <summary> RoundRectangleEllipseSize for RasterImageViewer.MagnifyGlass </summary>
		[DispId(12)]
		RalteRex.Size RoundRectangleEllipseSize {get;set;}

		/// <summary> EnableEvent for RasterImageViewer.MagnifyGlass </summary>
		[DispId(13)]
		void EnableEvent(RasterMagnifyGlassEventsIDs EventNameStringId);

		/// <summary> DisableEvent for RasterImageViewer.MagnifyGlass </summary>
		[DispId(14)]
		void DisableEvent(RasterMagnifyGlassEventsIDs EventNameStringId);
	}
}
