using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	/// <summary>
	/// IRasterMagnifyGlassEvents for RasterImageViewer.MagnifyGlass
	/// </summary>
	[Guid("016502F6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterMagnifyGlassEvents
	{
		///
		/// Magnify Glass Events
		///
		
		/// <summary> OnViewerChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(1)]	void OnViewerChanged();
		/// <summary> OnSizeChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(2)]	void OnSizeChanged();
		/// <summary> OnScaleFactorChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(3)]	void OnScaleFactorChanged();
		/// <summary> OnShapeChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(4)]	void OnShapeChanged();
		/// <summary> OnBorder3DStyleChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(5)]	void OnBorder3DStyleChanged();
		/// <summary> OnBorderColorChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(6)]	void OnBorderColorChanged();
		/// <summary> OnBorderWidthChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(7)]	void OnBorderWidthChanged();
		/// <summary> OnCrosshairChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(8)]	void OnCrosshairChanged();
		/// <summary> OnCrosshairColorChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(9)]	void OnCrosshairColorChanged();
		/// <summary> OnCrosshairWidthChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(10)] void OnCrosshairWidthChanged();
		/// <summary> OnRoundRectangleEllipseSizeChanged for RasterImageViewer.MagnifyGlass </summary>
		[DispId(11)] void OnRoundRectangleEllipseSizeChanged();
	}
}
