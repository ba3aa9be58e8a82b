namespace SytaRio
{
	using RalteRex;
	using System.Drawing;

	/// <summary>
	/// None of these change-notification delegates carries arguments. A handler learns only that
	/// something changed and must read the new state back from the control itself.
	/// </summary>
	public delegate void RasterHorizontalAlignModeChangedDelegate();
	public delegate void RasterImageViewerHorizontalAlignModeChangedDelegate();
	public delegate void RasterImageViewerPaintPropertiesChangedDelegate();
	public delegate void RasterImageViewerScaleFactorChangedDelegate();
	public delegate void RasterImageViewerSizeModeChangedDelegate();
	public delegate void RasterImageViewerVerticalAlignModeChangedDelegate();
	public delegate void RasterViewerBorderChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void BorderColorChangedDelegate();
	public delegate void BorderStyleChangedDelegate();
#endif
	public delegate void BrushColorChangedDelegate();
	public delegate void BrushStyleChangedDelegate();
	public delegate void PenColorChangedDelegate();
	public delegate void PenStyleChangedDelegate();
	public delegate void RectangleColorChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void FrameShadowSizeChangedDelegate();
	public delegate void FrameSizeChangedDelegate();
#endif
	public delegate void RoundRectangleEllipseSizeChangedDelegate();
	public delegate void ShapeChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void AutoResetScaleFactorChangedDelegate();
	public delegate void AutoResetScrollPositionChangedDelegate();
	public delegate void FrameColorChangedDelegate();
	public delegate void FrameShadowColorChangedDelegate();
#endif
	public delegate void ScaleFactorChangedDelegate();
	public delegate void ScrollPositionChangedDelegate();
	public delegate void SourceRectangleChangedDelegate();
	public delegate void TransformChangedDelegate();
	public delegate void ViewerChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegates.cs, the copy that is built
	public delegate void MagnifyGlassChangedDelegate();
#endif
	public delegate void SelectionModeChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegates.cs, the copy that is built
	public delegate void InteractiveRegionTypeChangedDelegate();
	public delegate void InteractiveModeChangedDelegate();
	public delegate void InteractiveModeEndedDelegate();
#endif
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void AutoScrollChangedDelegate();
	public delegate void EnableScrollingInterfaceChangedDelegate();
#endif
	public delegate void ScrollViewerDelegate();
	public delegate void ScrollDelegate();
	public delegate void FrameDisplayDelegate();
	public delegate void AllowClickDisableSelectedDelegate();
	public delegate void BackgroundColorChangedDelegate();
	public delegate void BorderPaddingChangedDelegate();
	public delegate void BorderPaddingSizeChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void BorderWidthChangedDelegate();
#endif
	public delegate void ColumnWidthChangedDelegate();
	public delegate void ForegroundColorChangedDelegate();
	public delegate void GrayPercentageChangedDelegate();
	public delegate void HighlightColorChangedDelegate();
#if DELEGATE_REPEATS // repeated in ThumbnailsDelegates.cs, the copy that is built
	public delegate void ItemBorderStyleChangedDelegate();
#endif
	public delegate void ItemBorderWidthChangedDelegate();
	public delegate void ItemDisplayChangedDelegate();
	public delegate void MaxColumnsChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void CrosshairColorChangedDelegate();
	public delegate void CrosshairWidthChangedDelegate();
#endif
	public delegate void MaximumPerColorChangedDelegate();
	public delegate void OrientationChangedDelegate();
	public delegate void ViewStyleChangedDelegate();
	public delegate void ColumnModeChangedDelegate();
	public delegate void SelectedIndexChangedDelegate();
	public delegate void AllowSelectDisableSelectedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void AutoDeselectItemsChangedDelegate();
#endif
	public delegate void ThumbnailSizeFlagsChangedDelegate();
	public delegate void FilesChangedDelegate();
	public delegate void SelectUserImageChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void DrawItemDelegate();
	public delegate void ErrorThumbnailChangedDelegate();
	public delegate void FinishedLoadingThumbnailsDelegate();
#endif
	public delegate void ItemBorderPenColorChangedDelegate();
	public delegate void ItemBorderNoneShadowSizeChangedDelegate();
	public delegate void ItemBorderNoneShadowColorChangedDelegate();
	public delegate void ItemBorderShadowSizeChangedDelegate();
	public delegate void ItemBorderShadowColorChangedDelegate();
	public delegate void ItemBorderRoundRectangleEllipseSizeChangedDelegate();
#if DELEGATE_REPEATS // repeated in ThumbnailsDelegates.cs, the copy that is built
	public delegate void ItemSizeChangedDelegate();
	public delegate void ItemImageSizeChangedDelegate();
	public delegate void ItemImageBorderStyleChangedDelegate();
	public delegate void ItemSpacingSizeChangedDelegate();
	public delegate void ItemForeColorChangedDelegate();
	public delegate void ItemSelectedForeColorChangedDelegate();
	public delegate void ItemBackColorChangedDelegate();
	public delegate void ItemSelectedBackColorChangedDelegate();
	public delegate void PaintBackgroundDelegate();
	public delegate void LoadThumbnailDelegate();
	public delegate void LoadingThumbnailChangedDelegate();
#endif
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void CodecsChangedDelegate();
#endif
	public delegate void CellAlignmentChangedDelegate();
	public delegate void LabelPositionChangedDelegate();
	public delegate void LabelSpaceVisibleChangedDelegate();
	/// <summary>
	/// This is the only delegate here that returns a value. The image list's sorter calls it to
	/// compare two items, and the int it returns decides their relative order.
	/// </summary>
	public delegate int SorterCompareDelegate(
	    RasterImageListItem x,
	    RasterImageListItem y);
	/// <summary>
	/// Raised when the sorter object is replaced. Running a comparison goes through
	/// SorterCompareDelegate, not this.
	/// </summary>
	public delegate void SorterChangedDelegate();
	public delegate void SortingChangedDelegate();
	public delegate void ItemStyleChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void EnableKeyboardChangedDelegate();
#endif
	public delegate void BorderWidthBelowMaxColorChangedDelegate();
	public delegate void BorderWidthAboveMaxColorChangedDelegate();
	public delegate void MaxColorBorderChangedDelegate();
	public delegate void MaxColorBorderColorChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void FloaterImageChangedDelegate();
#endif
	public delegate void FloaterMakeTransparentDelegate();
	public delegate void SizeChangedDelegate();
	public delegate void SizeModeChangedDelegate();
	public delegate void ShowItemTextChangedDelegate();
	public delegate void VerticalAlignModeChangedDelegate();
	public delegate void ScrollStyleChangedDelegate();
#if DELEGATE_REPEATS // repeated in ViewerDelegatesAToH.cs, the copy that is built
	public delegate void FramesIsPartOfImageChangedDelegate();
	public delegate void DoubleBufferChangedDelegate();
	public delegate void FloaterVisibleChangedDelegate();
	public delegate void AutoDisposeImagesChangedDelegate();
	public delegate void FloaterPositionChangedDelegate();
	public delegate void AnimateRegionChangedDelegate();
	public delegate void AnimateFloaterChangedDelegate();
	public delegate void EnableTimerChangedDelegate();
#endif
	public delegate void WriteBindingDataDelegate();
	public delegate void ReadBindingDataDelegate();
	/// <summary>
	/// Takes no arguments, unlike RedirectPaintDelegate below. A client that needs the drawing
	/// target and geometry must use that delegate instead.
	/// </summary>
	public delegate void RedirectImagePaintDelegate();
	/// <summary>
	/// Receives a device-context handle, as an int, together with the drawing geometry, so an
	/// unmanaged client can do the painting itself.
	/// </summary>
	public delegate void RedirectPaintDelegate(
	    int hdc,
	    RalteRex.Rectangle src,
	    RalteRex.Rectangle dest,
	    RalteRex.Rectangle destClip,
	    RalteRex.Matrix transform);
}
