// Stands in for the imaging toolkit's image list controls (Leadtools.WinForms.RasterImageList, RasterThumbnailBrowser,
// RasterImageListItem and its collection). Real: a scrollable Control that lays its items out in a grid of ItemSize cells
// (horizontal or vertical), paints each item's image fitted into ItemImageSize with its text, selection colours and borders,
// selects by mouse (single/multi), hit-tests, sorts by Sorter, scrolls; the thumbnail browser loads every file of a folder
// matching a pattern through RasterCodecs into a thumbnail item (raising AddFile/LoadThumbnail), synchronously.
// Left as they are (no effect): rubber-band selection, keyboard navigation, double buffering flag (stored only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Leadtools.Codecs;

namespace Leadtools.WinForms
{
	public class RasterImageListItem
	{
		public RasterImageListItem() { Page = 1; }
		public RasterImageListItem(RasterImage image, int page, string text) { Image = image; Page = page; Text = text; }
		public RasterImage Image { get; set; }
		public int Page { get; set; }
		public string Text { get; set; }
		public string FileName { get; set; }
		public object Tag { get; set; }
		public RasterImageList ImageList { get; internal set; }
		private bool _selected;
		public bool Selected
		{
			get { return _selected; }
			set { if (_selected == value) return; _selected = value; if (ImageList != null) ImageList.OnItemSelectionChanged(); }
		}
		public void Invalidate() { if (ImageList != null) ImageList.Invalidate(ImageList.GetItemRectangle(this)); }
	}

	public class RasterImageListItemCollection : Collection<RasterImageListItem>
	{
		private readonly RasterImageList _owner;
		private readonly bool _selection;
		public RasterImageListItemCollection(RasterImageList owner) { _owner = owner; }
		internal RasterImageListItemCollection(RasterImageList owner, IList<RasterImageListItem> selected) : base(selected) { _owner = owner; _selection = true; }
		protected override void InsertItem(int index, RasterImageListItem item)
		{
			base.InsertItem(index, item);
			if (_selection) return;
			item.ImageList = _owner;
			_owner.ItemsChanged();
		}
		protected override void RemoveItem(int index)
		{
			var item = this[index];
			base.RemoveItem(index);
			if (_selection) return;
			item.ImageList = null;
			if (_owner.AutoDisposeImages && item.Image != null) item.Image.Dispose();
			_owner.ItemsChanged();
		}
		protected override void ClearItems()
		{
			if (!_selection) foreach (var item in this) { item.ImageList = null; if (_owner.AutoDisposeImages && item.Image != null) item.Image.Dispose(); }
			base.ClearItems();
			if (!_selection) _owner.ItemsChanged();
		}
		protected override void SetItem(int index, RasterImageListItem item) { this[index].ImageList = null; base.SetItem(index, item); item.ImageList = _owner; _owner.ItemsChanged(); }
		internal void Move(List<RasterImageListItem> order) { Items.Clear(); foreach (var i in order) Items.Add(i); }
	}

	public class RasterImageListDrawItemEventArgs : EventArgs
	{
		public RasterImageListDrawItemEventArgs(Graphics graphics, RasterImageListItem item) { Graphics = graphics; Item = item; }
		public Graphics Graphics { get; private set; }
		public RasterImageListItem Item { get; private set; }
	}

	public class RasterImageList : ScrollableControl
	{
		private readonly RasterImageListItemCollection _items;
		private Size _itemSize = new Size(120, 120), _itemImageSize = new Size(96, 96), _itemSpacing = new Size(4, 4);
		private RasterImageListScrollStyle _scrollStyle = RasterImageListScrollStyle.Vertical;
		private RasterImageListSelectionMode _selectionMode = RasterImageListSelectionMode.Single;
		private RasterImageListViewStyle _viewStyle = RasterImageListViewStyle.Normal;
		private BorderStyle _borderStyle = BorderStyle.Fixed3D, _itemBorderStyle = BorderStyle.None, _itemImageBorderStyle = BorderStyle.FixedSingle;
		private RasterColor _itemBackColor = SystemColors.Window, _itemForeColor = SystemColors.WindowText,
			_itemSelectedBackColor = SystemColors.Highlight, _itemSelectedForeColor = SystemColors.HighlightText;
		private bool _showItemText = true, _doubleBuffer, _enableKeyboard = true, _rubberBand, _autoDeselect = true, _autoDispose = true;
		private RasterPaintProperties _paintProperties = RasterPaintProperties.Default;
		private RasterImage _selectUserImage;
		private IComparer _sorter;
		private SortOrder _sorting = SortOrder.None;
		private int _updating;

		public RasterImageList()
		{
			_items = new RasterImageListItemCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
		}

		public event EventHandler BorderStyleChanged, DoubleBufferChanged, PaintPropertiesChanged, SelectedIndexChanged, ItemSizeChanged, ItemImageSizeChanged,
			ItemImageBorderStyleChanged, ItemBorderStyleChanged, ItemSpacingSizeChanged, ItemForeColorChanged, ItemSelectedForeColorChanged, ItemBackColorChanged,
			ItemSelectedBackColorChanged, SelectUserImageChanged, SelectionModeChanged, EnableRubberBandSelectionChanged, AutoDeselectItemsChanged, ViewStyleChanged,
			ShowItemTextChanged, ScrollStyleChanged, AutoDisposeImagesChanged, Scroll, EnableKeyboardChanged, SorterChanged, SortingChanged;
		public event PaintEventHandler PaintBackground;
		public event EventHandler<RasterImageListDrawItemEventArgs> DrawItem;

		private void Set<T>(ref T field, T value, EventHandler changed) { field = value; Layout2(); if (changed != null) changed(this, EventArgs.Empty); }
		public RasterImageListItemCollection Items { get { return _items; } }
		public RasterImageListItemCollection SelectedItems { get { return new RasterImageListItemCollection(this, _items.Where(i => i.Selected).ToList()); } }
		public new BorderStyle BorderStyle { get { return _borderStyle; } set { Set(ref _borderStyle, value, BorderStyleChanged); } }
		public bool DoubleBuffer { get { return _doubleBuffer; } set { DoubleBuffered = value; Set(ref _doubleBuffer, value, DoubleBufferChanged); } }
		/// <summary>
		/// OnPaint never reads these properties; it always converts each image to a GDI+ bitmap and
		/// draws it with Graphics.DrawImage. The toolkit's list paints item images through its
		/// paint properties, so changing them has no visible effect here.
		/// </summary>
		public RasterPaintProperties PaintProperties { get { return _paintProperties; } set { Set(ref _paintProperties, value, PaintPropertiesChanged); } }
		public Size ItemSize { get { return _itemSize; } set { Set(ref _itemSize, value, ItemSizeChanged); } }
		public Size ItemImageSize { get { return _itemImageSize; } set { Set(ref _itemImageSize, value, ItemImageSizeChanged); } }
		public Size ItemSpacingSize { get { return _itemSpacing; } set { Set(ref _itemSpacing, value, ItemSpacingSizeChanged); } }
		public BorderStyle ItemBorderStyle { get { return _itemBorderStyle; } set { Set(ref _itemBorderStyle, value, ItemBorderStyleChanged); } }
		public BorderStyle ItemImageBorderStyle { get { return _itemImageBorderStyle; } set { Set(ref _itemImageBorderStyle, value, ItemImageBorderStyleChanged); } }
		public RasterColor ItemBackColor { get { return _itemBackColor; } set { Set(ref _itemBackColor, value, ItemBackColorChanged); } }
		public RasterColor ItemForeColor { get { return _itemForeColor; } set { Set(ref _itemForeColor, value, ItemForeColorChanged); } }
		public RasterColor ItemSelectedBackColor { get { return _itemSelectedBackColor; } set { Set(ref _itemSelectedBackColor, value, ItemSelectedBackColorChanged); } }
		public RasterColor ItemSelectedForeColor { get { return _itemSelectedForeColor; } set { Set(ref _itemSelectedForeColor, value, ItemSelectedForeColorChanged); } }
		public RasterImage SelectUserImage { get { return _selectUserImage; } set { Set(ref _selectUserImage, value, SelectUserImageChanged); } }
		public RasterImageListSelectionMode SelectionMode { get { return _selectionMode; } set { Set(ref _selectionMode, value, SelectionModeChanged); } }
		public bool EnableRubberBandSelection { get { return _rubberBand; } set { Set(ref _rubberBand, value, EnableRubberBandSelectionChanged); } }
		public bool AutoDeselectItems { get { return _autoDeselect; } set { Set(ref _autoDeselect, value, AutoDeselectItemsChanged); } }
		public RasterImageListViewStyle ViewStyle { get { return _viewStyle; } set { Set(ref _viewStyle, value, ViewStyleChanged); } }
		public bool ShowItemText { get { return _showItemText; } set { Set(ref _showItemText, value, ShowItemTextChanged); } }
		public RasterImageListScrollStyle ScrollStyle { get { return _scrollStyle; } set { Set(ref _scrollStyle, value, ScrollStyleChanged); } }
		public bool AutoDisposeImages { get { return _autoDispose; } set { Set(ref _autoDispose, value, AutoDisposeImagesChanged); } }
		public bool EnableKeyboard { get { return _enableKeyboard; } set { Set(ref _enableKeyboard, value, EnableKeyboardChanged); } }
		public IComparer Sorter { get { return _sorter; } set { Set(ref _sorter, value, SorterChanged); } }
		public SortOrder Sorting { get { return _sorting; } set { Set(ref _sorting, value, SortingChanged); if (value != SortOrder.None) Sort(); } }
		/// <summary>
		/// UseDpi is stored only and nothing in this stub reads it, so painting ignores the images'
		/// resolution; the toolkit's list uses the image DPI when painting items if this is set.
		/// </summary>
		public bool UseDpi { get; set; }

		private Size Cell { get { return _itemSize + _itemSpacing; } }
		private bool Vertical { get { return _scrollStyle == RasterImageListScrollStyle.Vertical; } }
		public int VisibleColumns { get { return Math.Max(1, (ClientSize.Width + Cell.Width - 1) / Cell.Width); } }
		public int VisibleRows { get { return Math.Max(1, (ClientSize.Height + Cell.Height - 1) / Cell.Height); } }
		public int FullVisibleColumns { get { return Math.Max(1, ClientSize.Width / Cell.Width); } }
		public int FullVisibleRows { get { return Math.Max(1, ClientSize.Height / Cell.Height); } }
		public int TotalColumns { get { return Vertical ? FullVisibleColumns : (_items.Count + FullVisibleRows - 1) / FullVisibleRows; } }
		public int TotalRows { get { return Vertical ? (_items.Count + FullVisibleColumns - 1) / FullVisibleColumns : FullVisibleRows; } }
		/// <summary>Index of the first item in the first visible row (column when scrolling sideways).</summary>
		public int TopIndex
		{
			get { return Vertical ? -AutoScrollPosition.Y / Cell.Height * FullVisibleColumns : -AutoScrollPosition.X / Cell.Width * FullVisibleRows; }
			set { EnsureVisible(value); }
		}

		internal void ItemsChanged() { if (_updating == 0) Layout2(); }
		internal void OnItemSelectionChanged() { Invalidate(); if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); }
		private void Layout2()
		{
			AutoScrollMinSize = Vertical ? new Size(0, TotalRows * Cell.Height) : new Size(TotalColumns * Cell.Width, 0);
			Invalidate();
		}
		public void BeginUpdate() { _updating++; }
		public void EndUpdate() { if (_updating > 0 && --_updating == 0) Layout2(); }

		public Rectangle GetItemRectangle(RasterImageListItem item)
		{
			int i = _items.IndexOf(item);
			if (i < 0) return Rectangle.Empty;
			int col = Vertical ? i % FullVisibleColumns : i / FullVisibleRows, row = Vertical ? i / FullVisibleColumns : i % FullVisibleRows;
			return new Rectangle(AutoScrollPosition.X + col * Cell.Width + _itemSpacing.Width / 2, AutoScrollPosition.Y + row * Cell.Height + _itemSpacing.Height / 2, _itemSize.Width, _itemSize.Height);
		}
		/// <summary>The item under a client point, or null.</summary>
		public RasterImageListItem HitTest(int x, int y)
		{
			foreach (var item in _items) if (GetItemRectangle(item).Contains(x, y)) return item;
			return null;
		}
		public void EnsureVisible(int index)
		{
			if (index < 0 || index >= _items.Count) return;
			var r = GetItemRectangle(_items[index]);
			if (ClientRectangle.Contains(r)) return;
			AutoScrollPosition = new Point(r.X - AutoScrollPosition.X - _itemSpacing.Width / 2, r.Y - AutoScrollPosition.Y - _itemSpacing.Height / 2);
			Invalidate();
		}
		/// <summary>Scrolls by a number of rows (columns when scrolling sideways).</summary>
		public void ScrollItems(int count)
		{
			var p = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			if (Vertical) p.Y += count * Cell.Height; else p.X += count * Cell.Width;
			AutoScrollPosition = p;
			Invalidate();
			if (Scroll != null) Scroll(this, EventArgs.Empty);
		}
		public void SelectAll(bool select)
		{
			foreach (var item in _items) item.Selected = select;
		}
		/// <summary>Sorts the items by Sorter (by text when none is set) in the Sorting order.</summary>
		public void Sort()
		{
			var list = new List<RasterImageListItem>(_items);
			if (_sorter != null) list.Sort((a, b) => _sorter.Compare(a, b));
			else list.Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.CurrentCulture));
			if (_sorting == SortOrder.Descending) list.Reverse();
			_items.Move(list);
			Invalidate();
		}
		/// <summary>The rectangle of an image width x height fitted into rc keeping its aspect ratio, centred.</summary>
		public static Rectangle GetFixedAspectRatioImageRectangle(int width, int height, Rectangle rc)
		{
			if (width <= 0 || height <= 0) return Rectangle.Empty;
			double s = Math.Min(1.0, Math.Min(rc.Width / (double)width, rc.Height / (double)height));
			int w = (int)(width * s), h = (int)(height * s);
			return new Rectangle(rc.X + (rc.Width - w) / 2, rc.Y + (rc.Height - h) / 2, w, h);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (PaintBackground != null) PaintBackground(this, e);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			foreach (var item in _items)
			{
				var r = GetItemRectangle(item);
				if (!r.IntersectsWith(e.ClipRectangle)) continue;
				if (_viewStyle == RasterImageListViewStyle.OwnerDraw && DrawItem != null) { DrawItem(this, new RasterImageListDrawItemEventArgs(g, item)); continue; }
				var back = item.Selected ? _itemSelectedBackColor : _itemBackColor;
				var fore = item.Selected ? _itemSelectedForeColor : _itemForeColor;
				using (var b = new SolidBrush(back.ToGdiPlusColor())) g.FillRectangle(b, r);
				int textHeight = _showItemText ? Font.Height + 2 : 0;
				var imageRoom = new Rectangle(r.X + (r.Width - _itemImageSize.Width) / 2, r.Y + Math.Max(0, (r.Height - textHeight - _itemImageSize.Height) / 2), _itemImageSize.Width, Math.Min(_itemImageSize.Height, r.Height - textHeight));
				if (item.Image != null)
				{
					var ir = GetFixedAspectRatioImageRectangle(item.Image.ImageWidth, item.Image.ImageHeight, imageRoom);
					using (var bmp = item.Image.ConvertToGdiPlusImage()) g.DrawImage(bmp, ir);
					if (_itemImageBorderStyle != BorderStyle.None) g.DrawRectangle(SystemPens.ControlDark, ir.X - 1, ir.Y - 1, ir.Width + 1, ir.Height + 1);
				}
				if (_showItemText && !string.IsNullOrEmpty(item.Text))
					using (var b = new SolidBrush(fore.ToGdiPlusColor()))
					using (var f = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
						g.DrawString(item.Text, Font, b, new RectangleF(r.X, r.Bottom - textHeight, r.Width, textHeight), f);
				if (_itemBorderStyle != BorderStyle.None || _viewStyle == RasterImageListViewStyle.Button)
					ControlPaint.DrawBorder3D(g, r, item.Selected ? Border3DStyle.Sunken : Border3DStyle.Raised);
				if (item.Selected && _selectUserImage != null)
					using (var bmp = _selectUserImage.ConvertToGdiPlusImage()) g.DrawImage(bmp, r.X + 2, r.Y + 2);
			}
			if (_borderStyle != BorderStyle.None) ControlPaint.DrawBorder3D(g, ClientRectangle, _borderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
			base.OnPaint(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (_selectionMode == RasterImageListSelectionMode.None) return;
			var hit = HitTest(e.X, e.Y);
			bool add = _selectionMode == RasterImageListSelectionMode.Multi && (ModifierKeys & Keys.Control) != 0;
			if (!add && (hit != null || _autoDeselect)) foreach (var item in _items) if (item != hit) item.Selected = false;
			if (hit != null) hit.Selected = add ? !hit.Selected : true;
		}
		protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); if (Scroll != null) Scroll(this, EventArgs.Empty); }
		protected override void OnResize(EventArgs e) { base.OnResize(e); Layout2(); }
	}

	public class RasterThumbnailBrowserAddFileEventArgs : EventArgs
	{
		public RasterThumbnailBrowserAddFileEventArgs(string fileName) { FileName = fileName; Add = true; }
		public string FileName { get; private set; }
		public bool Add { get; set; }
	}

	public class RasterThumbnailBrowserLoadThumbnailEventArgs : CancelEventArgs
	{
		public RasterThumbnailBrowserLoadThumbnailEventArgs(string fileName, int index, int total, RasterImage image) { FileName = fileName; Index = index; Total = total; Image = image; }
		public string FileName { get; private set; }
		public int Index { get; private set; }
		public int Total { get; private set; }
		public RasterImage Image { get; set; }
	}

	public class RasterThumbnailBrowser : RasterImageList
	{
		private RasterCodecs _codecs;
		private RasterImage _errorThumbnail, _loadingThumbnail;
		private RasterSizeFlags _sizeFlags = RasterSizeFlags.Resample;
		private bool _cancel;

		public event EventHandler CodecsChanged, ErrorThumbnailChanged, LoadingThumbnailChanged, ThumbnailSizeFlagsChanged, FinishedLoadingThumbnails;
		public event EventHandler<RasterThumbnailBrowserAddFileEventArgs> AddFile;
		public event EventHandler<RasterThumbnailBrowserLoadThumbnailEventArgs> LoadThumbnail;

		private void Raise(EventHandler h) { if (h != null) h(this, EventArgs.Empty); }
		public RasterCodecs Codecs { get { return _codecs; } set { _codecs = value; Raise(CodecsChanged); } }
		public RasterImage ErrorThumbnail { get { return _errorThumbnail; } set { _errorThumbnail = value; Raise(ErrorThumbnailChanged); } }
		public RasterImage LoadingThumbnail { get { return _loadingThumbnail; } set { _loadingThumbnail = value; Raise(LoadingThumbnailChanged); } }
		/// <summary>
		/// Thumbnail never reads these flags; it always shrinks through the System.Drawing Bitmap
		/// resizing constructor. The toolkit's browser uses them to choose how each thumbnail is
		/// resized, for example resampled or bicubic.
		/// </summary>
		public RasterSizeFlags ThumbnailSizeFlags { get { return _sizeFlags; } set { _sizeFlags = value; Raise(ThumbnailSizeFlagsChanged); } }
		public bool IsLoadingThumbnails { get; private set; }
		public void CancelLoadingThumbnails() { _cancel = true; }

		/// <summary>Adds one thumbnail item per file of the folder matching the pattern (";"-separated patterns allowed).</summary>
		public void LoadThumbnails(string directory, string pattern, RasterThumbnailBrowserLoadFlags flags)
		{
			var codecs = _codecs ?? new RasterCodecs();
			var files = new List<string>();
			foreach (var p in (string.IsNullOrEmpty(pattern) ? "*.*" : pattern).Split(';'))
				foreach (var f in Directory.GetFiles(directory, p.Trim())) if (!files.Contains(f)) files.Add(f);
			files.Sort(StringComparer.OrdinalIgnoreCase);
			IsLoadingThumbnails = true;
			_cancel = false;
			try
			{
				for (int i = 0; i < files.Count && !_cancel; i++)
				{
					var add = new RasterThumbnailBrowserAddFileEventArgs(files[i]);
					if (AddFile != null) AddFile(this, add);
					if (!add.Add) continue;
					RasterImage thumb = null;
					try { thumb = Thumbnail(codecs.Load(files[i])); }
					catch (Exception) { if ((flags & RasterThumbnailBrowserLoadFlags.OnlyValidImageFiles) != 0) continue; thumb = _errorThumbnail; }
					var load = new RasterThumbnailBrowserLoadThumbnailEventArgs(files[i], i, files.Count, thumb);
					if (LoadThumbnail != null) LoadThumbnail(this, load);
					if (load.Cancel) break;
					Items.Add(new RasterImageListItem(load.Image, 1, Path.GetFileName(files[i])) { FileName = files[i] });
				}
			}
			finally { IsLoadingThumbnails = false; }
			Raise(FinishedLoadingThumbnails);
		}
		private RasterImage Thumbnail(RasterImage image)
		{
			var r = GetFixedAspectRatioImageRectangle(image.ImageWidth, image.ImageHeight, new Rectangle(Point.Empty, ItemImageSize));
			if (r.Width == image.ImageWidth && r.Height == image.ImageHeight) return image;
			using (var src = image.ConvertToGdiPlusImage())
			using (var bmp = new Bitmap(src, Math.Max(1, r.Width), Math.Max(1, r.Height))) return new RasterImage(bmp);
		}
	}
}
