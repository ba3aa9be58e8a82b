namespace SytaRio
{
	using System;
	using System.Runtime.InteropServices;
	using RalteRex;
	using System.Drawing;

#if ENUM_REPEATS // RasterImageListEventsIDs is built from RasterImageListEventsIDs.cs (its members are the ones RasterImageList raises)
	/// <summary>
	/// The members have no explicit values, so each ID is its position counting from 0. Inserting,
	/// removing or reordering a member renumbers every later ID that COM clients dispatch on, so
	/// new members go at the end.
	/// </summary>
	[Guid("016521C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterImageListEventsIDs
	{
		OnHorizontalAlignModeChanged,
		OnVerticalAlignModeChanged,
		OnPaintPropertiesChanged,
		OnScaleFactorChanged,
		OnSizeModeChanged,
		OnBorderColorChanged,
		OnBorderWidthChanged,
		OnBorderStyleChanged,
		OnBrushColorChanged,
		OnBrushStyleChanged,
		OnPenColorChanged,
		OnPenStyleChanged,
		OnRectangleColorChanged,
		OnFrameShadowSizeChanged,
		OnFrameSizeChanged,
		OnRoundRectangleEllipseSizeChanged,
		OnShapeChanged,
		OnAutoResetScaleFactorChanged,
		OnAutoResetScrollPositionChanged,
		OnFrameColorChanged,
		OnFrameShadowColorChanged,
		/// <summary>
		/// The suffix 2 exists only because enum member names must be unique. OnScaleFactorChanged2
		/// is still a separate ID with its own value, distinct from OnScaleFactorChanged.
		/// </summary>
		OnScaleFactorChanged2,
		OnScrollPositionChanged,
		OnSourceRectangleChanged,
		OnTransformChanged,
		OnViewerChanged,
		OnMagnifyGlassChanged,
		OnSelectionModeChanged,
		OnInteractiveRegionTypeChanged,
		OnInteractiveModeChanged,
		OnInteractiveModeEnded,
		OnAutoScrollChanged,
		OnEnableScrollingInterfaceChanged,
		OnScrollViewer,
		OnScroll,
		OnFrameDisplay,
		OnAllowClickDisableSelected,
		OnBackgroundColorChanged,
		OnBorderPaddingChanged,
		OnBorderPaddingSizeChanged,
		/// <summary>
		/// This is a second border-width ID, separate from OnBorderWidthChanged earlier in the
		/// list. A client must handle the numeric value it subscribed to.
		/// </summary>
		OnBorderWidthChanged2,
		OnColumnWidthChanged,
		OnForegroundColorChanged,
		OnGrayPercentageChanged,
		OnHighlightColorChanged,
		OnItemBorderStyleChanged,
		OnItemBorderWidthChanged,
		OnItemSizeChanged,
		OnItemSpacingSizeChanged,
		OnItemDisplayChanged,
		OnMaxColumnsChanged,
		OnCrosshairColorChanged,
		OnCrosshairWidthChanged,
		OnMaximumPerColorChanged,
		OnOrientationChanged,
		OnSelectedForegroundColorChanged,
		OnSelectedItemDisplayChanged,
		OnThresholdValue,
		OnViewStyleChanged,
		OnColumnModeChanged,
		OnSelectedIndexChanged,
		OnSelectedIndexCommitted,
		OnAllowSelectDisableSelected,
		OnFilesChanged,
		OnUnloadImages,
		OnSelectUserImageChanged,
		OnDrawItem,
		OnItemBorderPenColorChanged,
		OnItemBorderNoneShadowSizeChanged,
		OnItemBorderNoneShadowColorChanged,
		OnItemBorderShadowSizeChanged,
		OnItemBorderShadowColorChanged,
		OnItemBorderRoundRectangleEllipseSizeChanged,
		OnItemImageSizeChanged,
		OnItemForeColorChanged,
		OnItemSelectedForeColorChanged,
		OnItemBackColorChanged,
		OnItemSelectedBackColorChanged,
		/// <summary>
		/// This repeats the SelectionModeChanged name with a suffix, so it is an ID distinct from
		/// OnSelectionModeChanged.
		/// </summary>
		OnSelectionModeChanged2,
		OnItemImageBorderStyleChanged,
		/// <summary>
		/// This repeats the ViewStyleChanged name with a suffix, so it is an ID distinct from
		/// OnViewStyleChanged.
		/// </summary>
		OnViewStyleChanged2,
		OnLoadThumbnail,
		OnAutoDeselectItemsChanged,
		OnLoadingThumbnailChanged,
		OnCodecsChanged,
		OnErrorThumbnailChanged,
		OnFinishedLoadingThumbnails,
		OnThumbnailSizeFlagsChanged,
		OnBorderRoundRectangleEllipseSizeChanged,
		OnBorderShadowColorChanged,
		OnBorderShadowSizeChanged,
		OnCellAlignmentChanged,
		OnLabelPositionChanged,
		OnLabelSpaceVisibleChanged,
		/// <summary>
		/// This ID pairs with SorterCompareDelegate, the one callback whose int result feeds back
		/// into the list.
		/// </summary>
		OnSorterCompare,
		OnSorterChanged,
		OnSortingChanged,
		OnItemStyleChanged,
		OnEnableKeyboardChanged,
		OnBorderWidthBelowMaxColorChanged,
		OnBorderWidthAboveMaxColorChanged,
		OnMaxColorBorderChanged,
		OnMaxColorBorderColorChanged,
		OnThreeDHighlightColorChanged,
		OnThreeDShadowColorChanged,
		OnFloaterImageChanged,
		OnFloaterMakeTransparent,
		OnSizeChanged,
		OnScrollStyleChanged,
		OnFramesIsPartOfImageChanged,
		OnDoubleBufferChanged,
		OnFloaterVisibleChanged,
		OnStackFloaterDisplay,
		OnAutoDisposeImagesChanged,
		OnVisibleChanged,
		OnFloaterPositionChanged,
		OnRectangleChanged,
		OnAnimateRegionChanged,
		OnAnimateFloaterChanged,
		OnEnableTimerChanged,
		OnWriteBindingData,
		OnReadBindingData,
		OnRedirectImagePaint,
		/// <summary>
		/// Because numbering is positional, this last member's value equals the member count minus
		/// one.
		/// </summary>
		OnRedirectPaint,
	}
#endif

	/// <summary>
	/// The values here are implicit too, running from OnViewerChanged as 0 to
	/// OnRoundRectangleEllipseSizeChanged as 10. Keep the order stable.
	/// </summary>
	[Guid("016521C3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterMagnifyGlassEventsIDs
	{
		OnViewerChanged,
		OnSizeChanged,
		OnScaleFactorChanged,
		OnShapeChanged,
		OnBorder3DStyleChanged,
		OnBorderColorChanged,
		OnBorderWidthChanged,
		OnCrosshairChanged,
		OnCrosshairColorChanged,
		OnCrosshairWidthChanged,
		OnRoundRectangleEllipseSizeChanged,
	}

	/// <summary>
	/// The same member names appear in other enums with different values. For example,
	/// OnCodecsChanged is 0 here but further along in RasterImageListEventsIDs, so IDs must not be
	/// mixed between enums.
	/// </summary>
	[Guid("016521C2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterThumbnailBrowserEventsIDs
	{
		OnCodecsChanged,
		OnErrorThumbnailChanged,
		OnLoadingThumbnailChanged,
		OnThumbnailSizeFlagsChanged,
		OnAddFile,
		OnLoadThumbnail,
		OnFinishedLoadingThumbnails,
		OnBorderStyleChanged,
		OnDoubleBufferChanged,
		OnPaintPropertiesChanged,
		OnPaintBackground,
		OnDrawItem,
		OnSelectedIndexChanged,
		OnItemSizeChanged,
		OnItemImageSizeChanged,
		OnItemImageBorderStyleChanged,
		OnItemBorderStyleChanged,
		OnItemSpacingSizeChanged,
		OnItemForeColorChanged,
		OnItemSelectedForeColorChanged,
		OnItemBackColorChanged,
		OnItemSelectedBackColorChanged,
		OnSelectUserImageChanged,
		OnSelectionModeChanged,
		OnEnableRubberBandSelectionChanged,
		OnAutoDeselectItemsChanged,
		OnViewStyleChanged,
		OnShowItemTextChanged,
		OnScrollStyleChanged,
		OnAutoDisposeImagesChanged,
		OnScroll,
		OnEnableKeyboardChanged,
		OnSorterChanged,
		OnSortingChanged,
	}

	/// <summary>
	/// The modes number from 0, so None is 0 and Scale is 8. Stored or marshalled values depend on
	/// this order.
	/// </summary>
	[Guid("016521CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterViewerInteractiveMode
	{
		None, Pan, CenterAt, ZoomTo, Region, MagnifyGlass, Floater, Page, Scale
	}

	/// <summary>
	/// Rectangle is 0, so a zeroed field of this type reads as Rectangle.
	/// </summary>
	[Guid("016521CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterViewerInteractiveRegionType
	{
		Rectangle, Ellipse, Freehand
	}

	[Guid("016521CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum ViewerBorderPaddingEventsIDs
	{
		/// <summary>
		/// This is the only event for border padding. Its value is 0.
		/// </summary>
		OnChanged,
	}

	[Guid("016521C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterMagnifyGlassCrosshair
	{
		/// <summary>
		/// The values are written out explicitly, so reordering the members does not change what a
		/// client receives.
		/// </summary>
		None = 0, Fine = 1
	}

	[Guid("016521C5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterMagnifyGlassShape
	{
		/// <summary>
		/// The values are explicit, and None is 0, so a zero-initialized value means no shape.
		/// </summary>
		None = 0, Border3D = 1, Rectangle = 2, RoundRectangle = 3, Ellipse = 4 
	}

	[Guid("016521C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterThumbnailBrowserLoadFlags
	{
		/// <summary>
		/// The values are explicit. This enum has no Flags attribute, so a combined value such as 3
		/// is not one of the named members.
		/// </summary>
		None = 0, Block = 1, OnlyValidImageFiles = 2
	}

	/// <summary>
	/// Every ID here is pinned explicitly, from 0 through 48. The listed order matters only for
	/// readability, but each number must stay unique and unchanged for existing clients.
	/// </summary>
	[Guid("016521C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum RasterImageViewerEventsIDs
	{
		OnSizeModeChanged = 0,
		OnAutoResetScrollPositionChanged = 1,
		OnAutoResetScaleFactorChanged = 2,
		OnPaintPropertiesChanged = 3,
		OnImageChanged = 4,
		OnScaleFactorChanged = 5,
		OnSourceRectangleChanged = 6,
		OnFrameShadowColorChanged = 7,
		OnFrameColorChanged = 8,
		/// <summary>
		/// RedirectImagePaint (9) and RedirectPaint (48) are separate IDs. They map to the
		/// argument-less and argument-carrying delegates respectively.
		/// </summary>
		OnRedirectImagePaint = 9,
		OnPreImagePaint = 10,
		OnPostImagePaint = 11,
		OnTransformChanged = 12,
		OnScrollViewer = 13,
		OnScrollPositionChanged = 14,
		OnBorderStyleChanged = 15,
		OnDoubleBufferChanged = 16,
		OnFramesIsPartOfImageChanged = 17,
		OnFrameSizeChanged = 18,
		OnFrameShadowSizeChanged = 19,
		OnAutoDisposeImagesChanged = 20,
		OnFloaterImageChanged = 21,
		OnFloaterVisibleChanged = 22,
		OnFloaterPositionChanged = 23,
		OnInteractiveRegionTypeChanged = 24,
		OnInteractiveModeChanged = 25,
		OnInteractiveModeEnded = 26,
		OnInteractivePage = 27,
		OnInteractivePan = 28,
		OnInteractiveScale = 29,
		OnInteractiveMagnifyGlass = 30,
		OnInteractiveRegionRectangle = 31,
		OnInteractiveRegionEllipse = 32,
		OnInteractiveRegionFreehand = 33,
		OnInteractiveFloater = 34,
		OnInteractiveRegionCombineModeChanged = 35,
		OnMagnifyGlassChanged = 36,
		OnAutoScrollChanged = 37,
		OnInteractiveCenterAt = 38,
		OnInteractiveZoomTo = 39,
		OnEnableScrollingInterfaceChanged = 40,
		OnHorizontalAlignModeChanged = 41,
		OnVerticalAlignModeChanged = 42,
		OnAnimateRegionChanged = 43,
		OnAnimateFloaterChanged = 44,
		OnEnableTimerChanged = 45,
		OnWriteBindingData = 46,
		OnReadBindingData = 47,
		/// <summary>
		/// When adding an ID, continue from 49. Reusing a lower number would collide with an
		/// existing event.
		/// </summary>
		OnRedirectPaint = 48,
	}
}
