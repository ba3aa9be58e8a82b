using System;

namespace SytaRio
{
	/// <summary>
	/// Delegate used by LoadThumbnailEvent
	/// </summary>
	public delegate void LoadThumbnailDelegate(String fileName, int index, int total, ref RalteRex.RasterImage image, ref bool cancel);
	/// <summary>
	/// Delegate used by LoadingThumbnailChangedEvent
	/// </summary>
	public delegate void LoadingThumbnailChangedDelegate();
	/// <summary>
	/// Delegate used by PaintBackgroundEvent
	/// </summary>
	public delegate void PaintBackgroundDelegate(RalteRex.Rectangle clipRectangle, int hdc);
	/// <summary>
	/// Delegate used by ImageListPaintPropertiesChangedEvent
	/// </summary>
	public delegate void ImageListPaintPropertiesChangedDelegate();
	/// <summary>
	/// Delegate used by ItemBackColorChangedEvent
	/// </summary>
	public delegate void ItemBackColorChangedDelegate();
	/// <summary>
	/// Delegate used by ItemBorderStyleChangedEvent
	/// </summary>
	public delegate void ItemBorderStyleChangedDelegate();
	/// <summary>
	/// Delegate used by ItemForeColorChangedEvent
	/// </summary>
	public delegate void ItemForeColorChangedDelegate();
	/// <summary>
	/// Delegate used by ItemImageBorderStyleChangedEvent
	/// </summary>
	public delegate void ItemImageBorderStyleChangedDelegate();
	/// <summary>
	/// Delegate used by ItemImageSizeChangedEvent
	/// </summary>
	public delegate void ItemImageSizeChangedDelegate();
	/// <summary>
	/// Delegate used by ItemSelectedBackColorChangedEvent
	/// </summary>
	public delegate void ItemSelectedBackColorChangedDelegate();
	/// <summary>
	/// Delegate used by ItemSelectedForeColorChangedEvent
	/// </summary>
	public delegate void ItemSelectedForeColorChangedDelegate();
	/// <summary>
	/// Delegate used by ItemSizeChangedEvent
	/// </summary>
	public delegate void ItemSizeChangedDelegate();
	/// <summary>
	/// Delegate used by ItemSpacingSizeChangedEvent
	/// </summary>
	public delegate void ItemSpacingSizeChangedDelegate();
}
