using System;

namespace SytaRio
{
	/// <summary>
	/// Delegate used by RasterImageViewerAutoDisposeImagesChangedEvent
	/// </summary>
	public delegate void RasterImageViewerAutoDisposeImagesChangedDelegate();
}
