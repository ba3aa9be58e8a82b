/*
 * Defines three COM-visible enums for an image list's scroll direction, selection mode and view
 * style, each numbered implicitly from zero.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	[Guid("016521BF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)] 
	public enum RasterImageListScrollStyle { Horizontal, Vertical };

	[Guid("016521BD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)] 
	public enum RasterImageListSelectionMode { None, Single, Multi };

	[Guid("016521BE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)] 
	public enum RasterImageListViewStyle { Normal, Explorer, Button, OwnerDraw };
}
