/*
 * Numbers six printer events for COM from zero in declaration order, so OnPaintPropertiesChanged
 * is 5.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	[Guid("016521C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum RasterImagePrinterEventsIDs
	{
		OnSizeModeChanged = 0,
		OnHorizontalAlignModeChanged,
		OnVerticalAlignModeChanged,
		OnImageRectangleChanged,
		OnPageRectangleChanged,
		OnPaintPropertiesChanged
	};
}
