/*
 * Numbers the image list's events from zero in declaration order. The names and order match
 * DispIds 8 to 34 of IRasterThumbnailBrowserEvents, so each value is that DispId minus eight.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	[Guid("016521C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum RasterImageListEventsIDs
		{
			/// <summary>
			/// Later members take implicit values, so inserting or reordering one shifts every ID
			/// after it; OnSortingChanged comes out as 26.
			/// </summary>
			OnBorderStyleChanged = 0,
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
			OnSortingChanged
		};
}
