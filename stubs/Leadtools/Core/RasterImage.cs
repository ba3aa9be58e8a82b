// Stands in for the imaging toolkit's image object (Leadtools.RasterImage).
// Real: pixels in memory (width, height, 1/4/8/16/24/32 bits per pixel, byte order, rows padded to 4 bytes, palette), pages,
// pixel and row get/set, palette and lookup table, clone, GDI+ conversion both ways, HBITMAP/DIB through GDI+, painting onto a
// Graphics or HDC, geometric regions (System.Drawing.Region), view-perspective flip/rotate (done on the pixels), metadata lists.
// Left as they are (no effect): dithering, compression, overlays, memory/tiling flags, colour and magic-wand regions,
// window levelling (stores the lookup table only), user data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Leadtools
{
	[Serializable]
	public partial class RasterImage : IDisposable, ISerializable
	{
		/// <summary>One page: the pixels and what describes them.</summary>
		internal class Frame
		{
			public int Width, Height, BitsPerPixel, BytesPerLine;
			public RasterByteOrder Order;
			public byte[] Data;
			public RasterColor[] Palette;
			public int XResolution = 96, YResolution = 96;

			public Frame(int width, int height, int bpp, RasterByteOrder order, RasterColor[] palette)
			{
				if (width <= 0 || height <= 0) throw new RasterException("Invalid image size", RasterExceptionCode.InvalidParameter);
				Width = width; Height = height; BitsPerPixel = bpp; Order = order;
				BytesPerLine = ((width * bpp + 31) / 32) * 4;
				Data = new byte[BytesPerLine * height];
				if (bpp <= 8) Palette = palette != null && palette.Length > 0 ? CopyColors(palette, 1 << bpp) : DefaultPalette(bpp, order == RasterByteOrder.Gray);
			}

			public Frame Clone()
			{
				var f = (Frame)MemberwiseClone();
				f.Data = (byte[])Data.Clone();
				f.Palette = Palette == null ? null : CopyColors(Palette, Palette.Length);
				return f;
			}
		}

		private List<Frame> _pages = new List<Frame>();
		private int _page = 1;
		private Region _region;
		private bool _eventsEnabled = true;
		private RasterColor[] _lookupTable;
		private byte[] _paintLookupTable;
		private RasterColor _transparentColor = new RasterColor(0, 0, 0);

		internal Frame Current { get { return _pages[_page - 1]; } }

		/// <summary>
		/// The flags argument is ignored, and userData is copied once into the image's own array,
		/// so later writes to the caller's memory never reach the image; in the toolkit an image
		/// made on user data works directly on that memory.
		/// </summary>
		public RasterImage(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective, RasterColor[] palette, IntPtr userData, long userDataLength)
		{
			var f = new Frame(width, height, bitsPerPixel, order, palette);
			if (userData != IntPtr.Zero && userDataLength > 0)
				Marshal.Copy(userData, f.Data, 0, (int)Math.Min(userDataLength, f.Data.Length));
			_pages.Add(f);
			ViewPerspective = RasterViewPerspective.TopLeft;
			if (viewPerspective != RasterViewPerspective.TopLeft) ChangeViewPerspective(viewPerspective);
		}

		public RasterImage(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective, RasterColor[] palette, IntPtr userData, int userDataLength)
			: this(flags, width, height, bitsPerPixel, order, viewPerspective, palette, userData, (long)userDataLength) { }

		/// <summary>A copy of every page of the source.</summary>
		public RasterImage(RasterImage srcImage)
		{
			foreach (var f in srcImage._pages) _pages.Add(f.Clone());
			_page = srcImage._page;
			CopyAttributes(srcImage, this);
		}

		/// <summary>Takes the pixels of a GDI+ image: indexed formats keep their palette, others become 24 or 32 (alpha) bits.</summary>
		public RasterImage(Image image)
		{
			_pages.Add(FrameFromGdiPlus(image));
			ViewPerspective = RasterViewPerspective.TopLeft;
		}

		internal RasterImage(Frame frame) { _pages.Add(frame); ViewPerspective = RasterViewPerspective.TopLeft; }

		// ---------------------------------------------------------------- description
		public int Width { get { return Current.Width; } }
		public int Height { get { return Current.Height; } }
		public int ImageWidth { get { return Width; } }
		public int ImageHeight { get { return Height; } }
		public Size ImageSize { get { return new Size(Width, Height); } }
		public int BitsPerPixel { get { return Current.BitsPerPixel; } }
		public int BytesPerLine { get { return Current.BytesPerLine; } }
		public RasterByteOrder Order { get { return Current.Order; } }
		public RasterViewPerspective ViewPerspective { get; private set; }
		public int XResolution { get { return Current.XResolution; } set { Current.XResolution = value; OnChanged(RasterImageChangedFlags.Resolution); } }
		public int YResolution { get { return Current.YResolution; } set { Current.YResolution = value; OnChanged(RasterImageChangedFlags.Resolution); } }
		public int PageCount { get { return _pages.Count; } }
		public int Page
		{
			get { return _page; }
			set { if (value < 1 || value > _pages.Count) throw new ArgumentOutOfRangeException("Page"); _page = value; OnChanged(RasterImageChangedFlags.Page); }
		}
		public int DataSize { get { return Current.Data.Length; } }
		/// <summary>Pinned address of the current page's pixels (valid while the image lives).</summary>
		public IntPtr Data { get { if (!_pin.IsAllocated || _pin.Target != Current.Data) { if (_pin.IsAllocated) _pin.Free(); _pin = GCHandle.Alloc(Current.Data, GCHandleType.Pinned); } return _pin.AddrOfPinnedObject(); } }
		[NonSerialized] private GCHandle _pin;
		public IntPtr DitherData { get { return IntPtr.Zero; } }
		public bool IsGray { get { return Order == RasterByteOrder.Gray || (BitsPerPixel <= 8 && IsGrayPalette(Current.Palette)); } }
		public RasterGrayscaleMode GrayscaleMode { get { return !IsGray ? RasterGrayscaleMode.None : Order == RasterByteOrder.Gray || Current.Palette[0].R == 0 ? RasterGrayscaleMode.OrderedNormal : RasterGrayscaleMode.OrderedInverse; } }
		public PixelFormat NearestGdiPlusPixelFormat { get { return GdiPlusFormat(BitsPerPixel); } }
		public RasterImageFormat OriginalFormat { get; set; }
		public RasterImageMemoryInformation MemoryInformation { get; set; } = new RasterImageMemoryInformation();
		public RasterDitheringMethod DitheringMethod { get; set; }
		public bool IsFlipped { get; private set; }
		public bool IsMirrored { get; private set; }
		public bool IsRotated { get; private set; }
		/// <summary>
		/// These memory and storage properties are fixed values in this stub, whatever the image
		/// holds, while the toolkit reports the image's actual memory state.
		/// </summary>
		public bool IsBasic { get { return true; } }
		public bool IsCompressed { get { return false; } }
		public bool IsSuperCompressed { get { return false; } }
		public bool IsTiled { get { return false; } }
		public bool IsDiskMemory { get { return false; } }
		public bool IsGlobalMemory { get { return false; } }
		public bool IsConventionalMemory { get { return true; } }
		public bool Signed { get; set; }
		public bool Transparent { get; set; }
		public RasterColor TransparentColor { get { return _transparentColor; } set { _transparentColor = value; OnChanged(RasterImageChangedFlags.TransparentColor); } }
		public bool NoRegionClip { get; set; }
		public bool UseLookupTable { get; set; }
		public bool UsePaintLookupTable { get; set; }
		public int PaintIntensity { get; set; }
		public int PaintContrast { get; set; }
		public int PaintGamma { get; set; } = 100;
		public int PaintHighBit { get; set; } = -1;
		public int PaintLowBit { get; set; } = -1;
		private int? _highBit, _lowBit, _minValue, _maxValue;
		public int HighBit { get { return _highBit ?? (Order == RasterByteOrder.Gray ? BitsPerPixel - 1 : -1); } set { _highBit = value; } }
		public int LowBit { get { return _lowBit ?? 0; } set { _lowBit = value; } }
		public int MinValue { get { return _minValue ?? 0; } set { _minValue = value; } }
		public int MaxValue { get { return _maxValue ?? (Order == RasterByteOrder.Gray ? (1 << Math.Min(BitsPerPixel, 16)) - 1 : 0); } set { _maxValue = value; } }
		public static int MaxOverlays { get { return 16; } }
		public static int MaxRegionFrameIndex { get { return 8; } }
		public int OverlayCount { get { return 0; } }

		public RasterCollection<RasterCommentMetadata> Comments { get; } = new RasterCollection<RasterCommentMetadata>();
		public RasterCollection<RasterMarkerMetadata> Markers { get; } = new RasterCollection<RasterMarkerMetadata>();
		public RasterCollection<RasterTagMetadata> Tags { get; } = new RasterCollection<RasterTagMetadata>();
		public RasterCollection<RasterTagMetadata> GeoKeys { get; } = new RasterCollection<RasterTagMetadata>();

		// ---------------------------------------------------------------- events
		public event EventHandler<RasterImageChangedEventArgs> Changed;
		public void DisableEvents() { _eventsEnabled = false; }
		public void EnableEvents() { _eventsEnabled = true; }
		internal void OnChanged(RasterImageChangedFlags flags)
		{
			if (_eventsEnabled && Changed != null && flags != RasterImageChangedFlags.None) Changed(this, new RasterImageChangedEventArgs(flags));
		}

		// ---------------------------------------------------------------- clone / pages
		public RasterImage Clone()
		{
			var img = new RasterImage(Current.Clone());
			CopyAttributes(this, img);
			return img;
		}
		public RasterImage CloneAll() { return new RasterImage(this); }
		public RasterImage Clone(Rectangle rc)
		{
			rc.Intersect(new Rectangle(0, 0, Width, Height));
			var src = Current;
			var f = new Frame(rc.Width, rc.Height, src.BitsPerPixel, src.Order, src.Palette) { XResolution = src.XResolution, YResolution = src.YResolution };
			for (int y = 0; y < rc.Height; y++)
				CopyPixels(src, rc.X, rc.Y + y, f, 0, y, rc.Width);
			var img = new RasterImage(f);
			CopyAttributes(this, img);
			return img;
		}
		private static void CopyAttributes(RasterImage from, RasterImage to)
		{
			to.ViewPerspective = from.ViewPerspective; to.OriginalFormat = from.OriginalFormat; to.Signed = from.Signed;
			to.Transparent = from.Transparent; to._transparentColor = from._transparentColor;
			to.DitheringMethod = from.DitheringMethod;
			from.CopyMetadataTo(to, RasterMetadataFlags.All);
		}

		public int AddPage(RasterImage image) { foreach (var f in image._pages) _pages.Add(f.Clone()); OnChanged(RasterImageChangedFlags.PageCount); return _pages.Count; }
		public void AddPages(RasterImage image, int startIndex, int count)
		{
			if (count == -1) count = image._pages.Count - startIndex + 1;
			for (int i = 0; i < count; i++) _pages.Add(image._pages[startIndex - 1 + i].Clone());
			OnChanged(RasterImageChangedFlags.PageCount);
		}
		public int InsertPage(int index, RasterImage image) { _pages.Insert(Math.Max(0, index), image.Current.Clone()); OnChanged(RasterImageChangedFlags.PageCount); return index; }
		public void InsertPages(int index, RasterImage image, int startIndex, int count)
		{
			if (count == -1) count = image._pages.Count - startIndex + 1;
			for (int i = 0; i < count; i++) _pages.Insert(Math.Max(0, index) + i, image._pages[startIndex - 1 + i].Clone());
			OnChanged(RasterImageChangedFlags.PageCount);
		}
		public void RemovePageAt(int pageIndex) { _pages.RemoveAt(pageIndex - 1); _page = Math.Min(_page, Math.Max(1, _pages.Count)); OnChanged(RasterImageChangedFlags.PageCount); }
		public void RemovePages(int startIndex, int count) { _pages.RemoveRange(startIndex - 1, count); _page = Math.Min(_page, Math.Max(1, _pages.Count)); OnChanged(RasterImageChangedFlags.PageCount); }
		public void RemoveAllPages() { var cur = Current; _pages.Clear(); _pages.Add(cur); _page = 1; OnChanged(RasterImageChangedFlags.PageCount); }

		/// <summary>Puts new pixels in place of the current page (used by the commands).</summary>
		internal void ReplaceCurrent(Frame f) { _pages[_page - 1] = f; }

		/// <summary>
		/// Only the pinned handle from Data is freed; the pixel arrays stay until the garbage
		/// collector takes them, whereas the toolkit's Dispose releases the image data at once.
		/// </summary>
		public void Dispose() { if (_pin.IsAllocated) _pin.Free(); }
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Width", Width); info.AddValue("Height", Height); info.AddValue("BitsPerPixel", BitsPerPixel);
			info.AddValue("Order", (int)Order); info.AddValue("Data", Current.Data);
		}
		/// <summary>
		/// Access and Release do nothing here because the pixels are always in managed memory; in
		/// the toolkit they are called in pairs to lock image memory for direct access.
		/// </summary>
		public void Access() { }
		public void Release() { }

		// ---------------------------------------------------------------- pixels
		public RasterColor GetPixelColor(int row, int column) { return ReadColor(Current, column, row); }
		public void SetPixelColor(int row, int column, RasterColor color) { WriteColor(Current, column, row, color); OnChanged(RasterImageChangedFlags.Data); }
		public byte[] GetPixelData(int row, int column)
		{
			var f = Current; int n = Math.Max(1, f.BitsPerPixel / 8);
			var b = new byte[n];
			if (f.BitsPerPixel < 8) b[0] = (byte)ReadIndex(f, column, row);
			else Buffer.BlockCopy(f.Data, row * f.BytesPerLine + column * n, b, 0, n);
			return b;
		}
		public void SetPixelData(int row, int column, byte[] data)
		{
			var f = Current; int n = Math.Max(1, f.BitsPerPixel / 8);
			if (f.BitsPerPixel < 8) WriteIndex(f, column, row, data[0]);
			else Buffer.BlockCopy(data, 0, f.Data, row * f.BytesPerLine + column * n, n);
			OnChanged(RasterImageChangedFlags.Data);
		}
		public int GetRow(int row, byte[] buffer, int bufferIndex, int bufferCount) { return GetRowColumn(row, 0, buffer, bufferIndex, bufferCount); }
		public int SetRow(int row, byte[] buffer, int bufferIndex, int bufferCount) { return SetRowColumn(row, 0, buffer, bufferIndex, bufferCount); }
		public int GetRowColumn(int row, int column, byte[] buffer, int bufferIndex, int bufferCount)
		{
			var f = Current; int start = row * f.BytesPerLine + column * f.BitsPerPixel / 8;
			int n = Math.Min(bufferCount, (row + 1) * f.BytesPerLine - start);
			Buffer.BlockCopy(f.Data, start, buffer, bufferIndex, n);
			return n;
		}
		public int SetRowColumn(int row, int column, byte[] buffer, int bufferIndex, int bufferCount)
		{
			var f = Current; int start = row * f.BytesPerLine + column * f.BitsPerPixel / 8;
			int n = Math.Min(bufferCount, (row + 1) * f.BytesPerLine - start);
			Buffer.BlockCopy(buffer, bufferIndex, f.Data, start, n);
			OnChanged(RasterImageChangedFlags.Data);
			return n;
		}
		/// <summary>Copies the whole pixel buffer (rows of BytesPerLine) from data.</summary>
		public void CopyData(byte[] data, int dataOffset)
		{
			Buffer.BlockCopy(data, dataOffset, Current.Data, 0, Math.Min(data.Length - dataOffset, Current.Data.Length));
			OnChanged(RasterImageChangedFlags.Data);
		}
		// Compressed (1-bit run-length) rows: expanded/compressed through RasterRleCompressor.
		public int GetRowColumnCompressed(byte[] workBuffer, ushort[] runBuffer, int runBufferOffset, int row, int column, int width)
		{
			var tmp = new byte[Current.BytesPerLine]; GetRow(row, tmp, 0, tmp.Length);
			return RasterRleCompressor.CompressBits(tmp, column, width, runBuffer, runBufferOffset);
		}
		public void GetRowCompressed(byte[] workBuffer, ushort[] runBuffer, int runBufferOffset, int row, int lines)
		{
			for (int i = 0; i < lines; i++) runBufferOffset += GetRowColumnCompressed(workBuffer, runBuffer, runBufferOffset, row + i, 0, Width);
		}
		public int SetRowColumnCompressed(byte[] workBuffer, ushort[] runBuffer, int runBufferOffset, int row, int column, int width)
		{
			var tmp = new byte[Current.BytesPerLine]; GetRow(row, tmp, 0, tmp.Length);
			int used = RasterRleCompressor.ExpandBits(runBuffer, runBufferOffset, tmp, column, width);
			SetRow(row, tmp, 0, tmp.Length);
			return used;
		}
		public void SetRowCompressed(byte[] workBuffer, ushort[] runBuffer, int runBufferOffset, int row, int lines)
		{
			for (int i = 0; i < lines; i++) runBufferOffset += SetRowColumnCompressed(workBuffer, runBuffer, runBufferOffset, row + i, 0, Width);
		}
		public void ChangeCompression(RasterCompression compression) { }
		/// <summary>
		/// The bytes are copied into the current page rather than taken over, unlike the toolkit,
		/// where the image uses the caller's memory from then on.
		/// </summary>
		public void SetUserData(IntPtr data, long length) { if (data != IntPtr.Zero && length > 0) Marshal.Copy(data, Current.Data, 0, (int)Math.Min(length, Current.Data.Length)); }
		public void ChangeHeight(int height)
		{
			var f = Current; var g = new Frame(f.Width, height, f.BitsPerPixel, f.Order, f.Palette) { XResolution = f.XResolution, YResolution = f.YResolution };
			Buffer.BlockCopy(f.Data, 0, g.Data, 0, Math.Min(f.Data.Length, g.Data.Length));
			ReplaceCurrent(g); OnChanged(RasterImageChangedFlags.Size);
		}
		public int TranslateColor(RasterImage destImage, int rgb)
		{
			var c = BitsPerPixel <= 8 ? Current.Palette[rgb & 0xFF] : RasterColor.FromRgb(rgb);
			return destImage.BitsPerPixel <= 8 ? NearestIndex(destImage.Current.Palette, c) : c.ToRgb();
		}

		// ---------------------------------------------------------------- palette / lookup
		public RasterColor[] GetPalette() { return Current.Palette == null ? null : CopyColors(Current.Palette, Current.Palette.Length); }
		public void SetPalette(RasterColor[] palette, int startIndex, int count)
		{
			if (Current.Palette == null) return;
			for (int i = 0; i < count && startIndex + i < Current.Palette.Length; i++) Current.Palette[startIndex + i] = palette[i].Copy();
			OnChanged(RasterImageChangedFlags.Palette);
		}
		public void CopyPaletteTo(RasterImage destImage) { if (Current.Palette != null) destImage.SetPalette(Current.Palette, 0, Math.Min(Current.Palette.Length, 1 << Math.Min(destImage.BitsPerPixel, 8))); }
		public RasterColor[] GetLookupTable() { return _lookupTable; }
		public void SetLookupTable(RasterColor[] table) { _lookupTable = table; OnChanged(RasterImageChangedFlags.LookupTablePalette); }
		public byte[] GetPaintLookupTable() { return _paintLookupTable; }
		public void SetPaintLookupTable(byte[] table) { _paintLookupTable = table; OnChanged(RasterImageChangedFlags.PaintLookupTable); }
		public void WindowLevel(int lowBit, int highBit, RasterColor[] palette, RasterWindowLevelMode mode) { LowBit = lowBit; HighBit = highBit; _lookupTable = palette; }
		public RasterColor[] GetPaintColors(Graphics graphics) { return GetPalette(); }
		public ColorPalette GetPaintPalette(Graphics graphics)
		{
			if (BitsPerPixel > 8) return null;
			using (var bmp = new Bitmap(1, 1, GdiPlusFormat(BitsPerPixel)))
			{
				var pal = bmp.Palette;
				for (int i = 0; i < pal.Entries.Length && i < Current.Palette.Length; i++) pal.Entries[i] = Current.Palette[i].ToGdiPlusColor();
				return pal;
			}
		}
		public IntPtr GetPaintHPalette(IntPtr hdc) { return IntPtr.Zero; }
		public void StartDithering(RasterColor[] palette, int colors) { }
		public void DitherLine(byte[] srcBuffer, int srcBufferOffset, byte[] destBuffer, int destBufferOffset) { }
		public void StopDithering() { }

		// ---------------------------------------------------------------- alpha
		public RasterImage CreateAlphaImage()
		{
			var f = new Frame(Width, Height, 8, RasterByteOrder.Gray, null);
			for (int y = 0; y < Height; y++) for (int x = 0; x < Width; x++)
					f.Data[y * f.BytesPerLine + x] = BitsPerPixel == 32 ? Current.Data[y * BytesPerLine + x * 4 + 3] : (byte)255;
			return new RasterImage(f);
		}
		public void SetAlphaImage(RasterImage alphaImage)
		{
			if (BitsPerPixel != 32) return;
			for (int y = 0; y < Math.Min(Height, alphaImage.Height); y++) for (int x = 0; x < Math.Min(Width, alphaImage.Width); x++)
					Current.Data[y * BytesPerLine + x * 4 + 3] = Gray(alphaImage.GetPixelColor(y, x));
			OnChanged(RasterImageChangedFlags.Data);
		}
		/// <summary>
		/// Does nothing; the toolkit combines the image with the underlay image as the flags ask.
		/// </summary>
		public void Underlay(RasterImage underlayImage, RasterImageUnderlayFlags flags) { }

		// ---------------------------------------------------------------- metadata
		public void CopyMetadataTo(RasterImage image, RasterMetadataFlags flags)
		{
			if (image == this) return;
			image.Comments.Clear(); foreach (var c in Comments) image.Comments.Add(c.Clone());
			// The flags argument is ignored and all four lists are always replaced, whereas the
			// toolkit copies only the kinds of metadata the flags select; comments are cloned but
			// markers, tags and geo keys are added as the same objects, so both images share them.
			image.Markers.Clear(); foreach (var m in Markers) image.Markers.Add(m);
			image.Tags.Clear(); foreach (var t in Tags) image.Tags.Add(t);
			image.GeoKeys.Clear(); foreach (var t in GeoKeys) image.GeoKeys.Add(t);
		}

		// ---------------------------------------------------------------- overlays (none are kept)
		public RasterOverlayAttributes GetOverlayAttributes(int index, RasterGetSetOverlayAttributesFlags flags) { return new RasterOverlayAttributes(); }
		public void UpdateOverlayAttributes(int index, RasterOverlayAttributes attributes, RasterGetSetOverlayAttributesFlags flags) { }
		public RasterImage GetOverlayImage(int index, RasterGetSetOverlayImageMode mode) { return null; }
		public void SetOverlayImage(int index, RasterImage overlayImage, RasterGetSetOverlayImageMode mode) { }
		public void SetOverlayImageSize(int index, int width, int height) { }
		public void UpdateOverlayBits(int index, RasterUpdateOverlayBitsFlags flags) { }
		public void PaintOverlay(IntPtr hdc, int index, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties) { }

		// ---------------------------------------------------------------- view perspective (applied to the pixels)
		public void FlipViewPerspective(bool horizontal)
		{
			ReplaceCurrent(horizontal ? Mirrored(Current) : Flipped(Current));
			if (horizontal) IsMirrored = !IsMirrored; else IsFlipped = !IsFlipped;
			OnChanged(RasterImageChangedFlags.Data);
		}
		public void RotateViewPerspective(int degrees)
		{
			int turns = (((degrees / 90) % 4) + 4) % 4;
			for (int i = 0; i < turns; i++) ReplaceCurrent(RotatedClockwise(Current));
			if (turns % 2 == 1) IsRotated = !IsRotated;
			OnChanged(RasterImageChangedFlags.Size | RasterImageChangedFlags.Data);
		}
		/// <summary>Reorders the pixels so that they read from the given corner (the image keeps a top-left layout).</summary>
		public void ChangeViewPerspective(RasterViewPerspective viewPerspective)
		{
			switch (viewPerspective)
			{
				case RasterViewPerspective.BottomLeft: ReplaceCurrent(Flipped(Current)); break;
				case RasterViewPerspective.TopRight: ReplaceCurrent(Mirrored(Current)); break;
				case RasterViewPerspective.BottomRight: ReplaceCurrent(Mirrored(Flipped(Current))); break;
				case RasterViewPerspective.RightTop: ReplaceCurrent(RotatedClockwise(Current)); break;
				case RasterViewPerspective.LeftBottom: ReplaceCurrent(RotatedClockwise(Mirrored(Flipped(Current)))); break;
				case RasterViewPerspective.LeftTop: ReplaceCurrent(Flipped(RotatedClockwise(Current))); break;
				case RasterViewPerspective.RightBottom: ReplaceCurrent(Mirrored(RotatedClockwise(Current))); break;
			}
			OnChanged(RasterImageChangedFlags.ViewPerspective);
		}
		/// <summary>
		/// These four return their input unchanged, while the toolkit converts between the given
		/// view perspective and the image's; here the pixels are already reordered to top-left by
		/// ChangeViewPerspective.
		/// </summary>
		public Point PointToImage(RasterViewPerspective viewPerspective, Point pt) { return pt; }
		public Point PointFromImage(RasterViewPerspective viewPerspective, Point pt) { return pt; }
		public Rectangle RectangleToImage(RasterViewPerspective viewPerspective, Rectangle rc) { return rc; }
		public Rectangle RectangleFromImage(RasterViewPerspective viewPerspective, Rectangle rc) { return rc; }

		// ---------------------------------------------------------------- GDI+ / GDI
		public static int GetNearestBitsPerPixel(PixelFormat pixelFormat)
		{
			int bpp = Image.GetPixelFormatSize(pixelFormat);
			return bpp <= 1 ? 1 : bpp <= 4 ? 4 : bpp <= 8 ? 8 : bpp <= 24 ? 24 : 32;
		}
		public static bool IsValidBitsPerPixelGdiPlus(int bitsPerPixel) { return bitsPerPixel == 1 || bitsPerPixel == 4 || bitsPerPixel == 8 || bitsPerPixel == 16 || bitsPerPixel == 24 || bitsPerPixel == 32 || bitsPerPixel == 48 || bitsPerPixel == 64; }
		public RasterGdiPlusIncompatibleReason TestGdiPlusCompatible(bool noPalette)
		{
			if (!IsValidBitsPerPixelGdiPlus(BitsPerPixel)) return RasterGdiPlusIncompatibleReason.BitsPerPixel;
			if (BitsPerPixel > 8 && Order != RasterByteOrder.Bgr) return RasterGdiPlusIncompatibleReason.Order;
			return RasterGdiPlusIncompatibleReason.Compatible;
		}
		/// <summary>
		/// pixelFormat and noPalette are ignored; the page is only round-tripped through
		/// ConvertToGdiPlusImage, giving indexed, 24-bit or 32-bit BGR, while the toolkit converts
		/// to the requested format.
		/// </summary>
		public void MakeGdiPlusCompatible(PixelFormat pixelFormat, bool noPalette)
		{
			using (var bmp = ConvertToGdiPlusImage()) ReplaceCurrent(FrameFromGdiPlus(bmp));
			OnChanged(RasterImageChangedFlags.Data | RasterImageChangedFlags.Order | RasterImageChangedFlags.BitsPerPixel);
		}
		/// <summary>A new GDI+ bitmap with the current page's pixels (indexed with its palette up to 8 bits, else 24 or 32 bits).</summary>
		public Image ConvertToGdiPlusImage()
		{
			var f = Current;
			if (f.BitsPerPixel <= 8 && f.BitsPerPixel != 2)
			{
				var bmp = new Bitmap(f.Width, f.Height, GdiPlusFormat(f.BitsPerPixel));
				var pal = bmp.Palette;
				for (int i = 0; i < pal.Entries.Length && i < f.Palette.Length; i++) pal.Entries[i] = Color.FromArgb(255, f.Palette[i].R, f.Palette[i].G, f.Palette[i].B);
				bmp.Palette = pal;
				var bd = bmp.LockBits(new Rectangle(0, 0, f.Width, f.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
				for (int y = 0; y < f.Height; y++) Marshal.Copy(f.Data, y * f.BytesPerLine, bd.Scan0 + y * bd.Stride, Math.Min(f.BytesPerLine, Math.Abs(bd.Stride)));
				bmp.UnlockBits(bd);
				bmp.SetResolution(f.XResolution, f.YResolution);
				return bmp;
			}
			bool alpha = f.BitsPerPixel == 32 || f.BitsPerPixel == 64;
			var res = new Bitmap(f.Width, f.Height, alpha ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
			var d = res.LockBits(new Rectangle(0, 0, f.Width, f.Height), ImageLockMode.WriteOnly, res.PixelFormat);
			int n = alpha ? 4 : 3; var line = new byte[Math.Abs(d.Stride)];
			for (int y = 0; y < f.Height; y++)
			{
				for (int x = 0; x < f.Width; x++)
				{
					var c = ReadColor(f, x, y);
					line[x * n] = c.B; line[x * n + 1] = c.G; line[x * n + 2] = c.R; if (alpha) line[x * n + 3] = c.A;
				}
				Marshal.Copy(line, 0, d.Scan0 + y * d.Stride, line.Length);
			}
			res.UnlockBits(d);
			res.SetResolution(f.XResolution, f.YResolution);
			return res;
		}
		public Image ChangeToGdiPlusImage(ChangeToGdiPlusImageFlags flags) { return ConvertToGdiPlusImage(); }
		public IntPtr ToHBitmap() { using (var bmp = (Bitmap)ConvertToGdiPlusImage()) return bmp.GetHbitmap(); }
		public IntPtr ToHBitmap(IntPtr hdc) { return ToHBitmap(); }
		public static RasterImage FromHBitmap(IntPtr hbitmap, IntPtr hpalette) { using (var bmp = Image.FromHbitmap(hbitmap)) return new RasterImage(bmp); }
		public static RasterImage FromHBitmap(IntPtr hdc, IntPtr hbitmap, IntPtr hpalette) { return FromHBitmap(hbitmap, hpalette); }
		/// <summary>A packed DIB (BITMAPINFOHEADER, palette, bottom-up rows) in global memory.</summary>
		public IntPtr ToDib(RasterConvertToDibType type)
		{
			var f = Current; int colors = f.BitsPerPixel <= 8 ? f.Palette.Length : 0;
			var dib = Marshal.AllocHGlobal(40 + colors * 4 + f.Data.Length);
			var hdr = new int[] { 40, f.Width, f.Height, (f.BitsPerPixel << 16) | 1, 0, f.Data.Length, f.XResolution * 10000 / 254, f.YResolution * 10000 / 254, colors, 0 };
			Marshal.Copy(hdr, 0, dib, hdr.Length);
			for (int i = 0; i < colors; i++) Marshal.WriteInt32(dib, 40 + i * 4, f.Palette[i].B | (f.Palette[i].G << 8) | (f.Palette[i].R << 16));
			for (int y = 0; y < f.Height; y++) Marshal.Copy(f.Data, y * f.BytesPerLine, dib + 40 + colors * 4 + (f.Height - 1 - y) * f.BytesPerLine, f.BytesPerLine);
			return dib;
		}
		public static RasterImage FromDib(IntPtr dib)
		{
			int size = Marshal.ReadInt32(dib), w = Marshal.ReadInt32(dib, 4), h = Marshal.ReadInt32(dib, 8), bpp = Marshal.ReadInt16(dib, 14), used = Marshal.ReadInt32(dib, 32);
			int colors = bpp <= 8 ? (used != 0 ? used : 1 << bpp) : 0;
			var pal = new RasterColor[colors];
			for (int i = 0; i < colors; i++) { int v = Marshal.ReadInt32(dib, size + i * 4); pal[i] = new RasterColor((v >> 16) & 0xFF, (v >> 8) & 0xFF, v & 0xFF); }
			var f = new Frame(w, Math.Abs(h), bpp, RasterByteOrder.Bgr, pal);
			for (int y = 0; y < f.Height; y++) Marshal.Copy(dib + size + colors * 4 + (h > 0 ? f.Height - 1 - y : y) * f.BytesPerLine, f.Data, y * f.BytesPerLine, f.BytesPerLine);
			return new RasterImage(f);
		}
		public IntPtr CreateLeadDC() { var bmp = (Bitmap)ConvertToGdiPlusImage(); _dcGraphics = Graphics.FromImage(bmp); _dcBitmap = bmp; return _dcGraphics.GetHdc(); }
		[NonSerialized] private Graphics _dcGraphics; [NonSerialized] private Bitmap _dcBitmap;
		/// <summary>
		/// Does nothing, unlike the toolkit, which deletes the device context made by CreateLeadDC;
		/// here the Graphics and bitmap from CreateLeadDC stay in their fields.
		/// </summary>
		public static void DeleteLeadDC(IntPtr hdc) { }
		public SizeF ImagePhysicalSize(Graphics graphics) { return new SizeF(Width * graphics.DpiX / XResolution, Height * graphics.DpiY / YResolution); }

		// ---------------------------------------------------------------- painting
		public static Rectangle CalculatePaintModeRectangle(int sourceWidth, int sourceHeight, Rectangle destinationRectangle, RasterPaintSizeMode sizeMode, RasterPaintAlignMode horizontalAlignMode, RasterPaintAlignMode verticalAlignMode)
		{
			double sx = 1, sy = 1, fit = Math.Min((double)destinationRectangle.Width / sourceWidth, (double)destinationRectangle.Height / sourceHeight);
			switch (sizeMode)
			{
				case RasterPaintSizeMode.Fit: sx = sy = Math.Min(1, fit); break;
				case RasterPaintSizeMode.FitAlways: sx = sy = fit; break;
				case RasterPaintSizeMode.FitWidth: sx = sy = (double)destinationRectangle.Width / sourceWidth; break;
				case RasterPaintSizeMode.Stretch: return destinationRectangle;
			}
			int w = (int)(sourceWidth * sx), h = (int)(sourceHeight * sy);
			return new Rectangle(destinationRectangle.X + Align(destinationRectangle.Width - w, horizontalAlignMode), destinationRectangle.Y + Align(destinationRectangle.Height - h, verticalAlignMode), w, h);
		}
		private static int Align(int room, RasterPaintAlignMode mode)
		{
			return mode == RasterPaintAlignMode.Far ? room : mode == RasterPaintAlignMode.CenterAlways || (mode == RasterPaintAlignMode.Center && room > 0) ? room / 2 : 0;
		}
		/// <summary>Draws the source part of the image into the destination rectangle of a device context (GDI+ Graphics.FromHdc).</summary>
		public void Paint(IntPtr hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties)
		{
			using (var g = Graphics.FromHdc(hdc)) Paint(g, srcRect, srcClipRect, destRect, destClipRect, properties);
		}
		public void Paint(IntPtr hdc, Rectangle srcRect, Rectangle destRect, RasterPaintProperties properties) { Paint(hdc, srcRect, srcRect, destRect, destRect, properties); }
		public void Paint(IntPtr hdc, Rectangle destRect, RasterPaintProperties properties) { var all = new Rectangle(0, 0, Width, Height); Paint(hdc, all, all, destRect, destRect, properties); }
		/// <summary>
		/// properties and srcClipRect are ignored and scaling is always nearest-neighbour, while
		/// the toolkit applies the paint properties such as display mode and raster operation.
		/// </summary>
		public void Paint(Graphics g, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties)
		{
			if (srcRect.IsEmpty) srcRect = new Rectangle(0, 0, Width, Height);
			using (var bmp = ConvertToGdiPlusImage())
			{
				var state = g.Save();
				if (!destClipRect.IsEmpty) g.SetClip(destClipRect);
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.DrawImage(bmp, destRect, srcRect, GraphicsUnit.Pixel);
				g.Restore(state);
			}
		}
		public void PaintBuffer(IntPtr hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, byte[] buffer, int bufferOffset, int row, int count, RasterPaintProperties properties)
		{
			var img = Clone(); for (int i = 0; i < count; i++) img.SetRow(row + i, buffer, bufferOffset + i * BytesPerLine, BytesPerLine);
			img.Paint(hdc, srcRect, srcClipRect, destRect, destClipRect, properties);
		}
		public void PaintRegion(IntPtr hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties)
		{
			using (var g = Graphics.FromHdc(hdc))
			{
				if (_region != null)
				{
					var m = new Matrix(); m.Translate(destRect.X, destRect.Y); m.Scale((float)destRect.Width / Math.Max(1, srcRect.Width), (float)destRect.Height / Math.Max(1, srcRect.Height)); m.Translate(-srcRect.X, -srcRect.Y);
					var r = _region.Clone(); r.Transform(m); g.SetClip(r, CombineMode.Intersect);
				}
				Paint(g, srcRect, srcClipRect, destRect, destClipRect, properties);
			}
		}
		public void PaintRegionBuffer(IntPtr hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, byte[] buffer, int bufferOffset, int row, int count, RasterPaintProperties properties)
		{
			PaintBuffer(hdc, srcRect, srcClipRect, destRect, destClipRect, buffer, bufferOffset, row, count, properties);
		}
		public void PaintCmykPlanes(IntPtr hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties, object colorConverter)
		{
			Paint(hdc, srcRect, srcClipRect, destRect, destClipRect, properties);
		}

		// ---------------------------------------------------------------- helpers shared with the commands
		internal static RasterColor[] CopyColors(RasterColor[] src, int count)
		{
			var p = new RasterColor[count];
			for (int i = 0; i < count; i++) p[i] = i < src.Length && src[i] != null ? src[i].Copy() : new RasterColor(0, 0, 0);
			return p;
		}
		internal static RasterColor[] DefaultPalette(int bpp, bool gray)
		{
			int n = 1 << bpp; var p = new RasterColor[n];
			if (gray || bpp < 8) { for (int i = 0; i < n; i++) { int v = i * 255 / (n - 1); p[i] = new RasterColor(v, v, v); } return p; }
			for (int i = 0; i < n; i++) p[i] = new RasterColor(((i >> 5) & 7) * 255 / 7, ((i >> 2) & 7) * 255 / 7, (i & 3) * 255 / 3);
			return p;
		}
		internal static bool IsGrayPalette(RasterColor[] p)
		{
			if (p == null) return false;
			foreach (var c in p) if (c.R != c.G || c.G != c.B) return false;
			return true;
		}
		internal static byte Gray(RasterColor c) { return (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000); }
		internal static PixelFormat GdiPlusFormat(int bpp)
		{
			switch (bpp) { case 1: return PixelFormat.Format1bppIndexed; case 4: return PixelFormat.Format4bppIndexed; case 8: return PixelFormat.Format8bppIndexed;
				case 16: return PixelFormat.Format16bppRgb555; case 24: return PixelFormat.Format24bppRgb; case 48: return PixelFormat.Format48bppRgb; case 64: return PixelFormat.Format64bppArgb; default: return PixelFormat.Format32bppArgb; }
		}
		internal static int NearestIndex(RasterColor[] palette, RasterColor c)
		{
			int best = 0, bestD = int.MaxValue;
			for (int i = 0; i < palette.Length; i++)
			{
				int dr = palette[i].R - c.R, dg = palette[i].G - c.G, db = palette[i].B - c.B, d = dr * dr + dg * dg + db * db;
				if (d < bestD) { bestD = d; best = i; if (d == 0) break; }
			}
			return best;
		}
		internal static int ReadIndex(Frame f, int x, int y)
		{
			int bit = x * f.BitsPerPixel, b = f.Data[y * f.BytesPerLine + bit / 8];
			return f.BitsPerPixel == 8 ? b : (b >> (8 - f.BitsPerPixel - bit % 8)) & ((1 << f.BitsPerPixel) - 1);
		}
		internal static void WriteIndex(Frame f, int x, int y, int index)
		{
			int bit = x * f.BitsPerPixel, i = y * f.BytesPerLine + bit / 8;
			if (f.BitsPerPixel == 8) { f.Data[i] = (byte)index; return; }
			int shift = 8 - f.BitsPerPixel - bit % 8, mask = ((1 << f.BitsPerPixel) - 1) << shift;
			f.Data[i] = (byte)((f.Data[i] & ~mask) | ((index << shift) & mask));
		}
		internal static RasterColor ReadColor(Frame f, int x, int y)
		{
			int i = y * f.BytesPerLine + x * f.BitsPerPixel / 8; var d = f.Data;
			switch (f.BitsPerPixel)
			{
				case 1: case 2: case 4: case 8:
					return f.Palette[ReadIndex(f, x, y)].Copy();
				case 12: case 16:
					if (f.Order == RasterByteOrder.Gray) { int v = (d[i] | (d[i + 1] << 8)) >> (f.BitsPerPixel - 8); return new RasterColor(v, v, v); }
					int w = d[i] | (d[i + 1] << 8); return new RasterColor(((w >> 10) & 31) * 255 / 31, ((w >> 5) & 31) * 255 / 31, (w & 31) * 255 / 31);
				case 24: case 32:
					{
						var c = f.Order == RasterByteOrder.Rgb ? new RasterColor(d[i], d[i + 1], d[i + 2]) : new RasterColor(d[i + 2], d[i + 1], d[i]);
						if (f.BitsPerPixel == 32) c.A = d[i + 3];
						return c;
					}
				default: // 48 / 64: 16-bit channels, the high bytes taken
					{
						var c = f.Order == RasterByteOrder.Rgb ? new RasterColor(d[i + 1], d[i + 3], d[i + 5]) : new RasterColor(d[i + 5], d[i + 3], d[i + 1]);
						if (f.BitsPerPixel == 64) c.A = d[i + 7];
						return c;
					}
			}
		}
		internal static void WriteColor(Frame f, int x, int y, RasterColor c)
		{
			int i = y * f.BytesPerLine + x * f.BitsPerPixel / 8; var d = f.Data;
			switch (f.BitsPerPixel)
			{
				case 1: case 2: case 4: case 8:
					WriteIndex(f, x, y, NearestIndex(f.Palette, c)); break;
				case 12: case 16:
					int w = f.Order == RasterByteOrder.Gray ? Gray(c) << (f.BitsPerPixel - 8) : ((c.R >> 3) << 10) | ((c.G >> 3) << 5) | (c.B >> 3);
					d[i] = (byte)w; d[i + 1] = (byte)(w >> 8); break;
				case 24: case 32:
					if (f.Order == RasterByteOrder.Rgb) { d[i] = c.R; d[i + 1] = c.G; d[i + 2] = c.B; } else { d[i] = c.B; d[i + 1] = c.G; d[i + 2] = c.R; }
					if (f.BitsPerPixel == 32) d[i + 3] = c.A;
					break;
				default:
					byte first = f.Order == RasterByteOrder.Rgb ? c.R : c.B, last = f.Order == RasterByteOrder.Rgb ? c.B : c.R;
					d[i] = d[i + 1] = first; d[i + 2] = d[i + 3] = c.G; d[i + 4] = d[i + 5] = last;
					if (f.BitsPerPixel == 64) d[i + 6] = d[i + 7] = c.A;
					break;
			}
		}
		/// <summary>Copies count pixels of one row between frames of the same bits per pixel.</summary>
		internal static void CopyPixels(Frame src, int sx, int sy, Frame dst, int dx, int dy, int count)
		{
			if (src.BitsPerPixel >= 8)
			{
				int n = src.BitsPerPixel / 8;
				Buffer.BlockCopy(src.Data, sy * src.BytesPerLine + sx * n, dst.Data, dy * dst.BytesPerLine + dx * n, count * n);
			}
			else for (int i = 0; i < count; i++) WriteIndex(dst, dx + i, dy, ReadIndex(src, sx + i, sy));
		}
		internal static void CopyPixel(Frame src, int sx, int sy, Frame dst, int dx, int dy) { CopyPixels(src, sx, sy, dst, dx, dy, 1); }
		internal static Frame Like(Frame f, int width, int height)
		{
			return new Frame(width, height, f.BitsPerPixel, f.Order, f.Palette) { XResolution = f.XResolution, YResolution = f.YResolution };
		}
		internal static Frame Flipped(Frame f)
		{
			var g = Like(f, f.Width, f.Height);
			for (int y = 0; y < f.Height; y++) Buffer.BlockCopy(f.Data, y * f.BytesPerLine, g.Data, (f.Height - 1 - y) * f.BytesPerLine, f.BytesPerLine);
			return g;
		}
		internal static Frame Mirrored(Frame f)
		{
			var g = Like(f, f.Width, f.Height);
			for (int y = 0; y < f.Height; y++) for (int x = 0; x < f.Width; x++) CopyPixel(f, x, y, g, f.Width - 1 - x, y);
			return g;
		}
		internal static Frame RotatedClockwise(Frame f)
		{
			var g = Like(f, f.Height, f.Width);
			for (int y = 0; y < f.Height; y++) for (int x = 0; x < f.Width; x++) CopyPixel(f, x, y, g, f.Height - 1 - y, x);
			return g;
		}
		internal static Frame FrameFromGdiPlus(Image image)
		{
			var bmp = image as Bitmap ?? new Bitmap(image);
			var pf = bmp.PixelFormat;
			int bpp = pf == PixelFormat.Format1bppIndexed ? 1 : pf == PixelFormat.Format4bppIndexed ? 4 : pf == PixelFormat.Format8bppIndexed ? 8
				: pf == PixelFormat.Format24bppRgb ? 24 : Image.IsAlphaPixelFormat(pf) ? 32 : 24;
			RasterColor[] pal = null;
			if (bpp <= 8) { var e = bmp.Palette.Entries; pal = new RasterColor[1 << bpp]; for (int i = 0; i < pal.Length; i++) pal[i] = i < e.Length ? new RasterColor(e[i].R, e[i].G, e[i].B) : new RasterColor(0, 0, 0); }
			var f = new Frame(bmp.Width, bmp.Height, bpp, RasterByteOrder.Bgr, pal) { XResolution = (int)Math.Round(bmp.HorizontalResolution), YResolution = (int)Math.Round(bmp.VerticalResolution) };
			var lockFormat = bpp == 32 ? PixelFormat.Format32bppArgb : bpp == 24 ? PixelFormat.Format24bppRgb : pf;
			var bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, lockFormat);
			for (int y = 0; y < f.Height; y++) Marshal.Copy(bd.Scan0 + y * bd.Stride, f.Data, y * f.BytesPerLine, Math.Min(f.BytesPerLine, Math.Abs(bd.Stride)));
			bmp.UnlockBits(bd);
			if (f.XResolution <= 0) f.XResolution = 96;
			if (f.YResolution <= 0) f.YResolution = 96;
			if (!ReferenceEquals(bmp, image)) bmp.Dispose();
			return f;
		}
	}

	public class RasterImageChangedEventArgs : EventArgs
	{
		public RasterImageChangedEventArgs(RasterImageChangedFlags flags) { Flags = flags; }
		public RasterImageChangedFlags Flags { get; private set; }
	}
}
