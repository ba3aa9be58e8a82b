using System;
using System.Windows.Forms;

namespace SytaRio
{
	/// <summary>
	/// Delegate used by RasterImageViewerBorderStyleChangedEvent
	/// </summary>
	public delegate void RasterImageViewerBorderStyleChangedDelegate();

	/// <summary>
	/// Delegate used by RasterImageViewerDoubleBufferChangedEvent
	/// </summary>
	public delegate void RasterImageViewerDoubleBufferChangedDelegate();
}
