/*
 * Declares the COM contracts for a raster imaging toolkit as dispatch-only interfaces. They cover
 * a clipboard, an image list with its items and item collection, a pan viewer, a printer and an
 * image viewer, plus three interfaces of On callbacks for the list, the pan viewer and the
 * printer. Every interface carries a fixed Guid and every member a DispId, so late-bound clients
 * reach members through IDispatch, either by name or by a dispatch number they have cached. The
 * list, pan viewer, printer and viewer each expose EnableEvent and DisableEvent, which take that
 * control's own event ID enum. The types also link to one another: an item reports its list, a
 * collection gets its list through Ctor, and the pan viewer holds a viewer.
 */
namespace SytaRio
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using RalteRex;
	using PelbeTix;
	using FendeNo;
	using Cursor = RalteRex.Cursor;
	using SortOrder = RalteRex.SortOrder;

	/// <summary>
	/// The Guid is the identity COM clients use for this interface, and changing it breaks every
	/// client built against it. InterfaceIsIDispatch exposes no custom vtable, so each call goes
	/// through IDispatch::Invoke with the DispIds below.
	/// </summary>
	[ComVisible(true)]
	[Guid("016502EC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterClipboard
	{
		/// <summary>
		/// IsReady is read-only and is the only member of this interface that reports state, so a
		/// client can query it before calling Paste.
		/// </summary>
		[DispId(1)]
		bool IsReady {get;}
		[DispId(2)]
		RasterImage Paste(int owner);
		[DispId(3)]
		void Copy(int owner, RasterImage image, RasterClipboardCopyFlags flags);
	}

	/// <summary>
	/// Member DispIds run from 2 to 52 with no gaps after 2. A dispatch number only has to be
	/// unique within one interface, so the same numbers reused by the other interfaces here do not
	/// collide.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016502F0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IRasterImageList
	{
		[DispId(2)]
		System.ComponentModel.ISite Site
		{
			get;
			set;
		}
		[DispId(3)]
		BorderStyle BorderStyle
		{
			get;
			set;
		}

		[DispId(4)]
		bool DoubleBuffer
		{
			get;
			set;
		}
		[DispId(5)]
		RasterPaintProperties PaintProperties
		{
			get;
			set;
		}


		/// <summary>
		/// Items and SelectedItems are get-only, so a client changes list contents through the
		/// returned collection's Add, Insert, Remove or SetAt, never by assigning a new collection.
		/// </summary>
		[DispId(6)]
		RasterImageListItemCollection Items
		{
			get;
		}

		[DispId(7)]
		RasterImageListItemCollection SelectedItems
		{
			get;
		}

		[DispId(8)]
		Size ItemSize
		{
			get;
			set;
		}

		[DispId(9)]
		Size ItemImageSize
		{
			get;
			set;
		}

		[DispId(10)]
		BorderStyle ItemImageBorderStyle
		{
			get;
			set;
		}

		[DispId(11)]
		BorderStyle ItemBorderStyle
		{
			get;
			set;
		}

		[DispId(12)]
		Size ItemSpacingSize
		{
			get;
			set;
		}

		[DispId(13)]
		RasterColor ItemForeColor
		{
			get;
			set;
		}

		[DispId(14)]
		RasterColor ItemSelectedForeColor
		{
			get;
			set;
		}

		[DispId(15)]
		RasterColor ItemBackColor
		{
			get;
			set;
		}

		[DispId(16)]
		RasterColor ItemSelectedBackColor
		{
			get;
			set;
		}

		[DispId(17)]
		RasterImage SelectUserImage
		{
			get;
			set;
		}

		[DispId(18)]
		RasterImageListSelectionMode SelectionMode
		{
			get;
			set;
		}

		[DispId(19)]
		bool EnableRubberBandSelection
		{
			get;
			set;
		}


		[DispId(20)]
		bool AutoDeselectItems
		{
			get;
			set;
		}

		[DispId(21)]
		RasterImageListViewStyle ViewStyle
		{
			get;
			set;
		}

		[DispId(22)]
		bool ShowItemText
		{
			get;
			set;
		}

		[DispId(23)]
		RasterImageListScrollStyle ScrollStyle
		{
			get;
			set;
		}

		[DispId(24)]
		bool AutoDisposeImages
		{
			get;
			set;
		}

		[DispId(25)]
		int FullVisibleRows
		{
			get;
		}

		[DispId(26)]
		int FullVisibleColumns
		{
			get;
		}

		[DispId(27)]
		int VisibleRows
		{
			get;
		}

		[DispId(28)]
		int VisibleColumns
		{
			get;
		}

		[DispId(29)]
		int TotalRows
		{
			get;
		}

		[DispId(30)]
		int TotalColumns
		{
			get;
		}

		[DispId(31)]
		int TopIndex
		{
			get;
			set;
		}

		[DispId(32)]
		bool EnableKeyboard
		{
			get;
			set;
		}

		/// <summary>
		/// Sorter is the non-generic System.Collections.IComparer, so a comparer supplied by a
		/// client receives each item typed as object and has to cast it.
		/// </summary>
		[DispId(33)]
		System.Collections.IComparer Sorter
		{
			get;
			set;
		}

		/// <summary>
		/// SortOrder is the RalteRex type through the alias, not System.Windows.Forms.SortOrder.
		/// </summary>
		[DispId(34)]
		SortOrder Sorting
		{
			get;
			set;
		}

		/// <summary>
		/// BeginUpdate and EndUpdate are two independent dispatch calls, and nothing in the
		/// interface pairs them, so a client that begins an update batch must issue the matching
		/// EndUpdate itself.
		/// </summary>
		[DispId(35)]
		void BeginUpdate();

		[DispId(36)]
		void EndUpdate();

		[DispId(37)]
		Rectangle GetFixedAspectRatioImageRectangle(int imageWidth
			, int imageHeight, Rectangle imageRect);
		[DispId(38)]
		Rectangle GetItemRectangle(RasterImageListItem item);

		[DispId(39)]
		RasterImageListItem HitTest(int x, int y);

		[DispId(40)]
		void SelectAll(bool select);

		[DispId(41)]
		void EnsureVisible(int index);

		[DispId(42)]
		void ScrollItems(int amount);

		[DispId(43)]
		void Sort();

		/// <summary>
		/// Events are switched one at a time through RasterImageListEventsIDs values, and
		/// DisableEvent takes the same enum to turn one back off.
		/// </summary>
		[DispId(44)]
		void EnableEvent(RasterImageListEventsIDs EventNameStringId);

		[DispId(45)]
		void DisableEvent(RasterImageListEventsIDs EventNameStringId);
		/// <summary>
		/// These members continue the DispId sequence after the event switches. Keeping existing
		/// numbers unchanged and giving any new member the next free number leaves late-bound
		/// clients that cached numbers working.
		/// </summary>
		[DispId(46)]
		bool UseDpi
		{
			get;
			set;
		}
		[DispId(47)]
		Size ClientSize
		{
			get;
			set;
		}
		[DispId(48)]
		Point Location
		{
			get;
			set;
		}
		/// <summary>
		/// SuspendLayout and ResumeLayout are separate calls over dispatch, so the client is
		/// responsible for balancing each suspend with a resume.
		/// </summary>
		[DispId(49)]
		void SuspendLayout();
		[DispId(50)]
		void ResumeLayout();
		/// <summary>
		/// Cursor here is RalteRex.Cursor, through the alias at the top of the file. Without the
		/// alias the name would clash with the Windows Forms Cursor, since System.Windows.Forms is
		/// also imported.
		/// </summary>
		[DispId(51)]
		Cursor Cursor
		{
			get;
			set;
		}
		[DispId(52)]
		RasterColor BackColor
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Every callback here takes no arguments except OnPaintBackground and OnDrawItem. Those two
	/// pass an int hdc, together with the clip rectangle or the item to draw.
	/// </summary>
	[ComVisible(true)]
	[Guid("016502EF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImageListEvents
	{
		[DispId(1)]
		void OnBorderStyleChanged();

		[DispId(2)]
		void OnDoubleBufferChanged();

		[DispId(3)]
		void OnPaintPropertiesChanged();

		[DispId(4)]
		void OnPaintBackground(Rectangle clipRectangle, int hdc);

		[DispId(5)]
		void OnDrawItem(int hdc, RasterImageListItem item);

		[DispId(6)]
		void OnSelectedIndexChanged();

		[DispId(7)]
		void OnItemSizeChanged();

		[DispId(8)]
		void OnItemImageSizeChanged();

		[DispId(9)]
		void OnItemImageBorderStyleChanged();

		[DispId(10)]
		void OnItemBorderStyleChanged();

		[DispId(11)]
		void OnItemSpacingSizeChanged();

		[DispId(12)]
		void OnItemForeColorChanged();

		[DispId(13)]
		void OnItemSelectedForeColorChanged();

		[DispId(14)]
		void OnItemBackColorChanged();

		[DispId(15)]
		void OnItemSelectedBackColorChanged();

		[DispId(16)]
		void OnSelectUserImageChanged();

		[DispId(17)]
		void OnSelectionModeChanged();

		[DispId(18)]
		void OnEnableRubberBandSelectionChanged();


		[DispId(19)]
		void OnAutoDeselectItemsChanged();

		[DispId(20)]
		void OnViewStyleChanged();

		[DispId(21)]
		void OnShowItemTextChanged();

		[DispId(22)]
		void OnScrollStyleChanged();

		[DispId(23)]
		void OnAutoDisposeImagesChanged();
		
		[DispId(24)]
		void OnScroll();

		[DispId(25)]
		void OnEnableKeyboardChanged();

		[DispId(26)]
		void OnSorterChanged();

		[DispId(27)]
		void OnSortingChanged();
	}

	/// <summary>
	/// Ctor stands in for a constructor with arguments, since COM activation creates the object
	/// without any. A client first creates the item and then calls Ctor with the image, page and
	/// text.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016502F1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IRasterImageListItem
	{
		[DispId(2)]
		void Ctor(RasterImage image, int page, string text);
		
		[DispId(3)]
		RasterImage Image
		{
			get;
			set;
		}

		[DispId(4)]
		int Page
		{
			get;
			set;
		}

		[DispId(5)]
		string Text
		{
			get;
			set;
		}

		[DispId(6)]
		string FileName
		{
			get;
			set;
		}

		[DispId(7)]
		bool Selected
		{
			get;
			set;
		}

		[DispId(8)]
		object Tag
		{
			get;
			set;
		}

		/// <summary>
		/// ImageList is read-only, so an item cannot be moved to another list through this
		/// interface.
		/// </summary>
		[DispId(9)]
		RasterImageList ImageList
		{
			get;
		}


		[DispId(10)]
		void Invalidate();
	}

	[ComVisible(true)]
	[Guid("016502F2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImageListItemCollection
	{
		/// <summary>
		/// The collection follows the same creation pattern as the item: it is created without
		/// arguments and receives its list through Ctor.
		/// </summary>
		[DispId(1)]
		void Ctor(RasterImageList imageList);

		[DispId(2)]
		void Add(RasterImageListItem item);

		[DispId(3)]
		bool Remove(RasterImageListItem item);

		[DispId(4)]
		void RemoveAt(int index);

		[DispId(5)]
		void Insert(int index, RasterImageListItem item);

		[DispId(6)]
		int IndexOf(RasterImageListItem item);

		[DispId(7)]
		bool Contains(RasterImageListItem item);

		[DispId(8)]
		void Clear();

		/// <summary>
		/// Indexed access is split into the plain methods GetAt and SetAt because a dispatch
		/// interface has no indexer. Together with Count, they let a script walk the collection by
		/// index.
		/// </summary>
		[DispId(9)]
		RasterImageListItem GetAt(int index);

		[DispId(10)]
		void SetAt(int index, RasterImageListItem item);

		[DispId(11)]
		int Count
		{
			get;
		}
	}

	/// <summary>
	/// Viewer is read-write, so the same pan viewer can be pointed at a different
	/// RasterImageViewer.
	/// </summary>
	[ComVisible(true)]
	[Guid("016502F9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImagePanViewer
	{
		[DispId(2)]
		RasterImageViewer Viewer
		{
			get;
			set;
		}

		[DispId(3)]
		RasterColor RectangleColor
		{
			get;
			set;
		}

		[DispId(4)]
		RasterColor ImageColor
		{
			get;
			set;
		}

		[DispId(5)]
		bool ClipCursor
		{
			get;
			set;
		}

		[DispId(6)]
		void EnableEvent(RasterImagePanViewerEventsIDs EventNameStringId);

		[DispId(7)]
		void DisableEvent(RasterImagePanViewerEventsIDs EventNameStringId);
		[DispId(8)]
		Size ClientSize
		{
			get;
			set;
		}
		[DispId(9)]
		Point Location
		{
			get;
			set;
		}
		[DispId(10)]
		void SuspendLayout();
		[DispId(11)]
		void ResumeLayout();
		[DispId(12)]
		Cursor Cursor
		{
			get;
			set;
		}
		[DispId(13)]
		RasterColor BackColor
		{
			get;
			set;
		}
	}

	[ComVisible(true)]
	[Guid("016502F8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImagePanViewerEvents
	{
		[DispId(1)]
		void OnViewerChanged();

		[DispId(2)]
		void OnRectangleColorChanged();

		[DispId(3)]
		void OnImageColorChanged();

		[DispId(4)]
		void OnClipCursorChanged();

		/// <summary>
		/// cancel is passed by reference, so a value the handler assigns reaches the caller after
		/// the callback returns. status and the RectangleF only carry data in.
		/// </summary>
		[DispId(5)]
		void OnPan(RasterImagePanViewerStatus status, RectangleF rectangle, ref bool cancel);
	}

	/// <summary>
	/// Layout of the printed image is controlled by SizeMode, the two align modes and the
	/// rectangles. PrintImage takes the printer name, the image and the page to print as plain
	/// arguments.
	/// </summary>
	[ComVisible(true)]
	[Guid("016502FC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImagePrinter
	{
		[DispId(1)]
		RasterPaintSizeMode SizeMode
		{
			get;
			set;
		}

		[DispId(2)]
		RasterPaintAlignMode HorizontalAlignMode
		{
			get;
			set;
		}

		[DispId(3)]
		RasterPaintAlignMode VerticalAlignMode
		{
			get;
			set;
		}

		[DispId(4)]
		Rectangle ImageRectangle
		{
			get;
			set;
		}

		[DispId(5)]
		RectangleF PageRectangle
		{
			get;
			set;
		}

		[DispId(6)]
		RasterPaintProperties PaintProperties
		{
			get;
			set;
		}


		[DispId(7)]
		void PrintImage(string printerName, RasterImage image, int page);

		[DispId(8)]
		void EnableEvent(RasterImagePrinterEventsIDs EventNameStringId);

		[DispId(9)]
		void DisableEvent(RasterImagePrinterEventsIDs EventNameStringId);

		/// <summary>
		/// Cancel is a read-write property rather than a return value, so a client sets it with a
		/// dispatch property put.
		/// </summary>
		[DispId(10)]
		bool Cancel
		{
			get;
			set;
		}
		[DispId(11)]
		bool UseDpi
		{
			get;
			set;
		}
	}

	[ComVisible(true)]
	[Guid("016502FB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImagePrinterEvents
	{
		[DispId(1)]
		void OnSizeModeChanged();

		[DispId(2)]
		void OnHorizontalAlignModeChanged();

		[DispId(3)]
		void OnVerticalAlignModeChanged();

		[DispId(4)]
		void OnImageRectangleChanged();

		[DispId(5)]
		void OnPageRectangleChanged();

		[DispId(6)]
		void OnPaintPropertiesChanged();

		[DispId(7)]
		void OnPrintImage();
	}

	/// <summary>
	/// The viewer interface has the widest surface here, covering display, scrolling, frames, the
	/// floater, interactive modes and data binding. Its indexed data, Points, DraggedFiles and
	/// BindingData, is reached through index-property objects, each paired with a count.
	/// </summary>
	[ComVisible(true)]
	[Guid("016502FE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterImageViewer
	{
		[DispId(2)]
		RasterPaintSizeMode SizeMode
		{
			get;
			set;
		}

		[DispId(3)]
		bool AutoResetScrollPosition
		{
			get;
			set;
		}

		[DispId(4)]
		bool AutoResetScaleFactor
		{
			get;
			set;
		}

		[DispId(5)]
		RasterPaintProperties PaintProperties
		{
			get;
			set;
		}

		[DispId(6)]
		RasterImage Image
		{
			get;
			set;
		}

		[DispId(7)]
		double ScaleFactor
		{
			get;
			set;
		}

		[DispId(8)]
		Rectangle SourceRectangle
		{
			get;
			set;
		}

		/// <summary>
		/// CurrentXScaleFactor and CurrentYScaleFactor are read-only and given separately for each
		/// axis. ScaleFactor, by contrast, is a single settable value.
		/// </summary>
		[DispId(9)]
		double CurrentXScaleFactor
		{
			get;
		}

		[DispId(10)]
		double CurrentYScaleFactor
		{
			get;
		}

		[DispId(11)]
		SizeF ImageSize
		{
			get;
		}

		[DispId(12)]
		float ImageDpiX
		{
			get;
		}

		[DispId(13)]
		float ImageDpiY
		{
			get;
		}

		[DispId(14)]
		bool IsImageAvailable
		{
			get;
		}

		[DispId(15)]
		RasterColor FrameShadowColor
		{
			get;
			set;
		}

		[DispId(16)]
		RasterColor FrameColor
		{
			get;
			set;
		}


		[DispId(17)]
		Matrix Transform
		{
			get;
		}

		[DispId(18)]
		bool VScroll
		{
			get;
		}

		[DispId(19)]
		bool HScroll
		{
			get;
		}

		[DispId(20)]
		Point ScrollPosition
		{
			get;
			set;
		}

		[DispId(21)]
		Size AutoScrollSmallChange
		{
			get;
		}

		[DispId(22)]
		Size AutoScrollLargeChange
		{
			get;
		}

		[DispId(23)]
		Size AutoScrollMinSize
		{
			get;
		}

		[DispId(24)]
		int SmallScrollChangeRatio
		{
			get;
			set;
		}

		[DispId(25)]
		BorderStyle BorderStyle
		{
			get;
			set;
		}

		[DispId(26)]
		bool DoubleBuffer
		{
			get;
			set;
		}

		[DispId(27)]
		ViewerBorderPadding BorderPadding
		{
			get;
		}

		[DispId(28)]
		bool FramesIsPartOfImage
		{
			get;
			set;
		}

		[DispId(29)]
		SizeF FrameSize
		{
			get;
			set;
		}

		[DispId(30)]
		SizeF FrameShadowSize
		{
			get;
			set;
		}

		[DispId(31)]
		bool AutoDisposeImages
		{
			get;
			set;
		}

		[DispId(32)]
		RasterImage FloaterImage
		{
			get;
			set;
		}

		[DispId(33)]
		bool FloaterVisible
		{
			get;
			set;
		}

		[DispId(34)]
		RectangleF LogicalViewRectangle
		{
			get;
		}

		[DispId(35)]
		Rectangle PhysicalViewRectangle
		{
			get;
		}

		[DispId(36)]
		Point FloaterPosition
		{
			get;
			set;
		}

		[DispId(37)]
		bool IsInteractiveModeBusy
		{
			get;
		}

		[DispId(38)]
		RasterViewerInteractiveRegionType InteractiveRegionType
		{
			get;
			set;
		}

		[DispId(39)]
		RasterViewerInteractiveMode InteractiveMode
		{
			get;
			set;
		}

		[DispId(40)]
		RasterRegionCombineMode InteractiveRegionCombineMode
		{
			get;
			set;
		}

		[DispId(41)]
		RasterMagnifyGlass MagnifyGlass
		{
			get;
			set;
		}

		[DispId(42)]
		bool AutoScroll
		{
			get;
			set;
		}

		[DispId(43)]
		bool EnableScrollingInterface
		{
			get;
			set;
		}

		[DispId(44)]
		RasterPaintAlignMode HorizontalAlignMode
		{
			get;
			set;
		}

		[DispId(45)]
		RasterPaintAlignMode VerticalAlignMode
		{
			get;
			set;
		}

		[DispId(46)]
		bool AnimateRegion
		{
			get;
			set;
		}

		[DispId(47)]
		bool AnimateFloater
		{
			get;
			set;
		}

		[DispId(48)]
		bool EnableTimer
		{
			get;
			set;
		}

		[DispId(49)]
		RasterCodecs BindingRasterCodecs
		{
			get;
			set;
		}

		[DispId(50)]
		int BindingLoadBitsPerPixel
		{
			get;
			set;
		}

		[DispId(51)]
		int BindingSaveBitsPerPixel
		{
			get;
			set;
		}

		[DispId(52)]
		RasterImageFormat BindingSaveImageFormat
		{
			get;
			set;
		}

		/// <summary>
		/// Binding bytes are reached through the indexer-style object that BindingData returns.
		/// Their length is held in BindingDataCount, which is the only count property on this
		/// interface that can also be set.
		/// </summary>
		[DispId(53)]
		IByteIndexProperty BindingData
		{
			get;
		}
		[DispId(54)]
		void CombineFloater(bool autoColorResolution, CombineFastCommandFlags combineFlags);

		[DispId(55)]
		void RegionToFloater();

		[DispId(56)]
		void BeginUpdate();

		[DispId(57)]
		void EndUpdate();

		/// <summary>
		/// RedirectPaint takes its target hdc as an int, the same type that GetDC returns. The
		/// source, destination and clip rectangles and the Matrix are all passed by value in a
		/// single call.
		/// </summary>
		[DispId(58)]
		void RedirectPaint(int hdc, Rectangle src, Rectangle dest, Rectangle destClip,
			Matrix transform);

		[DispId(59)]
		void ZoomToRectangle(Rectangle rc);

		[DispId(60)]
		void CenterAtPoint(Point pt);

		[DispId(61)]
		void EnableEvent(RasterImageViewerEventsIDs EventNameStringId);

		[DispId(62)]
		void DisableEvent(RasterImageViewerEventsIDs EventNameStringId);

		/// <summary>
		/// Points exposes its items through an IPointsIndexProperty object, with the number of
		/// items read from PointsCount, because a dispatch client cannot index an array property
		/// directly.
		/// </summary>
		[DispId(63)]
		IPointsIndexProperty Points
		{
			get;
		}

		[DispId(64)]
		int PointsCount
		{
			get;
		}
		[DispId(65)]
		int BindingDataCount
		{
			get;
			set;
		}
		[DispId(66)]
		void Invalidate();
		[DispId(67)]
		void InvalidateRect(Rectangle rc);
		[DispId(68)]
		int GetDC();
		/// <summary>
		/// ToControl hands back a System.Windows.Forms.Control, which is one reason that namespace
		/// is imported here.
		/// </summary>
		[DispId(69)]
		Control ToControl();
		[DispId(70)]
		bool UseDpi
		{
			get;
			set;
		}
		/// <summary>
		/// DraggedFiles follows the same index-property pattern, with its length read from the
		/// get-only DraggedFilesCount.
		/// </summary>
		[DispId(71)]
		IStringIndexProperty DraggedFiles
		{
			get;
		}
		[DispId(72)]
		int DraggedFilesCount
		{
			get;
		}
		[DispId(73)]
		Size ClientSize
		{
			get;
			set;
		}
		[DispId(74)]
		Point Location
		{
			get;
			set;
		}
		[DispId(75)]
		void SuspendLayout();
		[DispId(76)]
		void ResumeLayout();
		/// <summary>
		/// Cursor resolves to RalteRex.Cursor through the file's alias.
		/// </summary>
		[DispId(77)]
		Cursor Cursor
		{
			get;
			set;
		}
		[DispId(78)]
		RasterColor BackColor
		{
			get;
			set;
		}
	}
}
