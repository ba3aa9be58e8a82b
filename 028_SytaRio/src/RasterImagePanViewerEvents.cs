/*
 * Defines COM-visible pan viewer event IDs numbered from zero, and the three pan stages Begin,
 * Panning and End.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	[ComVisible(true)]
	[Guid("016521C6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum RasterImagePanViewerEventsIDs 
	{
		OnViewerChanged = 0,
		OnRectangleColorChanged, 
		OnImageColorChanged,
		OnClipCursorChanged,
		OnPan
	};

	[Guid("016521C7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)] 
	public enum RasterImagePanViewerStatus { Begin, Panning, End };
}
