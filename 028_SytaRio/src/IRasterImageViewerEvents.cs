using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	/// <summary>
	/// IRasterImageViewerEvents for RasterImageViewer
	/// </summary>
	[Guid("016502FD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImageViewerEvents
	{
		/// <summary> OnSizeModeChanged for RasterImageViewer </summary>
		[DispId(1)]
		void OnSizeModeChanged();

		/// <summary> OnAutoResetScrollPositionChanged for RasterImageViewer </summary>
		[DispId(2)]
		void OnAutoResetScrollPositionChanged();

		/// <summary> OnAutoResetScaleFactorChanged for RasterImageViewer </summary>
		[DispId(3)]
		void OnAutoResetScaleFactorChanged();

		/// <summary> OnPaintPropertiesChanged for RasterImageViewer </summary>
		[DispId(4)]
		void OnPaintPropertiesChanged();

		/// <summary> OnImageChanged for RasterImageViewer </summary>
		[DispId(5)]
		void OnImageChanged();

		/// <summary> OnScaleFactorChanged for RasterImageViewer </summary>
		[DispId(6)]
		void OnScaleFactorChanged();

		/// <summary> OnSourceRectangleChanged for RasterImageViewer </summary>
		[DispId(7)]
		void OnSourceRectangleChanged();

		/// <summary> OnFrameShadowColorChanged for RasterImageViewer </summary>
		[DispId(8)]
		void OnFrameShadowColorChanged();

		/// <summary> OnFrameColorChanged for RasterImageViewer </summary>
		[DispId(9)]
		void OnFrameColorChanged();

		/// <summary> OnRedirectImagePaint for RasterImageViewer </summary>
		[DispId(10)]
		void OnRedirectImagePaint();

		/// <summary> OnPreImagePaint for RasterImageViewer </summary>
		[DispId(11)]
		void OnPreImagePaint(RalteRex.Rectangle clipRectangle, int hdc);

		/// <summary> OnPostImagePaint for RasterImageViewer </summary>
		[DispId(12)]
		void OnPostImagePaint(RalteRex.Rectangle clipRectangle, int hdc);

		/// <summary> OnTransformChanged for RasterImageViewer </summary>
		[DispId(13)]
		void OnTransformChanged();

		/// <summary> OnScrollViewer for RasterImageViewer </summary>
		[DispId(14)]
		void OnScrollViewer();

		/// <summary> OnScrollPositionChanged for RasterImageViewer </summary>
		[DispId(15)]
		void OnScrollPositionChanged();

		/// <summary> OnBorderStyleChanged for RasterImageViewer </summary>
		[DispId(16)]
		void OnBorderStyleChanged();

		/// <summary> OnDoubleBufferChanged for RasterImageViewer </summary>
		[DispId(17)]
		void OnDoubleBufferChanged();

		/// <summary> OnFramesIsPartOfImageChanged for RasterImageViewer </summary>
		[DispId(18)]
		void OnFramesIsPartOfImageChanged();

		/// <summary> OnFrameSizeChanged for RasterImageViewer </summary>
		[DispId(19)]
		void OnFrameSizeChanged();

		/// <summary> OnFrameShadowSizeChanged for RasterImageViewer </summary>
		[DispId(20)]
		void OnFrameShadowSizeChanged();

		/// <summary> OnAutoDisposeImagesChanged for RasterImageViewer </summary>
		[DispId(21)]
		void OnAutoDisposeImagesChanged();

		/// <summary> OnFloaterImageChanged for RasterImageViewer </summary>
		[DispId(22)]
		void OnFloaterImageChanged();

		/// <summary> OnFloaterVisibleChanged for RasterImageViewer </summary>
		[DispId(23)]
		void OnFloaterVisibleChanged();

		/// <summary> OnFloaterPositionChanged for RasterImageViewer </summary>
		[DispId(24)]
		void OnFloaterPositionChanged();
		
		/// <summary> OnInteractiveRegionTypeChanged for RasterImageViewer </summary>
		[DispId(25)]
		void OnInteractiveRegionTypeChanged();

		/// <summary> OnInteractiveModeChanged for RasterImageViewer </summary>
		[DispId(26)]
		void OnInteractiveModeChanged();

		/// <summary> OnInteractiveModeEnded for RasterImageViewer </summary>
		[DispId(27)]
		void OnInteractiveModeEnded();

		/// <summary> OnInteractivePage for RasterImageViewer </summary>
		[DispId(28)]
		void OnInteractivePage(RalteRex.Point begin, RalteRex.Point end);

		/// <summary> OnInteractivePan for RasterImageViewer </summary>
		[DispId(29)]
		void OnInteractivePan(RalteRex.Point begin, RalteRex.Point end);

		/// <summary> OnInteractiveScale for RasterImageViewer </summary>
		[DispId(30)]
		void OnInteractiveScale(RalteRex.Point begin, RalteRex.Point end);

		/// <summary> OnInteractiveMagnifyGlass for RasterImageViewer </summary>
		[DispId(31)]
		void OnInteractiveMagnifyGlass(RalteRex.Point begin, RalteRex.Point end);

		/// <summary> OnInteractiveRegionRectangle for RasterImageViewer </summary>
		[DispId(32)]
		void OnInteractiveRegionRectangle(RalteRex.Rectangle rectangle);

		/// <summary> OnInteractiveRegionEllipse for RasterImageViewer </summary>
		[DispId(33)]
		void OnInteractiveRegionEllipse(RalteRex.Rectangle rectangle);

		/// <summary> OnInteractiveRegionFreehand for RasterImageViewer </summary>
		[DispId(34)]
		void OnInteractiveRegionFreehand();

		/// <summary> OnInteractiveFloater for RasterImageViewer </summary>
		[DispId(35)]
		void OnInteractiveFloater(RalteRex.Point point);

		/// <summary> OnInteractiveRegionCombineModeChanged for RasterImageViewer </summary>
		[DispId(36)]
		void OnInteractiveRegionCombineModeChanged();

		/// <summary> OnMagnifyGlassChanged for RasterImageViewer </summary>
		[DispId(37)]
		void OnMagnifyGlassChanged();

		/// <summary> OnAutoScrollChanged for RasterImageViewer </summary>
		[DispId(38)]
		void OnAutoScrollChanged();

		/// <summary> OnInteractiveCenterAt for RasterImageViewer </summary>
		[DispId(39)]
		void OnInteractiveCenterAt(RalteRex.Point point);

		/// <summary> OnInteractiveZoomTo for RasterImageViewer </summary>
		[DispId(40)]
		void OnInteractiveZoomTo(RalteRex.Rectangle rectangle);

		/// <summary> OnEnableScrollingInterfaceChanged for RasterImageViewer </summary>
		[DispId(41)]
		void OnEnableScrollingInterfaceChanged();

		/// <summary> OnHorizontalAlignModeChanged for RasterImageViewer </summary>
		[DispId(42)]
		void OnHorizontalAlignModeChanged();

		/// <summary> OnVerticalAlignModeChanged for RasterImageViewer </summary>
		[DispId(43)]
		void OnVerticalAlignModeChanged();

		/// <summary> OnAnimateRegionChanged for RasterImageViewer </summary>
		[DispId(44)]
		void OnAnimateRegionChanged();

		/// <summary> OnAnimateFloaterChanged for RasterImageViewer </summary>
		[DispId(45)]
		void OnAnimateFloaterChanged();

		/// <summary> OnEnableTimerChanged for RasterImageViewer </summary>
		[DispId(46)]
		void OnEnableTimerChanged();
		
		// 
		// Bind properties
		//
		
		/// <summary> OnWriteBindingData for RasterImageViewer </summary>
		[DispId(47)]
		void OnWriteBindingData();

		/// <summary> OnReadBindingData for RasterImageViewer </summary>
		[DispId(48)]
		void OnReadBindingData();

		///
		/// Control events
		///
		
		/// <summary> KeyDown for RasterImageViewer </summary>
		[DispId(49)]
		void KeyDown( System.Windows.Forms.Keys keyCode, System.Windows.Forms.Keys keyData, int keyValue, System.Windows.Forms.Keys modifiers, bool alt, bool shift, bool control);

		/// <summary> MouseMove for RasterImageViewer </summary>
		[DispId(50)]
		void MouseMove(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

		/// <summary> MouseUp for RasterImageViewer </summary>
		[DispId(51)]
		void MouseUp(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

		/// <summary> MouseDown for RasterImageViewer </summary>
		[DispId(52)]
		void MouseDown(System.Windows.Forms.MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

		/// <summary> Paint for RasterImageViewer </summary>
		[DispId(53)]
		void Paint(int dc, RalteRex.Rectangle clipRectangle);

		/// <summary> SizeChanged for RasterImageViewer </summary>
		[DispId(54)]
		void SizeChanged();

		/// <summary> OnRedirectPaint for RasterImageViewer </summary>
		[DispId(55)]
		void OnRedirectPaint(int hdc, RalteRex.Rectangle src, RalteRex.Rectangle dest, RalteRex.Rectangle destClip, RalteRex.Matrix transform);

		/// <summary> DoubleClick for RasterImageViewer </summary>
		[DispId(56)]
		void DoubleClick();
		
		/// <summary> OnDragDrop for RasterImageViewer </summary>
		[DispId(57)]
		void OnDragDrop(int keyState, int X, int Y, RalteRex.DragDropEffects allowedEffect, ref RalteRex.DragDropEffects effect);

		/// <summary> OnDragEnter for RasterImageViewer </summary>
		[DispId(58)]
		void OnDragEnter(int keyState, int X, int Y, RalteRex.DragDropEffects allowedEffect, ref RalteRex.DragDropEffects effect);

		/// <summary> OnDragLeave for RasterImageViewer </summary>
		[DispId(59)]
		void OnDragLeave();
	}
}
