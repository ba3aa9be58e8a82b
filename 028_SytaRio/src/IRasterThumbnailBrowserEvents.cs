using System;
using System.Runtime.InteropServices;

namespace SytaRio
{
	/// <summary>
	/// IRasterThumbnailBrowserEvents for RasterThumbnailBrowser
	/// </summary>
	[Guid("016502F4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterThumbnailBrowserEvents
	{
			
		/// <summary> OnCodecsChanged for RasterThumbnailBrowser </summary>
		[DispId(1)]	
		void OnCodecsChanged();

		/// <summary> OnErrorThumbnailChanged for RasterThumbnailBrowser </summary>
		[DispId(2)]	
		void OnErrorThumbnailChanged();

		/// <summary> OnLoadingThumbnailChanged for RasterThumbnailBrowser </summary>
		[DispId(3)]	
		void OnLoadingThumbnailChanged();

		/// <summary> OnThumbnailSizeFlagsChanged for RasterThumbnailBrowser </summary>
		[DispId(4)]	
		void OnThumbnailSizeFlagsChanged();

		/// <summary> OnAddFile for RasterThumbnailBrowser </summary>
		[DispId(5)]	
		void OnAddFile(String fileName, ref bool add);

		/// <summary> OnLoadThumbnail for RasterThumbnailBrowser </summary>
		[DispId(6)]	
		void OnLoadThumbnail(String fileName, int index, int total, ref RalteRex.RasterImage image, ref bool cancel);

		/// <summary> OnFinishedLoadingThumbnails for RasterThumbnailBrowser </summary>
		[DispId(7)]	
		void OnFinishedLoadingThumbnails();

		///
		/// Control events
		/// 
		/// <summary> OnBorderStyleChanged for RasterThumbnailBrowser </summary>
		[DispId(8)] void OnBorderStyleChanged();
		/// <summary> OnDoubleBufferChanged for RasterThumbnailBrowser </summary>
		[DispId(9)] void OnDoubleBufferChanged();
		/// <summary> OnPaintPropertiesChanged for RasterThumbnailBrowser </summary>
		[DispId(10)] void OnPaintPropertiesChanged();
		/// <summary> OnPaintBackground for RasterThumbnailBrowser </summary>
		[DispId(11)] void OnPaintBackground(RalteRex.Rectangle clipRectangle, int hdc);
		/// <summary> OnDrawItem for RasterThumbnailBrowser </summary>
		[DispId(12)] void OnDrawItem(int hdc, RasterImageListItem item);
		/// <summary> OnSelectedIndexChanged for RasterThumbnailBrowser </summary>
		[DispId(13)] void OnSelectedIndexChanged();
		/// <summary> OnItemSizeChanged for RasterThumbnailBrowser </summary>
		[DispId(14)] void OnItemSizeChanged();
		/// <summary> OnItemImageSizeChanged for RasterThumbnailBrowser </summary>
		[DispId(15)] void OnItemImageSizeChanged();
		/// <summary> OnItemImageBorderStyleChanged for RasterThumbnailBrowser </summary>
		[DispId(16)] void OnItemImageBorderStyleChanged();
		/// <summary> OnItemBorderStyleChanged for RasterThumbnailBrowser </summary>
		[DispId(17)] void OnItemBorderStyleChanged();
		/// <summary> OnItemSpacingSizeChanged for RasterThumbnailBrowser </summary>
		[DispId(18)] void OnItemSpacingSizeChanged();
		/// <summary> OnItemForeColorChanged for RasterThumbnailBrowser </summary>
		[DispId(19)] void OnItemForeColorChanged();
		/// <summary> OnItemSelectedForeColorChanged for RasterThumbnailBrowser </summary>
		[DispId(20)] void OnItemSelectedForeColorChanged();
		/// <summary> OnItemBackColorChanged for RasterThumbnailBrowser </summary>
		[DispId(21)] void OnItemBackColorChanged();
		/// <summary> OnItemSelectedBackColorChanged for RasterThumbnailBrowser </summary>
		[DispId(22)] void OnItemSelectedBackColorChanged();
		/// <summary> OnSelectUserImageChanged for RasterThumbnailBrowser </summary>
		[DispId(23)] void OnSelectUserImageChanged();
		/// <summary> OnSelectionModeChanged for RasterThumbnailBrowser </summary>
		[DispId(24)] void OnSelectionModeChanged();
		/// <summary> OnEnableRubberBandSelectionChanged for RasterThumbnailBrowser </summary>
		[DispId(25)] void OnEnableRubberBandSelectionChanged();
		/// <summary> OnAutoDeselectItemsChanged for RasterThumbnailBrowser </summary>
		[DispId(26)] void OnAutoDeselectItemsChanged();
		/// <summary> OnViewStyleChanged for RasterThumbnailBrowser </summary>
		[DispId(27)] void OnViewStyleChanged();
		/// <summary> OnShowItemTextChanged for RasterThumbnailBrowser </summary>
		[DispId(28)] void OnShowItemTextChanged();
		/// <summary> OnScrollStyleChanged for RasterThumbnailBrowser </summary>
		[DispId(29)] void OnScrollStyleChanged();
		/// <summary> OnAutoDisposeImagesChanged for RasterThumbnailBrowser </summary>
		[DispId(30)] void OnAutoDisposeImagesChanged();
		/// <summary> OnScroll for RasterThumbnailBrowser </summary>
		[DispId(31)] void OnScroll();
		/// <summary> OnEnableKeyboardChanged for RasterThumbnailBrowser </summary>
		[DispId(32)] void OnEnableKeyboardChanged();
		/// <summary> OnSorterChanged for RasterThumbnailBrowser </summary>
		[DispId(33)] void OnSorterChanged();
		/// <summary> OnSortingChanged for RasterThumbnailBrowser </summary>
		[DispId(34)] void OnSortingChanged();
	}
}
