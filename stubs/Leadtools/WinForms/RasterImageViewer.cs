// Stands in for the imaging toolkit's viewer controls (Leadtools.WinForms.RasterImageViewer, RasterImagePanViewer,
// RasterMagnifyGlass, ViewerBorderPadding). Real: a scrollable Control that paints its RasterImage through GDI+ by size mode,
// scale factor and alignment, with frame, floater, scroll position and the view rectangles and transform that follow from them;
// the pan viewer paints the viewer's image scaled down with the visible part framed and pans it by mouse.
// Left as they are (no effect): interactive modes other than pan (stored only), region animation, timers, the magnify glass
// (a property bag that follows its viewer).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Leadtools.WinForms
{
	/// <summary>
	/// Every setter that changes layout, each resize and each padding change goes through
	/// UpdateView, which recomputes the image rectangle from padding, size mode, scale factor and
	/// alignment, sets the scroll extent from it and raises TransformChanged. The pan viewer
	/// repaints on that event, on ScrollPositionChanged and on ImageChanged. It maps its frame back
	/// through SourceRectangle and the current scale factors to set ScrollPosition. BeginUpdate and
	/// EndUpdate nest and hold back only the repaint, not the events.
	/// </summary>
	public class RasterImageViewer : ScrollableControl
	{
		private RasterImage _image;
		private RasterPaintSizeMode _sizeMode = RasterPaintSizeMode.Normal;
		private RasterPaintAlignMode _hAlign = RasterPaintAlignMode.Near, _vAlign = RasterPaintAlignMode.Near;
		private double _scaleFactor = 1.0;
		private RasterPaintProperties _paintProperties = RasterPaintProperties.Default;
		private BorderStyle _borderStyle = BorderStyle.Fixed3D;
		private int _updating;

		public RasterImageViewer()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.AppWorkspace;
			AutoScroll = true;
			BorderPadding = new ViewerBorderPadding();
			BorderPadding.Changed += delegate { UpdateView(); };
		}

		public event EventHandler ImageChanged, SizeModeChanged, ScaleFactorChanged, HorizontalAlignModeChanged, VerticalAlignModeChanged,
			PaintPropertiesChanged, TransformChanged, ScrollPositionChanged, SourceRectangleChanged, BorderStyleChanged, DoubleBufferChanged,
			FloaterImageChanged, FloaterVisibleChanged, FloaterPositionChanged, InteractiveModeChanged, InteractiveRegionTypeChanged,
			FrameColorChanged, FrameShadowColorChanged, FrameSizeChanged, FrameShadowSizeChanged, FramesIsPartOfImageChanged,
			AutoResetScaleFactorChanged, AutoResetScrollPositionChanged, AutoDisposeImagesChanged, MagnifyGlassChanged;
		public event PaintEventHandler PreImagePaint, PostImagePaint;

		public RasterImage Image
		{
			get { return _image; }
			set
			{
				if (_image == value) return;
				if (_image != null && AutoDisposeImages && value != null) _image.Dispose();
				_image = value;
				if (AutoResetScaleFactor) _scaleFactor = 1.0;
				if (AutoResetScrollPosition) AutoScrollPosition = Point.Empty;
				UpdateView();
				Raise(ImageChanged);
			}
		}
		public bool IsImageAvailable { get { return _image != null; } }
		public RasterPaintSizeMode SizeMode { get { return _sizeMode; } set { _sizeMode = value; UpdateView(); Raise(SizeModeChanged); } }
		public RasterPaintAlignMode HorizontalAlignMode { get { return _hAlign; } set { _hAlign = value; UpdateView(); Raise(HorizontalAlignModeChanged); } }
		public RasterPaintAlignMode VerticalAlignMode { get { return _vAlign; } set { _vAlign = value; UpdateView(); Raise(VerticalAlignModeChanged); } }
		public double ScaleFactor
		{
			get { return _scaleFactor; }
			set { if (value <= 0) throw new ArgumentOutOfRangeException("value"); _scaleFactor = value; UpdateView(); Raise(ScaleFactorChanged); }
		}
		public RasterPaintProperties PaintProperties { get { return _paintProperties; } set { _paintProperties = value ?? RasterPaintProperties.Default; Invalidate(); Raise(PaintPropertiesChanged); } }
		public bool AutoResetScaleFactor { get; set; } = true;
		public bool AutoResetScrollPosition { get; set; } = true;
		public bool AutoDisposeImages { get; set; } = true;
		public bool UseDpi { get; set; }
		public new BorderStyle BorderStyle { get { return _borderStyle; } set { _borderStyle = value; Invalidate(); Raise(BorderStyleChanged); } }
		public bool DoubleBuffer { get { return DoubleBuffered; } set { DoubleBuffered = value; Raise(DoubleBufferChanged); } }
		public ViewerBorderPadding BorderPadding { get; private set; }
		public bool FramesIsPartOfImage { get; set; } = true;
		public SizeF FrameSize { get; set; } = SizeF.Empty;
		public SizeF FrameShadowSize { get; set; } = SizeF.Empty;
		public RasterColor FrameColor { get; set; } = new RasterColor(0, 0, 0);
		public RasterColor FrameShadowColor { get; set; } = new RasterColor(128, 128, 128);
		public int SmallScrollChangeRatio { get; set; } = 20;
		public bool EnableScrollingInterface { get; set; } = true;
		public bool AnimateRegion { get; set; }
		public bool AnimateFloater { get; set; }
		public bool EnableTimer { get; set; }
		public RasterImage FloaterImage { get; set; }
		public bool FloaterVisible { get; set; }
		public Point FloaterPosition { get; set; }
		public RasterViewerInteractiveMode InteractiveMode { get; set; }
		public RasterViewerInteractiveRegionType InteractiveRegionType { get; set; }
		public RasterRegionCombineMode InteractiveRegionCombineMode { get; set; }
		/// <summary>
		/// Fixed at false in this stub, since no interactive mode ever runs here; in the toolkit it
		/// reports that an interactive operation is in progress.
		/// </summary>
		public bool IsInteractiveModeBusy { get { return false; } }
		public RasterMagnifyGlass MagnifyGlass { get; set; }

		/// <summary>The part of the image shown (image pixels); empty while there is no image.</summary>
		public Rectangle SourceRectangle
		{
			get { return _image == null ? Rectangle.Empty : Rectangle.Intersect(new Rectangle(0, 0, _image.Width, _image.Height), Rectangle.Round(ToLogical(ClientRectangle))); }
			set { ZoomToRectangle(value); Raise(SourceRectangleChanged); }
		}
		public SizeF ImageSize { get { return _image == null ? SizeF.Empty : new SizeF(_image.ImageWidth, _image.ImageHeight); } }
		public float ImageDpiX { get { return _image == null ? 96 : _image.XResolution; } }
		public float ImageDpiY { get { return _image == null ? 96 : _image.YResolution; } }
		public double CurrentXScaleFactor { get { return ImageRect.Width / (double)Math.Max(1, _image == null ? 1 : _image.ImageWidth); } }
		public double CurrentYScaleFactor { get { return ImageRect.Height / (double)Math.Max(1, _image == null ? 1 : _image.ImageHeight); } }
		/// <summary>Where the image lands on the control (client pixels, scrolled).</summary>
		public Rectangle PhysicalViewRectangle { get { var r = ImageRect; r.Offset(AutoScrollPosition); return r; } }
		public RectangleF LogicalViewRectangle { get { return _image == null ? RectangleF.Empty : new RectangleF(0, 0, _image.ImageWidth, _image.ImageHeight); } }
		/// <summary>Image pixels to client pixels.</summary>
		public Matrix Transform
		{
			get
			{
				var m = new Matrix();
				var r = PhysicalViewRectangle;
				m.Translate(r.X, r.Y);
				m.Scale((float)CurrentXScaleFactor, (float)CurrentYScaleFactor);
				return m;
			}
		}
		public Point ScrollPosition
		{
			get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
			set { AutoScrollPosition = value; Invalidate(); Raise(ScrollPositionChanged); }
		}
		public Size AutoScrollSmallChange { get { return new Size(Math.Max(1, ClientSize.Width / SmallScrollChangeRatio), Math.Max(1, ClientSize.Height / SmallScrollChangeRatio)); } }
		public Size AutoScrollLargeChange { get { return ClientSize; } }

		private Rectangle ImageRect
		{
			get
			{
				if (_image == null) return Rectangle.Empty;
				var room = new Rectangle((int)BorderPadding.Left, (int)BorderPadding.Top,
					Math.Max(1, ClientSize.Width - (int)(BorderPadding.Left + BorderPadding.Right)), Math.Max(1, ClientSize.Height - (int)(BorderPadding.Top + BorderPadding.Bottom)));
				int w = _image.ImageWidth, h = _image.ImageHeight;
				if (UseDpi) { w = (int)(w * 96.0 / ImageDpiX); h = (int)(h * 96.0 / ImageDpiY); }
				double s = _scaleFactor;
				switch (_sizeMode)
				{
					case RasterPaintSizeMode.Fit: if (w > room.Width || h > room.Height) s *= Math.Min(room.Width / (double)w, room.Height / (double)h); break;
					case RasterPaintSizeMode.FitAlways: s *= Math.Min(room.Width / (double)w, room.Height / (double)h); break;
					case RasterPaintSizeMode.FitWidth: s *= room.Width / (double)w; break;
					case RasterPaintSizeMode.Stretch: return room;
				}
				int sw = Math.Max(1, (int)Math.Round(w * s)), sh = Math.Max(1, (int)Math.Round(h * s));
				return new Rectangle(room.X + Align(room.Width - sw, _hAlign), room.Y + Align(room.Height - sh, _vAlign), sw, sh);
			}
		}
		private static int Align(int free, RasterPaintAlignMode mode)
		{
			if (free < 0) return mode == RasterPaintAlignMode.CenterAlways ? free / 2 : 0;
			return mode == RasterPaintAlignMode.Center || mode == RasterPaintAlignMode.CenterAlways ? free / 2 : mode == RasterPaintAlignMode.Far ? free : 0;
		}
		private RectangleF ToLogical(Rectangle client)
		{
			var r = PhysicalViewRectangle;
			double sx = CurrentXScaleFactor, sy = CurrentYScaleFactor;
			return new RectangleF((float)((client.X - r.X) / sx), (float)((client.Y - r.Y) / sy), (float)(client.Width / sx), (float)(client.Height / sy));
		}

		private void UpdateView()
		{
			var r = ImageRect;
			AutoScrollMinSize = _image == null ? Size.Empty : new Size(r.Right + (int)BorderPadding.Right, r.Bottom + (int)BorderPadding.Bottom);
			if (_updating == 0) Invalidate();
			Raise(TransformChanged);
		}
		private void Raise(EventHandler handler) { if (handler != null) handler(this, EventArgs.Empty); }

		public void BeginUpdate() { _updating++; }
		public void EndUpdate() { if (_updating > 0 && --_updating == 0) Invalidate(); }
		/// <summary>Scales and scrolls so that the given image rectangle fills the control.</summary>
		public void ZoomToRectangle(Rectangle rc)
		{
			if (_image == null || rc.Width <= 0 || rc.Height <= 0) return;
			_sizeMode = RasterPaintSizeMode.Normal;
			_scaleFactor = Math.Min(ClientSize.Width / (double)rc.Width, ClientSize.Height / (double)rc.Height);
			UpdateView();
			AutoScrollPosition = new Point((int)(rc.X * _scaleFactor), (int)(rc.Y * _scaleFactor));
			Raise(ScaleFactorChanged);
		}
		/// <summary>Scrolls so that the given image point is in the middle of the control.</summary>
		public void CenterAtPoint(Point pt)
		{
			AutoScrollPosition = new Point((int)(pt.X * CurrentXScaleFactor) - ClientSize.Width / 2, (int)(pt.Y * CurrentYScaleFactor) - ClientSize.Height / 2);
			Invalidate();
			Raise(ScrollPositionChanged);
		}
		/// <summary>Paints the floater onto the image at FloaterPosition and hides it.</summary>
		public void CombineFloater(bool autoColorResolution)
		{
			// The autoColorResolution argument is ignored in this stub; in the toolkit it makes
			// the floater's colour resolution match the image before combining.
			if (_image == null || FloaterImage == null) return;
			using (var bmp = new Bitmap(_image.ConvertToGdiPlusImage()))
			{
				using (var g = Graphics.FromImage(bmp))
				using (var f = FloaterImage.ConvertToGdiPlusImage()) g.DrawImage(f, FloaterPosition.X, FloaterPosition.Y, f.Width, f.Height);
				_image = new RasterImage(bmp);
			}
			FloaterVisible = false;
			Invalidate();
			Raise(ImageChanged);
		}
		/// <summary>Copies the part of the image under the region bounds into the floater.</summary>
		public void RegionToFloater()
		{
			if (_image == null || !_image.HasRegion) return;
			var b = _image.GetRegionBounds(null);
			FloaterImage = _image.Clone(b);
			FloaterPosition = b.Location;
			FloaterVisible = true;
			Invalidate();
			Raise(FloaterImageChanged);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			if (PreImagePaint != null) PreImagePaint(this, e);
			if (_image != null)
			{
				var dest = PhysicalViewRectangle;
				if (FrameShadowSize.Width > 0 || FrameShadowSize.Height > 0)
					using (var b = new SolidBrush(FrameShadowColor.ToGdiPlusColor())) g.FillRectangle(b, dest.X + FrameShadowSize.Width, dest.Y + FrameShadowSize.Height, dest.Width, dest.Height);
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				_image.Paint(g, new Rectangle(0, 0, _image.Width, _image.Height), new Rectangle(0, 0, _image.Width, _image.Height), dest, e.ClipRectangle, _paintProperties);
				if (FrameSize.Width > 0 || FrameSize.Height > 0)
					using (var p = new Pen(FrameColor.ToGdiPlusColor(), Math.Max(FrameSize.Width, FrameSize.Height))) g.DrawRectangle(p, dest);
				if (FloaterVisible && FloaterImage != null)
					using (var f = FloaterImage.ConvertToGdiPlusImage())
						g.DrawImage(f, new RectangleF(dest.X + (float)(FloaterPosition.X * CurrentXScaleFactor), dest.Y + (float)(FloaterPosition.Y * CurrentYScaleFactor),
							(float)(f.Width * CurrentXScaleFactor), (float)(f.Height * CurrentYScaleFactor)));
			}
			if (PostImagePaint != null) PostImagePaint(this, e);
			if (_borderStyle != BorderStyle.None) ControlPaint.DrawBorder3D(g, ClientRectangle, _borderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
			base.OnPaint(e);
		}
		protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateView(); }
		protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); Raise(ScrollPositionChanged); }
		protected override void Dispose(bool disposing) { if (disposing && AutoDisposeImages && _image != null) _image.Dispose(); base.Dispose(disposing); }
	}

	public class ViewerBorderPadding
	{
		private float _left, _top, _right, _bottom;
		public event EventHandler Changed;
		public float Left { get { return _left; } set { _left = value; OnChanged(); } }
		public float Top { get { return _top; } set { _top = value; OnChanged(); } }
		public float Right { get { return _right; } set { _right = value; OnChanged(); } }
		public float Bottom { get { return _bottom; } set { _bottom = value; OnChanged(); } }
		/// <summary>The common value when all four sides agree, else -1.</summary>
		public float All
		{
			get { return _left == _top && _top == _right && _right == _bottom ? _left : -1; }
			set { _left = _top = _right = _bottom = value; OnChanged(); }
		}
		public ViewerBorderPadding Clone() { return new ViewerBorderPadding { _left = _left, _top = _top, _right = _right, _bottom = _bottom }; }
		private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class RasterImagePanViewerEventArgs : CancelEventArgs
	{
		public RasterImagePanViewerEventArgs(RasterImagePanViewerStatus status, RectangleF rectangle) { Status = status; Rectangle = rectangle; }
		public RasterImagePanViewerStatus Status { get; private set; }
		public RectangleF Rectangle { get; private set; }
	}

	/// <summary>Shows the viewer's whole image scaled into the control with the visible part framed; dragging the frame scrolls the viewer.</summary>
	public class RasterImagePanViewer : Control
	{
		private RasterImageViewer _viewer;
		private RasterColor _rectangleColor = new RasterColor(255, 0, 0), _imageColor = new RasterColor(0, 0, 0);
		private bool _clipCursor, _panning;
		private BorderStyle _borderStyle = BorderStyle.Fixed3D;

		public RasterImagePanViewer() { SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

		public event EventHandler ViewerChanged, RectangleColorChanged, ImageColorChanged, ClipCursorChanged;
		public event EventHandler<RasterImagePanViewerEventArgs> Pan;

		public RasterImageViewer Viewer
		{
			get { return _viewer; }
			set
			{
				if (_viewer != null) { _viewer.TransformChanged -= ViewerMoved; _viewer.ScrollPositionChanged -= ViewerMoved; _viewer.ImageChanged -= ViewerMoved; }
				_viewer = value;
				if (_viewer != null) { _viewer.TransformChanged += ViewerMoved; _viewer.ScrollPositionChanged += ViewerMoved; _viewer.ImageChanged += ViewerMoved; }
				Invalidate();
				if (ViewerChanged != null) ViewerChanged(this, EventArgs.Empty);
			}
		}
		public RasterColor RectangleColor { get { return _rectangleColor; } set { _rectangleColor = value; Invalidate(); if (RectangleColorChanged != null) RectangleColorChanged(this, EventArgs.Empty); } }
		public RasterColor ImageColor { get { return _imageColor; } set { _imageColor = value; Invalidate(); if (ImageColorChanged != null) ImageColorChanged(this, EventArgs.Empty); } }
		public bool ClipCursor { get { return _clipCursor; } set { _clipCursor = value; if (ClipCursorChanged != null) ClipCursorChanged(this, EventArgs.Empty); } }
		public BorderStyle BorderStyle { get { return _borderStyle; } set { _borderStyle = value; Invalidate(); } }

		private void ViewerMoved(object sender, EventArgs e) { Invalidate(); }
		private RectangleF Thumb
		{
			get
			{
				var img = _viewer == null ? null : _viewer.Image;
				if (img == null) return RectangleF.Empty;
				float s = Math.Min(ClientSize.Width / (float)img.ImageWidth, ClientSize.Height / (float)img.ImageHeight);
				return new RectangleF((ClientSize.Width - img.ImageWidth * s) / 2, (ClientSize.Height - img.ImageHeight * s) / 2, img.ImageWidth * s, img.ImageHeight * s);
			}
		}
		/// <summary>The viewer's visible part in this control's coordinates.</summary>
		private RectangleF Visible
		{
			get
			{
				var t = Thumb;
				if (t.IsEmpty) return RectangleF.Empty;
				var src = _viewer.SourceRectangle;
				float s = t.Width / _viewer.Image.ImageWidth;
				return new RectangleF(t.X + src.X * s, t.Y + src.Y * s, src.Width * s, src.Height * s);
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			var t = Thumb;
			if (!t.IsEmpty)
			{
				using (var bmp = _viewer.Image.ConvertToGdiPlusImage()) e.Graphics.DrawImage(bmp, t);
				using (var p = new Pen(_imageColor.ToGdiPlusColor())) e.Graphics.DrawRectangle(p, t.X, t.Y, t.Width - 1, t.Height - 1);
				var v = Visible;
				using (var p = new Pen(_rectangleColor.ToGdiPlusColor(), 2)) e.Graphics.DrawRectangle(p, v.X, v.Y, v.Width, v.Height);
			}
			if (_borderStyle != BorderStyle.None) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, _borderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
			base.OnPaint(e);
		}
		private void PanTo(Point p, RasterImagePanViewerStatus status)
		{
			var t = Thumb;
			if (t.IsEmpty) return;
			var v = Visible;
			var r = new RectangleF(p.X - v.Width / 2, p.Y - v.Height / 2, v.Width, v.Height);
			var args = new RasterImagePanViewerEventArgs(status, r);
			if (Pan != null) Pan(this, args);
			if (args.Cancel) return;
			float s = _viewer.Image.ImageWidth / t.Width;
			_viewer.ScrollPosition = new Point((int)((r.X - t.X) * s * _viewer.CurrentXScaleFactor), (int)((r.Y - t.Y) * s * _viewer.CurrentYScaleFactor));
		}
		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _panning = e.Button == MouseButtons.Left; if (_panning) PanTo(e.Location, RasterImagePanViewerStatus.Begin); }
		protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (_panning) PanTo(e.Location, RasterImagePanViewerStatus.Panning); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (_panning) PanTo(e.Location, RasterImagePanViewerStatus.End); _panning = false; }
	}

	/// <summary>The magnify glass settings of a viewer (kept as set; the glass itself is not shown).</summary>
	public class RasterMagnifyGlass
	{
		private RasterImageViewer _viewer;
		private RasterColor _borderColor = new RasterColor(0, 0, 0), _crosshairColor = new RasterColor(255, 0, 0);
		private int _borderWidth = 1, _crosshairWidth = 1;
		private Border3DStyle _border3DStyle = Border3DStyle.Raised;
		private RasterMagnifyGlassCrosshair _crosshair = RasterMagnifyGlassCrosshair.Fine;
		private RasterMagnifyGlassShape _shape = RasterMagnifyGlassShape.Rectangle;
		private Size _roundSize = new Size(20, 20), _size = new Size(150, 150);
		private float _scaleFactor = 2;

		public event EventHandler ViewerChanged, BorderColorChanged, BorderWidthChanged, Border3DStyleChanged, CrosshairChanged, CrosshairColorChanged,
			CrosshairWidthChanged, RoundRectangleEllipseSizeChanged, ScaleFactorChanged, ShapeChanged, SizeChanged;

		private void Raise(EventHandler h) { if (h != null) h(this, EventArgs.Empty); }
		public RasterImageViewer Viewer { get { return _viewer; } set { _viewer = value; Raise(ViewerChanged); } }
		public RasterColor BorderColor { get { return _borderColor; } set { _borderColor = value; Raise(BorderColorChanged); } }
		public int BorderWidth { get { return _borderWidth; } set { _borderWidth = value; Raise(BorderWidthChanged); } }
		public Border3DStyle Border3DStyle { get { return _border3DStyle; } set { _border3DStyle = value; Raise(Border3DStyleChanged); } }
		public RasterMagnifyGlassCrosshair Crosshair { get { return _crosshair; } set { _crosshair = value; Raise(CrosshairChanged); } }
		public RasterColor CrosshairColor { get { return _crosshairColor; } set { _crosshairColor = value; Raise(CrosshairColorChanged); } }
		public int CrosshairWidth { get { return _crosshairWidth; } set { _crosshairWidth = value; Raise(CrosshairWidthChanged); } }
		public Size RoundRectangleEllipseSize { get { return _roundSize; } set { _roundSize = value; Raise(RoundRectangleEllipseSizeChanged); } }
		public float ScaleFactor { get { return _scaleFactor; } set { _scaleFactor = value; Raise(ScaleFactorChanged); } }
		public RasterMagnifyGlassShape Shape { get { return _shape; } set { _shape = value; Raise(ShapeChanged); } }
		public Size Size { get { return _size; } set { _size = value; Raise(SizeChanged); } }
	}
}
