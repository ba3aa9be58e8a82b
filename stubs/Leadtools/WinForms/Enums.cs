// Stands in for the imaging toolkit's WinForms enumerations (Leadtools.WinForms). Each copies the numeric values of the wrapper
// enum of the same name (SytaRio.* from 028, RalteRex.* from 019) that the wrappers cast to and from it.
using System;

namespace Leadtools.WinForms
{
	[Flags]
	public enum RasterClipboardCopyFlags { None = 0x00, Empty = 0x01, Dib = 0x02, Bitmap = 0x04, Palette = 0x08, Region = 0x10 }
	public enum RasterImageListScrollStyle { Horizontal, Vertical }
	public enum RasterImageListSelectionMode { None, Single, Multi }
	public enum RasterImageListViewStyle { Normal, Explorer, Button, OwnerDraw }
	public enum RasterImagePanViewerStatus { Begin, Panning, End }
	public enum RasterMagnifyGlassCrosshair { None = 0, Fine = 1 }
	public enum RasterMagnifyGlassShape { None = 0, Border3D = 1, Rectangle = 2, RoundRectangle = 3, Ellipse = 4 }
	[Flags]
	public enum RasterThumbnailBrowserLoadFlags { None = 0, Block = 1, OnlyValidImageFiles = 2 }
	public enum RasterViewerInteractiveMode { None, Pan, CenterAt, ZoomTo, Region, MagnifyGlass, Floater, Page, Scale }
	public enum RasterViewerInteractiveRegionType { Rectangle, Ellipse, Freehand }
	public enum RasterPaintAlignMode { Near = 0, Center = 1, CenterAlways = 2, Far = 3 }
	public enum RasterPaintSizeMode { Normal = 0, Fit = 1, FitAlways = 2, FitWidth = 3, Stretch = 4 }
	[Flags]
	public enum RasterSizeFlags { None = 0, FavorBlack = 0x0001, Resample = 0x0002, Bicubic = 0x0004 }
}
