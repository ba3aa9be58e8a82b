using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using PelbeTix;

namespace SytaRio
{
	/// <summary>
	/// IRasterThumbnailBrowser for RasterThumbnailBrowser
	/// </summary>
	[Guid("016502F5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterThumbnailBrowser
	{		
		/// <summary> Codecs for RasterThumbnailBrowser </summary>
		[DispId(1)]
		PelbeTix.RasterCodecs Codecs {get; set;}

		/// <summary> ErrorThumbnail for RasterThumbnailBrowser </summary>
		[DispId(2)]
		RalteRex.RasterImage ErrorThumbnail {get; set;}

		/// <summary> LoadingThumbnail for RasterThumbnailBrowser </summary>
		[DispId(3)]
		RalteRex.RasterImage LoadingThumbnail {get; set;}

		/// <summary> ThumbnailSizeFlags for RasterThumbnailBrowser </summary>
		[DispId(4)]
		RalteRex.RasterSizeFlags ThumbnailSizeFlags {get; set;}

		/// <summary> IsLoadingThumbnails for RasterThumbnailBrowser </summary>
		[DispId(5)]
		bool IsLoadingThumbnails {get;}

		/// <summary> CancelLoadingThumbnails for RasterThumbnailBrowser </summary>
		[DispId(6)]
		void CancelLoadingThumbnails();

		/// <summary> LoadThumbnails for RasterThumbnailBrowser </summary>
		[DispId(7)]
		void LoadThumbnails( String path, String searchPattern, RasterThumbnailBrowserLoadFlags flags);

		/// Control Interface
		
		/// <summary> Site for RasterThumbnailBrowser </summary>
		[DispId(8)]
		ISite Site {get;set;}
			  
		/// <summary> BorderStyle for RasterThumbnailBrowser </summary>
		[DispId(9)]
		System.Windows.Forms.BorderStyle BorderStyle {get; set;}

		/// <summary> DoubleBuffer for RasterThumbnailBrowser </summary>
		[DispId(10)]
		bool DoubleBuffer {get; set;}

		/// <summary> PaintProperties for RasterThumbnailBrowser </summary>
		[DispId(11)]
		RalteRex.RasterPaintProperties PaintProperties {get; set;}

		/// <summary> Items for RasterThumbnailBrowser </summary>
		[DispId(12)]
		RasterImageListItemCollection Items {get; }

		/// <summary> SelectedItems for RasterThumbnailBrowser </summary>
		[DispId(13)]
		RasterImageListItemCollection SelectedItems {get;}

		/// <summary> ItemSize for RasterThumbnailBrowser </summary>
		[DispId(14)]
		RalteRex.Size ItemSize {get; set;}

		/// <summary> ItemImageSize for RasterThumbnailBrowser </summary>
		[DispId(15)]
		RalteRex.Size ItemImageSize {get; set;}

		/// <summary> ItemImageBorderStyle for RasterThumbnailBrowser </summary>
		[DispId(16)]
		BorderStyle ItemImageBorderStyle {get; set;}

		/// <summary> ItemBorderStyle for RasterThumbnailBrowser </summary>
		[DispId(17)]
		BorderStyle ItemBorderStyle {get; set;}

		/// <summary> ItemSpacingSize for RasterThumbnailBrowser </summary>
		[DispId(18)]
		RalteRex.Size ItemSpacingSize {get; set;}

		/// <summary> ItemForeColor for RasterThumbnailBrowser </summary>
		[DispId(19)]
		RalteRex.RasterColor ItemForeColor {get; set;}

		/// <summary> ItemSelectedForeColor for RasterThumbnailBrowser </summary>
		[DispId(20)]
		RalteRex.RasterColor ItemSelectedForeColor {get; set;}

		/// <summary> ItemBackColor for RasterThumbnailBrowser </summary>
		[DispId(21)]
		RalteRex.RasterColor ItemBackColor {get; set;}

		/// <summary> ItemSelectedBackColor for RasterThumbnailBrowser </summary>
		[DispId(22)]
		RalteRex.RasterColor ItemSelectedBackColor {get; set;}

		/// <summary> SelectUserImage for RasterThumbnailBrowser </summary>
		[DispId(23)]
		RalteRex.RasterImage SelectUserImage {get; set;}

		/// <summary> SelectionMode for RasterThumbnailBrowser </summary>
		[DispId(24)]
		RasterImageListSelectionMode SelectionMode {get; set;}

		/// <summary> EnableRubberBandSelection for RasterThumbnailBrowser </summary>
		[DispId(25)]
		bool EnableRubberBandSelection {get; set;}

		/// <summary> AutoDeselectItems for RasterThumbnailBrowser </summary>
		[DispId(26)]
		bool AutoDeselectItems {get; set;}

		/// <summary> ViewStyle for RasterThumbnailBrowser </summary>
		[DispId(27)]
		RasterImageListViewStyle ViewStyle {get; set;}

		/// <summary> ShowItemText for RasterThumbnailBrowser </summary>
		[DispId(28)]
		bool ShowItemText {get; set;}

		/// <summary> ScrollStyle for RasterThumbnailBrowser </summary>
		[DispId(29)]
		RasterImageListScrollStyle ScrollStyle {get; set;}

		/// <summary> AutoDisposeImages for RasterThumbnailBrowser </summary>
		[DispId(30)]
		bool AutoDisposeImages {get; set;}

		/// <summary> FullVisibleRows for RasterThumbnailBrowser </summary>
		[DispId(31)]
		int FullVisibleRows {get; }

		/// <summary> FullVisibleColumns for RasterThumbnailBrowser </summary>
		[DispId(32)]
		int FullVisibleColumns {get; }

		/// <summary> VisibleRows for RasterThumbnailBrowser </summary>
		[DispId(33)]
		int VisibleRows {get; }

		/// <summary> VisibleColumns for RasterThumbnailBrowser </summary>
		[DispId(34)]
		int VisibleColumns {get; }

		/// <summary> TotalRows for RasterThumbnailBrowser </summary>
		[DispId(35)]
		int TotalRows {get; }

		/// <summary> TotalColumns for RasterThumbnailBrowser </summary>
		[DispId(36)]
		int TotalColumns {get; }

		/// <summary> TopIndex for RasterThumbnailBrowser </summary>
		[DispId(37)]
		int TopIndex {get; set;}

		/// <summary> EnableKeyboard for RasterThumbnailBrowser </summary>
		[DispId(38)]
		bool EnableKeyboard {get; set;}

		/// <summary> Sorter for RasterThumbnailBrowser </summary>
		[DispId(39)]
		System.Collections.IComparer Sorter {get; set;}

		/// <summary> Sorting for RasterThumbnailBrowser </summary>
		[DispId(40)]
		RalteRex.SortOrder Sorting {get; set;}


		///
		/// Functions
		///

		/// <summary> BeginUpdate for RasterThumbnailBrowser </summary>
		[DispId(41)]
		void BeginUpdate();

		/// <summary> EndUpdate for RasterThumbnailBrowser </summary>
		[DispId(42)]
		void EndUpdate();

		/// <summary> GetFixedAspectRatioImageRectangle for RasterThumbnailBrowser </summary>
		[DispId(43)]
		RalteRex.Rectangle GetFixedAspectRatioImageRectangle(int imageWidth, int imageHeight, RalteRex.Rectangle imageRect);

		/// <summary> GetItemRectangle for RasterThumbnailBrowser </summary>
		[DispId(44)]
		RalteRex.Rectangle GetItemRectangle(RasterImageListItem item);

		/// <summary> HitTest for RasterThumbnailBrowser </summary>
		[DispId(45)]
		RasterImageListItem HitTest(int x, int y);

		/// <summary> SelectAll for RasterThumbnailBrowser </summary>
		[DispId(46)]
		void SelectAll(bool select);

		/// <summary> EnsureVisible for RasterThumbnailBrowser </summary>
		[DispId(47)]
		void EnsureVisible(int index);

		/// <summary> ScrollItems for RasterThumbnailBrowser </summary>
		[DispId(48)]
		void ScrollItems(int amount);

		/// <summary> Sort for RasterThumbnailBrowser </summary>
		[DispId(49)]
		void Sort();

		/// <summary> EnableEvent for RasterThumbnailBrowser </summary>
		[DispId(50)]
		void EnableEvent(RasterThumbnailBrowserEventsIDs EventNameStringId);

		/// <summary> DisableEvent for RasterThumbnailBrowser </summary>
		[DispId(52)]
		void DisableEvent(RasterThumbnailBrowserEventsIDs EventNameStringId);

		/// <summary>
		/// DispIds 53 to 60 continue this interface's numbering. Late-bound COM clients call
		/// members by these numbers, so none may be renumbered or reused once clients depend on
		/// them, and a new member needs a number not yet taken here. ItemFont is typed as
		/// RalteRex.Font, like the other RalteRex geometry and color types, not as
		/// System.Drawing.Font.
		/// </summary>
		[DispId(53)]
		RalteRex.Font ItemFont { get; set; }

		/// <summary>
		/// UseDpi is a plain flag in this contract; what it changes in layout is up to the
		/// implementing control.
		/// </summary>
		[DispId(54)]
		bool UseDpi { get; set; }

		/// <summary>
		/// ClientSize and Location use RalteRex.Size and RalteRex.Point, so a scripting host
		/// sets them with the interop value types rather than Windows Forms structures.
		/// </summary>
		[DispId(55)]
		RalteRex.Size ClientSize { get; set; }

		[DispId(56)]
		RalteRex.Point Location { get; set; }

		/// <summary>
		/// SuspendLayout and ResumeLayout form a pair, as in Windows Forms. A client that suspends
		/// should call ResumeLayout afterward, including on its error paths.
		/// </summary>
		[DispId(57)]
		void SuspendLayout();

		/// <summary>
		/// ResumeLayout takes no argument here, so callers cannot choose whether a pending layout
		/// runs at once.
		/// </summary>
		[DispId(58)]
		void ResumeLayout();

		/// <summary>
		/// Cursor uses RalteRex.Cursor, not the Windows Forms cursor type, even though members
		/// such as BorderStyle expose Windows Forms enums.
		/// </summary>
		[DispId(59)]
		RalteRex.Cursor Cursor { get; set; }

		/// <summary>
		/// BackColor is a RasterColor like the item colors above, so clients use one color type
		/// throughout.
		/// </summary>
		[DispId(60)]
		RalteRex.RasterColor BackColor { get; set; }	
	}	
}
