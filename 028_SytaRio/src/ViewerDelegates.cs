/*
 * Declares delegate signatures for change notifications, painting, input and interactive
 * operations. The change notifications take no arguments, while the others pass RalteRex points or
 * rectangles, device context handles as int, or Windows Forms key and mouse values.
 */
namespace SytaRio
{
	public delegate void ImageChangedDelegate();
	public delegate void ImageColorChangedDelegate();
	public delegate void InteractiveModeChangedDelegate();
	public delegate void InteractiveModeEndedDelegate();
	public delegate void InteractiveRegionTypeChangedDelegate();

	public delegate void PanViewerChangedDelegate();
	/// <summary>
	/// Takes the pan stage from RasterImagePanViewerStatus and a float rectangle; cancel is passed
	/// by ref so a handler's assignment reaches the caller.
	/// </summary>
	public delegate void PanDelegate(RasterImagePanViewerStatus status, RalteRex.RectangleF rectangle, ref bool cancel);
	public delegate void ImageRectangleChangedDelegate();
	public delegate void PageRectangleChangedDelegate();
	public delegate void PaintPropertiesChangedDelegate();
	public delegate void PrintImageDelegate();
	/// <summary>
	/// Takes hdc before clipRectangle, the reverse of the pre- and post-image paint delegates
	/// below, matching the Paint member of IRasterImageViewerEvents.
	/// </summary>
	public delegate void PaintDelegate(int hdc, RalteRex.Rectangle clipRectangle);
	public delegate void PreImagePaintDelegate(RalteRex.Rectangle clipRectangle, int hdc);
	public delegate void PostImagePaintDelegate(RalteRex.Rectangle clipRectangle, int hdc);
	public delegate void KeyDownDelegate(System.Windows.Forms.Keys keyCode, System.Windows.Forms.Keys keyData, int keyValue, System.Windows.Forms.Keys modifiers, bool alt, bool shift, bool control);
	/// <summary>
	/// One signature serves mouse move, up and down, matching those members of
	/// IRasterImageViewerEvents; location and the separate x and y are both passed.
	/// </summary>
	public delegate void MouseDelegate(System.Windows.Forms.MouseButtons Button, int clicks, int delta, RalteRex.Point location, int x, int y);
	public delegate void InteractivePageDelegate(RalteRex.Point begin, RalteRex.Point end);
	public delegate void InteractivePanDelegate(RalteRex.Point begin, RalteRex.Point end);
	public delegate void InteractiveScaleDelegate(RalteRex.Point begin, RalteRex.Point end);
	public delegate void InteractiveMagnifyGlassDelegate(RalteRex.Point begin, RalteRex.Point end);
	public delegate void InteractiveRegionRectangleDelegate(RalteRex.Rectangle rectangle);
	public delegate void InteractiveRegionEllipseDelegate(RalteRex.Rectangle rectangle);
	public delegate void InteractiveRegionFreehandDelegate();
	public delegate void InteractiveFloaterDelegate(RalteRex.Point point);
	public delegate void InteractiveRegionCombineModeChangedDelegate();
	public delegate void MagnifyGlassChangedDelegate();
	public delegate void InteractiveCenterAtDelegate(RalteRex.Point point);
	public delegate void InteractiveZoomToDelegate(RalteRex.Rectangle rectangle);
}
