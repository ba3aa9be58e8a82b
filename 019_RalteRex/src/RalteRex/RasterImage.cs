/*
 * Wraps a Leadtools raster image in a COM-visible class, so COM clients can use its properties,
 * regions, row access, painting and conversions through the IRasterImage interface. The interface
 * members forward to the library image held in _theObject. Enums are converted by numeric cast,
 * this assembly's Rectangle, Point and Size types go through their To/From helpers, and window
 * handles arrive as int and become IntPtr. Arrays cannot be passed directly, so the class keeps
 * one private buffer per operation. A caller sets the matching Count property to allocate that
 * buffer, fills it through the indexed property and then calls the method. Get-style methods
 * instead replace the buffer, and the caller reads it back. Many methods rethrow library failures
 * as ArgumentException carrying only the message, and the library's Changed event reaches
 * OnChanged only after EnableEvent subscribes to it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Leadtools;
using System.Windows.Forms;
using System.Drawing.Design;


#region Requred methods and attributes

#pragma warning disable 1591			// Disable missing XML comment warning
#pragma warning disable 1573			// Disable missing XML param comment warning

#pragma warning disable 0108			// Disable by name hiding warning
#pragma warning disable 0109			// Disable by name hiding warning

#endregion


namespace RalteRex
{
	#region ImagXpress

	#region Classes

	/// <summary>
	/// RasterImage - Represents a RasterImage object
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("RalteRex.RasImg")]
	[GuidAttribute("01651253-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComSourceInterfaces(typeof(IRasterImageEvents))]
	public class RasterImage : ObjectSafety, IRasterImage
	{

		#region Member Variables

		/// <summary>
		/// Null until a constructor, a Ctor overload or the TheObject setter assigns it. Nearly
		/// every member dereferences it, so a call made earlier throws NullReferenceException,
		/// which becomes ArgumentException where the member has a try block.
		/// </summary>
		private Leadtools.RasterImage _theObject;					// The "current" RasterImage

		/// <summary>
		/// Shared by GetPalette, which replaces it, by SetPalette, and by the memory-flags Ctor
		/// overload, which passes it as the new image's palette. PaletteCount's setter reallocates
		/// it.
		/// </summary>
		private Leadtools.RasterColor[] _palette;						// Palette Array
		/// <summary>
		/// Filled by GetLookupTable and written back by SetLookupTable. LookupTableCount
		/// reallocates it.
		/// </summary>
		private Leadtools.RasterColor[] _lookupTable;					// Lookup Array
		private byte[] _paintLookupTable;								// PaintLookup Array
		/// <summary>
		/// Vertex list read by AddPolygonToRegion, by the tension overload of AddCurveToRegion and
		/// by AddBeziersToRegion. Set PointsCount, then fill the entries through Points.
		/// </summary>
		private System.Drawing.Point[] _points;							// Points Array

		/// <summary>
		/// Holds the serialized region from GetRegionData and is the input for AddDataToRegion.
		/// </summary>
		private byte[] _regionDataBuffer;								// Buffer for Region Methods

		/// <summary>
		/// Used by both GetRow and SetRow, so one row can be read, edited and written back without
		/// reallocating.
		/// </summary>
		private byte[] _rowBuffer;										// Buffer for GetSetRow
		private byte[] _rowColBuffer;									// Buffer for GetSetRowCol
		/// <summary>
		/// Kept as short[] for COM callers. The library calls use UInt16, so the compressed methods
		/// copy through a temporary array.
		/// </summary>
		private short[] _rowColCompressedrunBuffer;						// Buffer for GetSetRowColCompressed
		private byte[] _rowColCompressedworkBuffer;						// Buffer for GetSetRowColCompressed
		/// <summary>
		/// Must be allocated through RegionClipSegmentsBufferCount before GetRegionClipSegments
		/// writes into it.
		/// </summary>
		private Int32[] _regionClipSegmentsBuffer;						// Buffer for GetRegionClipSegments
		private short[] _rowCompressedrunBuffer;						// Buffer for GetSetRowCompressed
		private byte[] _rowCompressedworkBuffer;						// Buffer for GetSetRowCompressed
		private byte[] _pixelDataBuffer;								// Buffer for GetSetPixelData
		private byte[] _copyDataBuffer;									// Buffer for CopyData

		/// <summary>
		/// Passed to StartDithering as it stands. Size and fill it first.
		/// </summary>
		private Leadtools.RasterColor[] _ditheringPalette;				// Buffer for StartDithering
		private byte[] _ditherLineSrcBuffer;							// Buffer for DitherLine
		private byte[] _ditherLineDestBuffer;							// Buffer for DitherLine
		private Leadtools.RasterColor[] _windowLevelPalette;			// Buffer for WindowLevel

		/// <summary>
		/// Replaced by GetPaintColors. The caller reads it through PaintColorsPalette.
		/// </summary>
		private Leadtools.RasterColor[] _paintColorsPalette;			// PaintColors Array
		private byte[] _paintBuffer;									// Buffer for Paint, PaintLookupTable
		private byte[] _paintRegionBuffer;								// Buffer for PaintRegion, PaintLookupTable

		/// <summary>
		/// Copied into unmanaged memory by SetUserData and by the User-flag Ctor path. This array
		/// itself is never handed to the library.
		/// </summary>
		private byte[] _userDataBuffer;									// Buffer for UserData

		/// <summary>
		/// Replaced only by GetPaintPalette. It has no Count setter and is exposed read-only.
		/// </summary>
		private Leadtools.RasterColor[] _paintPalette;					// PaintPalette Array

		#endregion

		#region Construction

		/// <summary>
		/// Default constructor
		/// </summary>
		public RasterImage()
		{
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		internal RasterImage(object theObject)
		{
			// The cast throws InvalidCastException for any object that is not a library
			// RasterImage. Wrappers returned by Clone, CreateMaskFromRegion, FromDib,
			// GetOverlayImage and the others are built through here.
			_theObject = (Leadtools.RasterImage)theObject;
		}

		/// <summary>
		/// Returns object
		/// </summary>
		public virtual object TheObject
		{
			// Typed as object, so other wrappers and methods here (AddPage, Underlay,
			// CopyPaletteTo) can unwrap an argument by casting its TheObject. The internal setter
			// casts the same way as the internal constructor.
			get { return _theObject; }
			internal set { _theObject = (Leadtools.RasterImage)value; }
		}

		#endregion

		#region Custom Functions

		#region Raster Image methods

		#region Constructors

		void IRasterImage.Ctor(RasterImage srcImage)
		{
			// Builds a new library image from the other wrapper's image. A null srcImage throws
			// NullReferenceException, which this overload does not rewrap.
			_theObject = new Leadtools.RasterImage(srcImage._theObject);
		}

		void IRasterImage.Ctor(System.Drawing.Image srcImage)
		{
			_theObject = new Leadtools.RasterImage(srcImage);
		}

		/// <summary>
		/// _palette is passed as it stands, so a palette has to be set up through PaletteCount and
		/// Palette before this call. If it is null, the library receives null. Any failure here,
		/// including the user-data copy, surfaces as ArgumentException with only the original
		/// message.
		/// </summary>
		void IRasterImage.Ctor(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective)
		{
			try
			{
				// With the User flag, the image is built over unmanaged memory that holds a copy
				// of _userDataBuffer, so that buffer must be sized and filled first. For example,
				// UserDataBufferCount = 4096 produces a 4096-byte block, passed along with the
				// length 4096.
				if((flags & RasterMemoryFlags.User) == RasterMemoryFlags.User)
				{
					// The block is handed to the library below, and this method keeps no reference
					// to it.
					IntPtr userData = Marshal.AllocHGlobal(_userDataBuffer == null ? 0 : _userDataBuffer.Length);

					// Marshal.Copy throws ArgumentNullException when _userDataBuffer is null. The
					// catch below turns that into ArgumentException, so the zero-length branch
					// only affects the allocation size.
					Marshal.Copy(_userDataBuffer, 0, userData, _userDataBuffer == null ? 0 : _userDataBuffer.Length);

					_theObject = new Leadtools.RasterImage(
						(Leadtools.RasterMemoryFlags)flags,
						width,
						height,
						bitsPerPixel,
						(Leadtools.RasterByteOrder)order,
						(Leadtools.RasterViewPerspective)viewPerspective,
						_palette,
						userData,
						(long)(_userDataBuffer == null ? 0 : _userDataBuffer.Length));
				}
				else
				{
					// Without the User flag, no caller memory is supplied: IntPtr.Zero and a
					// length of 0 are passed instead.
					_theObject = new Leadtools.RasterImage(
						(Leadtools.RasterMemoryFlags)flags,
						width,
						height,
						bitsPerPixel,
						(Leadtools.RasterByteOrder)order,
						(Leadtools.RasterViewPerspective)viewPerspective,
						_palette,
						IntPtr.Zero,
						0);
				}
			}
			catch(Exception ex)
			{
				// Only the message survives. The original exception type and stack trace are
				// dropped, and the same pattern repeats throughout the class.
				throw new ArgumentException(ex.Message);
			}
		}

		#endregion

		#region Public PROPERTIES

		/// <summary>
		/// Reads a static library value, so it works even before any image is wrapped. MaxOverlays
		/// below does the same.
		/// </summary>
		int IRasterImage.MaxRegionFrameIndex
		{
			get { return Leadtools.RasterImage.MaxRegionFrameIndex; }
		}

		int IRasterImage.MaxOverlays
		{
			get { return Leadtools.RasterImage.MaxOverlays; }
		}

		int IRasterImage.OverlayCount
		{
			get { return _theObject.OverlayCount; }
		}

		/// <summary>
		/// Each read builds a new index wrapper over the library's markers collection, and
		/// MarkersCount reads that same collection's Count. Comments, GeoKeys and Tags follow the
		/// same pairing.
		/// </summary>
		IMarkersIndexProperty IRasterImage.Markers
		{
			get { return new MarkersIndexProperty(_theObject.Markers); }
		}

		int IRasterImage.MarkersCount
		{
			get { return _theObject.Markers.Count; }
		}
		ICommentsIndexProperty IRasterImage.Comments
		{
			get { return new CommentsIndexProperty(_theObject.Comments); }
		}

		int IRasterImage.CommentsCount
		{
			get { return _theObject.Comments.Count; }
		}

		ITagsIndexProperty IRasterImage.GeoKeys
		{
			get { return new TagsIndexProperty(_theObject.GeoKeys); }
		}

		int IRasterImage.GeoKeysCount
		{
			get { return _theObject.GeoKeys.Count; }
		}
		ITagsIndexProperty IRasterImage.Tags
		{
			get { return new TagsIndexProperty(_theObject.Tags); }
		}

		int IRasterImage.TagsCount
		{
			get { return _theObject.Tags.Count; }
		}

		/// <summary>
		/// Enum casts in this class map by numeric value. Each RalteRex enum must keep the same
		/// numbers as its library counterpart, or values will silently change meaning.
		/// </summary>
		PixelFormat IRasterImage.NearestGdiPlusPixelFormat
		{
			get { return (PixelFormat)_theObject.NearestGdiPlusPixelFormat; }
		}

		RasterImageMemoryInformation IRasterImage.MemoryInformation
		{
			get { return new RasterImageMemoryInformation(_theObject.MemoryInformation); }
			// The setter unwraps value.TheObject by cast. A null value throws
			// NullReferenceException, with no rewrapping.
			set { _theObject.MemoryInformation = (Leadtools.RasterImageMemoryInformation)value.TheObject; }
		}

		RasterImageFormat IRasterImage.OriginalFormat
		{
			get { return (RalteRex.RasterImageFormat)_theObject.OriginalFormat; }
			set { _theObject.OriginalFormat = (Leadtools.RasterImageFormat)value; }
		}

		RasterGrayscaleMode IRasterImage.GrayscaleMode
		{
			get { return (RasterGrayscaleMode)_theObject.GrayscaleMode; }
		}

		object IRasterImage.DitherData
		{
			get { return _theObject.DitherData; }
		}

		bool IRasterImage.IsGray
		{
			get { return _theObject.IsGray; }
		}

		bool IRasterImage.IsFlipped
		{
			get { return _theObject.IsFlipped; }
		}

		bool IRasterImage.IsRotated
		{
			get { return _theObject.IsRotated; }
		}

		bool IRasterImage.IsBasic
		{
			get { return _theObject.IsBasic; }
		}

		bool IRasterImage.NoRegionClip
		{
			get { return _theObject.NoRegionClip; }
			set { _theObject.NoRegionClip = value; }
		}

		bool IRasterImage.UsePaintLookupTable
		{
			get { return _theObject.UsePaintLookupTable; }
			set { _theObject.UsePaintLookupTable = value; }
		}

		bool IRasterImage.UseLookupTable
		{
			get { return _theObject.UseLookupTable; }
			set { _theObject.UseLookupTable = value; }
		}

		bool IRasterImage.IsMirrored
		{
			get { return _theObject.IsMirrored; }
		}

		bool IRasterImage.Signed
		{
			get { return _theObject.Signed; }
			set { _theObject.Signed = value; }
		}

		bool IRasterImage.Transparent
		{
			get { return _theObject.Transparent; }
			set { _theObject.Transparent = value; }
		}

		bool IRasterImage.IsGlobalMemory
		{
			get { return _theObject.IsGlobalMemory; }
		}

		bool IRasterImage.IsSuperCompressed
		{
			get { return _theObject.IsSuperCompressed; }
		}

		bool IRasterImage.IsTiled
		{
			get { return _theObject.IsTiled; }
		}

		bool IRasterImage.IsDiskMemory
		{
			get { return _theObject.IsDiskMemory; }
		}

		bool IRasterImage.IsCompressed
		{
			get { return _theObject.IsCompressed; }
		}

		bool IRasterImage.IsConventionalMemory
		{
			get { return _theObject.IsConventionalMemory; }
		}

		int IRasterImage.DataSize
		{
			get { return (int)_theObject.DataSize; }
		}

		object IRasterImage.Data
		{
			get { return _theObject.Data; }
		}

		RasterDitheringMethod IRasterImage.DitheringMethod
		{
			get { return (RasterDitheringMethod)_theObject.DitheringMethod; }
			set { _theObject.DitheringMethod = (Leadtools.RasterDitheringMethod)value; }
		}

		RasterColor IRasterImage.TransparentColor
		{
			get { return new RasterColor(_theObject.TransparentColor); }
			// Reading builds a new RasterColor wrapper around the library color. Writing unwraps
			// the assigned wrapper's TheObject.
			set { _theObject.TransparentColor = (Leadtools.RasterColor)value.TheObject; }
		}

		int IRasterImage.PaintIntensity
		{
			get { return _theObject.PaintIntensity; }
			set { _theObject.PaintIntensity = value; }
		}

		int IRasterImage.PaintContrast
		{
			get { return _theObject.PaintContrast; }
			set { _theObject.PaintContrast = value; }
		}

		int IRasterImage.PaintGamma
		{
			get { return _theObject.PaintGamma; }
			set { _theObject.PaintGamma = value; }
		}

		int IRasterImage.PaintHighBit
		{
			get { return _theObject.PaintHighBit; }
			set { _theObject.PaintHighBit = value; }
		}

		int IRasterImage.PaintLowBit
		{
			get { return _theObject.PaintLowBit; }
			set { _theObject.PaintLowBit = value; }
		}

		int IRasterImage.MaxValue
		{
			get { return _theObject.MaxValue; }
			set { _theObject.MaxValue = value; }
		}

		int IRasterImage.MinValue
		{
			get { return _theObject.MinValue; }
			set { _theObject.MinValue = value; }
		}

		int IRasterImage.HighBit
		{
			get { return _theObject.HighBit; }
			set { _theObject.HighBit = value; }
		}

		int IRasterImage.LowBit
		{
			get { return _theObject.LowBit; }
			set { _theObject.LowBit = value; }
		}

		int IRasterImage.YResolution
		{
			get { return _theObject.YResolution; }
			set { _theObject.YResolution = value; }
		}

		int IRasterImage.XResolution
		{
			get { return _theObject.XResolution; }
			set { _theObject.XResolution = value; }
		}

		bool IRasterImage.HasRegion
		{
			get { return _theObject.HasRegion; }
		}

		RasterByteOrder IRasterImage.Order
		{
			get { return (RasterByteOrder)_theObject.Order; }
		}

		RasterViewPerspective IRasterImage.ViewPerspective
		{
			get { return (RasterViewPerspective)_theObject.ViewPerspective; }
		}

		int IRasterImage.BytesPerLine
		{
			get { return _theObject.BytesPerLine; }
		}

		int IRasterImage.BitsPerPixel
		{
			get { return _theObject.BitsPerPixel; }
		}

		/// <summary>
		/// Size here is this assembly's type. FromSize converts the library's size, just as
		/// Rectangle.FromRectangle and Point.FromPoint do below.
		/// </summary>
		Size IRasterImage.ImageSize
		{
			get { return Size.FromSize(_theObject.ImageSize); }
		}

		int IRasterImage.ImageHeight
		{
			get { return _theObject.ImageHeight; }
		}

		int IRasterImage.ImageWidth
		{
			get { return _theObject.ImageWidth; }
		}

		int IRasterImage.Height
		{
			get { return _theObject.Height; }
		}

		int IRasterImage.Width
		{
			get { return _theObject.Width; }
		}

		int IRasterImage.Page
		{
			get { return _theObject.Page; }
			set { _theObject.Page = value; }
		}

		int IRasterImage.PageCount
		{
			get { return _theObject.PageCount; }
		}

		#endregion

		#region Public METHODS

		void IRasterImage.UpdateOverlayBits(int index, RasterUpdateOverlayBitsFlags flags)
		{
			_theObject.UpdateOverlayBits(index, (Leadtools.RasterUpdateOverlayBitsFlags)flags);
		}

		void IRasterImage.PaintOverlay(int hdc, int index, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties)
		{
			// The int handle becomes an IntPtr. Every device context, bitmap, palette, DIB and
			// region handle in this class crosses the COM boundary as a 32-bit int.
			IntPtr hdcObj = new IntPtr(hdc);
			
			// Unlike the Paint methods, this has no try block, so library exceptions and a null
			// properties argument reach the caller with their original types.
			_theObject.PaintOverlay(
				hdcObj, 
				index, 
				srcRect.ToRectangle(), 
				srcClipRect.ToRectangle(), 
				destRect.ToRectangle(), 
				destClipRect.ToRectangle(), 
				(Leadtools.RasterPaintProperties)properties.TheObject);
		}

		RasterOverlayAttributes IRasterImage.GetOverlayAttributes(int index, RasterGetSetOverlayAttributesFlags flags)
		{
			Leadtools.RasterOverlayAttributes rasterOverlayAttributesObj = _theObject.GetOverlayAttributes(index, (Leadtools.RasterGetSetOverlayAttributesFlags)flags);
			// A null library result becomes null rather than an empty wrapper. Clone,
			// CreateMaskFromRegion, CreateAlphaImage, GetOverlayImage and the From* methods map
			// null the same way.
			return rasterOverlayAttributesObj == null ? null : new RasterOverlayAttributes(rasterOverlayAttributesObj);
		}

		void IRasterImage.UpdateOverlayAttributes(int index, RasterOverlayAttributes attributes, RasterGetSetOverlayAttributesFlags flags)
		{
			// A null attributes argument is passed on as null instead of being dereferenced. The
			// page, palette-copy and overlay methods use the same guard on their wrapper
			// arguments.
			_theObject.UpdateOverlayAttributes(index, attributes == null ? null : (Leadtools.RasterOverlayAttributes)attributes.TheObject, (Leadtools.RasterGetSetOverlayAttributesFlags)flags);
		}

		void IRasterImage.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Fills the serialization info from the wrapped image only. None of this class's
			// buffers are added to it.
			_theObject.GetObjectData(info, context);
		}


		void IRasterImage.Dispose()
		{
			// Disposes only the library image. The _theObject reference and all buffers remain, so
			// later calls reach a disposed image.
			_theObject.Dispose();
		}

		void IRasterImage.DisableEvents()
		{
			// This is the library-level switch. It is separate from EnableEvent/DisableEvent
			// below, which attach or detach this wrapper's own handler.
			_theObject.DisableEvents();
		}

		void IRasterImage.EnableEvents()
		{
			_theObject.EnableEvents();
		}

		RasterImage IRasterImage.Clone(Rectangle rc)
		{
			Leadtools.RasterImage cloneObj = _theObject.Clone(rc.ToRectangle());
			// The clone is a new wrapper with fresh, empty buffers. None of this wrapper's palette
			// or row buffers carry over.
			return cloneObj == null ? null : new RasterImage(cloneObj);
		}

		RasterImage IRasterImage.Clone()
		{
			Leadtools.RasterImage cloneObj = _theObject.Clone();
			return cloneObj == null ? null : new RasterImage(cloneObj);
		}

		RasterImage IRasterImage.CloneAll()
		{
			Leadtools.RasterImage cloneObj = _theObject.CloneAll();
			return cloneObj == null ? null : new RasterImage(cloneObj);
		}

		int IRasterImage.AddPage(RasterImage image)
		{
			// The page comes from the other wrapper's library image. The returned index is
			// whatever the library reports.
			return _theObject.AddPage(image == null ? null : (Leadtools.RasterImage)image.TheObject);
		}

		void IRasterImage.AddPages(RasterImage image, int startIndex, int count)
		{
			_theObject.AddPages(image == null ? null : (Leadtools.RasterImage)image.TheObject, startIndex, count);
		}

		void IRasterImage.RemovePageAt(int pageIndex)
		{
			_theObject.RemovePageAt(pageIndex);
		}

		void IRasterImage.RemovePages(int startIndex, int count)
		{
			_theObject.RemovePages(startIndex, count);
		}

		void IRasterImage.RemoveAllPages()
		{
			_theObject.RemoveAllPages();
		}

		int IRasterImage.InsertPage(int index, RasterImage image)
		{
			return _theObject.InsertPage(index, image == null ? null : (Leadtools.RasterImage)image.TheObject);
		}

		void IRasterImage.InsertPages(int index, RasterImage image, int startIndex, int count)
		{
			_theObject.InsertPages(index, image == null ? null : (Leadtools.RasterImage)image.TheObject, startIndex, count);
		}

		SizeF IRasterImage.ImagePhysicalSize(int hdc)
		{
			IntPtr hdcObj = new IntPtr(hdc);
			// A Graphics is built over the caller's device context, so the library can measure the
			// image against that device.
			Graphics graphics = Graphics.FromHdc(hdcObj);
			
			return SizeF.FromSizeF(_theObject.ImagePhysicalSize(graphics));
		}

		void IRasterImage.GetPalette()
		{
			try
			{
				// Replaces _palette with the library's palette array. Callers then read the
				// entries through Palette and PaletteCount, edit them, and write them back with
				// SetPalette.
				_palette = _theObject.GetPalette();
				if(_palette == null)
				{
					// This is thrown inside the try, so the catch below catches it and rethrows a
					// new ArgumentException with the same message.
					throw new ArgumentException("Image doesn't contain palette.");
				}
			}
			catch(Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.SetPalette(int startIndex, int count)
		{
			try
			{
				// Writes count entries of _palette starting at startIndex. For example, after
				// GetPalette on an 8-bit image, SetPalette(0, 256) writes the whole table back.
				// Setting PaletteCount in between would replace those entries with defaults.
				_theObject.SetPalette(_palette, startIndex, count);
			}
			catch(Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.GetLookupTable()
		{
			try
			{
				// Same read/edit/write cycle as the palette, through LookupTable and
				// SetLookupTable. A missing table raises ArgumentException rather than leaving the
				// old buffer.
				_lookupTable = _theObject.GetLookupTable();
				if(_lookupTable == null)
				{
					throw new ArgumentException("No Lookup Table Available.");
				}
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.SetLookupTable()
		{
			try
			{
				_theObject.SetLookupTable(_lookupTable);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.GetPaintLookupTable()
		{
			try
			{
				// The paint lookup table is a byte array, read through PaintLookupTable and
				// written back with SetPaintLookupTable.
				_paintLookupTable = _theObject.GetPaintLookupTable();
				if(_paintLookupTable == null)
				{
					throw new ArgumentException("No Paint Lookup Table Available.");
				}
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.SetPaintLookupTable()
		{
			try
			{
				_theObject.SetPaintLookupTable(_paintLookupTable);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.MakeRegionEmpty()
		{
			_theObject.MakeRegionEmpty();
		}

		int IRasterImage.CalculateRegionMaximumClipSegments()
		{
			return _theObject.CalculateRegionMaximumClipSegments();
		}

		int IRasterImage.GetRegionClipSegments(int row, int segmentsBufferOffset)
		{
			// Segments are written into _regionClipSegmentsBuffer starting at
			// segmentsBufferOffset, so the buffer must already be sized through
			// RegionClipSegmentsBufferCount. CalculateRegionMaximumClipSegments above is the
			// companion count query, and the results are read through RegionClipSegmentsBuffer.
			return _theObject.GetRegionClipSegments(row, _regionClipSegmentsBuffer, segmentsBufferOffset);
		}

		void IRasterImage.FrameRegion(int hdc, RasterRegionXForm xform, int frameIndex)
		{
			try
			{
				// A null xform is passed on as null; otherwise its library object is unwrapped.
				// Every xform-taking region method below repeats this step.
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				IntPtr hdcObj = new IntPtr(hdc);
				// FrameRegion needs a Graphics, so one is built over the caller's handle.
				// FillRegion below passes the raw handle instead.
				Graphics graphics = Graphics.FromHdc(hdcObj);

				_theObject.FrameRegion(graphics, xformObj, frameIndex);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.FillRegion(int hdc, RasterRegionXForm xform, RasterColor color)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				IntPtr hdcObj = new IntPtr(hdc);

				// A null color throws NullReferenceException inside the try, which surfaces as
				// ArgumentException.
				_theObject.FillRegion(hdcObj, xformObj, (Leadtools.RasterColor)color.TheObject);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.CalculateRegionArea()
		{
			return (int)_theObject.CalculateRegionArea();
		}

		Rectangle IRasterImage.GetRegionBounds(RasterRegionXForm xform)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// FromRectangle converts the library's bounds into this assembly's Rectangle. The
				// clipped variant below differs only in the library call.
				return Rectangle.FromRectangle(_theObject.GetRegionBounds(xformObj));
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		Rectangle IRasterImage.GetRegionBoundsClipped(RasterRegionXForm xform)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				return Rectangle.FromRectangle(_theObject.GetRegionBoundsClipped(xformObj));
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.RegionToGdiPlusRegion(RasterRegionXForm xform)
		{
			int rgn;

			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// The library produces a GDI+ Region. The code then turns it into a GDI region
				// handle, which COM callers receive as an int.
				System.Drawing.Region regionObj = _theObject.RegionToGdiPlusRegion(xformObj);
				
				// GetHrgn needs a Graphics. One is made over a bitmap of this image's size, so the
				// region is converted in the image's own space and no GDI bitmap handle is left behind.
				Bitmap image = new Bitmap(_theObject.Width, _theObject.Height);

				Graphics graphics = System.Drawing.Graphics.FromImage(image);

				// GetHrgn returns a new GDI region handle that the caller owns and must release,
				// for example with DeleteObject.
				rgn = regionObj.GetHrgn(graphics).ToInt32();
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

			return rgn;
		}

		bool IRasterImage.RegionContains(int row, int col)
		{
			return _theObject.RegionContains(row, col);
		}

		void IRasterImage.OffsetRegion(int rowOffset, int colOffset)
		{
			_theObject.OffsetRegion(rowOffset, colOffset);
		}

		void IRasterImage.FlipRegion()
		{
			_theObject.FlipRegion();
		}

		void IRasterImage.ReverseRegion()
		{
			_theObject.ReverseRegion();
		}

		void IRasterImage.AddGdiRegionToRegion(RasterRegionXForm xform, int region, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// The int is treated as an HRGN and passed straight to the library.
				// AddGdiPlusRegionToRegion below wraps the same kind of handle in a GDI+ Region
				// first.
				IntPtr hrgn = new System.IntPtr(region);

				_theObject.AddGdiRegionToRegion(xformObj, hrgn, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddGdiPlusRegionToRegion(RasterRegionXForm xform, int region, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				IntPtr hrgn = new System.IntPtr(region);
				// Region.FromHrgn builds a GDI+ Region from the handle's shape. The caller still
				// owns the handle.
				System.Drawing.Region regionObj = System.Drawing.Region.FromHrgn(hrgn);

				_theObject.AddGdiPlusRegionToRegion(xformObj, regionObj, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddRectangleToRegion(RasterRegionXForm xform, Rectangle rc, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// The rectangle is converted with ToRectangle, and the combine mode decides how it
				// merges with the existing region. The ellipse and round-rectangle methods below
				// follow the same path.
				_theObject.AddRectangleToRegion(xformObj, rc.ToRectangle(), (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddEllipseToRegion(RasterRegionXForm xform, Rectangle rc, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				_theObject.AddEllipseToRegion(xformObj, rc.ToRectangle(), (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddRoundRectangleToRegion(RasterRegionXForm xform, Rectangle rc, Size ellipse, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// The corner size is converted with ToSize, the same way the rectangle uses
				// ToRectangle.
				_theObject.AddRoundRectangleToRegion(xformObj, rc.ToRectangle(), ellipse.ToSize(), (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddPolygonToRegion(RasterRegionXForm xform, FillMode fillMode, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// The polygon vertices come from _points, so PointsCount must be set and every
				// vertex filled through Points beforehand. For example, three points give a
				// triangle. An unallocated buffer passes null to the library.
				_theObject.AddPolygonToRegion(xformObj, _points, (System.Drawing.Drawing2D.FillMode)fillMode, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddCurveToRegion(RasterRegionXForm xform, float tension, FillMode fillMode, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// Reads the same _points buffer as the polygon method, so one set of vertices can
				// feed a polygon, a curve or Beziers.
				_theObject.AddCurveToRegion(xformObj, _points, tension, (System.Drawing.Drawing2D.FillMode)fillMode, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddCurveToRegion(RasterRegionXForm xform, RasterCurve curve, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// This overload takes its points from the RasterCurve wrapper instead of _points.
				// A null curve is passed on as null.
				_theObject.AddCurveToRegion(xformObj, curve == null ? null : (Leadtools.RasterCurve)curve.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddBeziersToRegion(RasterRegionXForm xform, FillMode fillMode, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// The Bezier control points are also read from _points.
				_theObject.AddBeziersToRegion(xformObj, _points, (System.Drawing.Drawing2D.FillMode)fillMode, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.GetRegionData(RasterRegionXForm xform)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// Replaces _regionDataBuffer with the serialized region. A region can be saved as
				// bytes through RegionDataBuffer, then restored on another wrapper by sizing and
				// filling that wrapper's buffer and calling AddDataToRegion.
				_regionDataBuffer = _theObject.GetRegionData(xformObj);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddDataToRegion(RasterRegionXForm xform, int dataOffset, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// dataOffset marks where the region data starts within _regionDataBuffer.
				_theObject.AddDataToRegion(xformObj, _regionDataBuffer, dataOffset, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddColorRgbRangeToRegion(RasterColor lowerColor, RasterColor upperColor, RasterRegionCombineMode combineMode)
		{
			// No try block here, so a null color throws NullReferenceException with its own type.
			// The HSV range, single color, magic wand and border methods behave the same way.
			_theObject.AddColorRgbRangeToRegion((Leadtools.RasterColor)lowerColor.TheObject, (Leadtools.RasterColor)upperColor.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
		}

		void IRasterImage.AddColorHsvRangeToRegion(RasterHsvColor lowerColor, RasterHsvColor upperColor, RasterRegionCombineMode combineMode)
		{
			_theObject.AddColorHsvRangeToRegion((Leadtools.RasterHsvColor)lowerColor.TheObject, (Leadtools.RasterHsvColor)upperColor.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
		}

		void IRasterImage.AddColorToRegion(RasterColor color, RasterRegionCombineMode combineMode)
		{
			_theObject.AddColorToRegion((Leadtools.RasterColor)color.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
		}

		RasterImage IRasterImage.CreateMaskFromRegion()
		{
			Leadtools.RasterImage createMaskFromRegionObj = _theObject.CreateMaskFromRegion();
			return createMaskFromRegionObj == null ? null : new RasterImage(createMaskFromRegionObj);
		}

		void IRasterImage.AddMaskToRegion(RasterRegionXForm xform, RasterImage maskImage, RasterRegionCombineMode combineMode)
		{
			try
			{
				Leadtools.RasterRegionXForm xformObj = null;
				if (xform != null)
				{
					xformObj = xform == null ? null : (Leadtools.RasterRegionXForm)xform.TheObject;
				}

				// A null mask is passed on as null. A non-null mask is unwrapped from its
				// TheObject.
				_theObject.AddMaskToRegion(xformObj, maskImage == null ? null : (Leadtools.RasterImage)maskImage.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.AddMagicWandToRegion(int left, int top, RasterColor lowerToleranceColor, RasterColor upperToleranceColor, RasterRegionCombineMode combineMode)
		{
			_theObject.AddMagicWandToRegion(left, top, (Leadtools.RasterColor)lowerToleranceColor.TheObject, (Leadtools.RasterColor)upperToleranceColor.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
		}

		void IRasterImage.AddBorderToRegion(int left, int top, RasterColor borderColor, RasterColor lowerToleranceColor, RasterColor upperToleranceColor, RasterRegionCombineMode combineMode)
		{
			_theObject.AddBorderToRegion(left, top, (Leadtools.RasterColor)borderColor.TheObject, (Leadtools.RasterColor)lowerToleranceColor.TheObject, (Leadtools.RasterColor)upperToleranceColor.TheObject, (Leadtools.RasterRegionCombineMode)combineMode);
		}

		void IRasterImage.Access()
		{
			// Forwarded as is. The row, pixel and compressed accessors below do not call Access or
			// Release themselves.
			_theObject.Access();
		}

		void IRasterImage.Release()
		{
			_theObject.Release();
		}

		int IRasterImage.GetRow(int row, int bufferIndex, int bufferCount)
		{
			try
			{
				// Reads the row into _rowBuffer starting at bufferIndex, for bufferCount bytes,
				// and returns the library's count. Size the buffer first with RowBufferCount, for
				// example BytesPerLine bytes for a full row.
				return _theObject.GetRow(row, _rowBuffer, bufferIndex, bufferCount);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.SetRow(int row, int bufferIndex, int bufferCount)
		{
			try
			{
				// Writes from the same _rowBuffer. Setting RowBufferCount between GetRow and
				// SetRow would allocate a new zeroed array and discard the edited bytes.
				return _theObject.SetRow(row, _rowBuffer, bufferIndex, bufferCount);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.GetRowColumn(int row, int column, int bufferIndex, int bufferCount)
		{
			try
			{
				// Uses _rowColBuffer, which is separate from _rowBuffer, so row and row-column
				// transfers do not overwrite each other.
				return _theObject.GetRowColumn(row, column, _rowColBuffer, bufferIndex, bufferCount);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.SetRowColumn(int row, int column, int bufferIndex, int bufferCount)
		{

			// No try block, so library exceptions keep their own types here, unlike GetRowColumn
			// above.
			return _theObject.SetRowColumn(row, column, _rowColBuffer, bufferIndex, bufferCount); 
		}

		int IRasterImage.GetRowColumnCompressed(int runBufferOffset, int row, int column, int width)
		{
			try
			{
				int ret = 0;
				// The library fills UInt16 runs, while the COM-facing buffer is short[]. A
				// temporary UInt16 array of the same length receives the runs, and a null run
				// buffer gives a length of 0.
				UInt16[] tempCRB = new UInt16[_rowColCompressedrunBuffer == null ? 0 : _rowColCompressedrunBuffer.Length];
				ret = _theObject.GetRowColumnCompressed(_rowColCompressedworkBuffer, tempCRB, runBufferOffset, row, column, width);
				// BlockCopy moves raw bytes, so each run keeps its bit pattern: a run of 40000
				// comes back as short -25536. The byte count is entries × 2, so 100 entries copy
				// 200 bytes. With no run buffer, the null destination makes BlockCopy throw, which
				// surfaces as ArgumentException.
				Buffer.BlockCopy(tempCRB, 0, _rowColCompressedrunBuffer, 0, tempCRB.Length * sizeof(short));
				return ret;
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
            
		}

		void IRasterImage.GetRowCompressed(int runBufferOffset, int row, int lines)
		{
			try
			{
				// Same conversion as GetRowColumnCompressed, using the separate row run and work
				// buffers, for lines rows starting at row.
				UInt16[] tempCRB = new UInt16[_rowCompressedrunBuffer == null ? 0 : _rowCompressedrunBuffer.Length];
				_theObject.GetRowCompressed(_rowCompressedworkBuffer, tempCRB, runBufferOffset, row, lines);
				Buffer.BlockCopy(tempCRB, 0, _rowCompressedrunBuffer, 0, tempCRB.Length * sizeof(short));
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.SetRowColumnCompressed(int runBufferOffset, int row, int column, int width)
		{
			try
			{
				// This is the write direction, so the short runs are copied into the UInt16 array
				// first. A short -1 reaches the library as 65535. Without a run buffer, an empty
				// array is passed.
				UInt16[] tempCRB = new UInt16[_rowColCompressedrunBuffer == null ? 0 : _rowColCompressedrunBuffer.Length];
				if (_rowColCompressedrunBuffer != null)
					Buffer.BlockCopy(_rowColCompressedrunBuffer, 0, tempCRB, 0, tempCRB.Length * sizeof(short));
				return _theObject.SetRowColumnCompressed(_rowColCompressedworkBuffer, tempCRB, runBufferOffset, row, column, width);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

		}

		void IRasterImage.SetRowCompressed(int runBufferOffset, int row, int lines)
		{
			try
			{
				UInt16[] tempCRB = new UInt16[_rowCompressedrunBuffer == null ? 0 : _rowCompressedrunBuffer.Length];
				// Same short-to-UInt16 copy as SetRowColumnCompressed, taken from the row run
				// buffer.
				if (_rowCompressedrunBuffer != null)
					Buffer.BlockCopy(_rowCompressedrunBuffer, 0, tempCRB, 0, tempCRB.Length * sizeof(short));
				_theObject.SetRowCompressed(_rowCompressedworkBuffer, tempCRB, runBufferOffset, row, lines); 
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.ChangeCompression(RasterCompression compression)
		{
			_theObject.ChangeCompression((Leadtools.RasterCompression)compression);
		}

		RasterImage IRasterImage.CreateAlphaImage()
		{
			Leadtools.RasterImage createAlphaImageObj = _theObject.CreateAlphaImage();
			return createAlphaImageObj == null ? null : new RasterImage(createAlphaImageObj);
		}

		void IRasterImage.SetAlphaImage(RasterImage alphaImage)
		{
			_theObject.SetAlphaImage(alphaImage == null ? null : (Leadtools.RasterImage)alphaImage.TheObject);
		}

		int IRasterImage.TranslateColor(RasterImage destImage, int rgb)
		{
			return _theObject.TranslateColor(destImage == null ? null : (Leadtools.RasterImage)destImage.TheObject, rgb);
		}

		void IRasterImage.ChangeHeight(int height)
		{
			_theObject.ChangeHeight(height);
		}

		void IRasterImage.CopyPaletteTo(RasterImage destImage)
		{
			_theObject.CopyPaletteTo(destImage == null ? null : (Leadtools.RasterImage)destImage.TheObject);
		}

		RasterColor IRasterImage.GetPixelColor(int row, int column)
		{
			// Each call returns a new wrapper around the library color. SetPixelColor below
			// unwraps its argument by cast, and a null color throws.
			return new RasterColor(_theObject.GetPixelColor(row, column));
		}

		void IRasterImage.SetPixelColor(int row, int column, RasterColor color)
		{
			_theObject.SetPixelColor(row, column, (Leadtools.RasterColor)color.TheObject);
		}

		void IRasterImage.GetPixelData(int row, int column)
		{
			try
			{
				// Replaces _pixelDataBuffer with the pixel's bytes. SetPixelData writes that same
				// buffer back, so a pixel can be read, edited through PixelDataBuffer and written
				// back.
				_pixelDataBuffer = _theObject.GetPixelData(row, column);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.SetPixelData(int row, int column)
		{
			try
			{
				_theObject.SetPixelData(row, column, _pixelDataBuffer);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.CopyData(int dataOffset)
		{
			try
			{
				// Passes _copyDataBuffer and dataOffset to the library. Size the buffer through
				// CopyDataBufferCount beforehand.
				_theObject.CopyData(_copyDataBuffer, dataOffset);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.SetUserData()
		{
			try
			{
				// This is the same unmanaged copy as the User-flag constructor path: allocate,
				// copy _userDataBuffer in, and pass the block with its length. A null buffer makes
				// Marshal.Copy throw, which is reported as ArgumentException.
				IntPtr data = Marshal.AllocHGlobal(_userDataBuffer == null ? 0 : _userDataBuffer.Length);
				Marshal.Copy(_userDataBuffer, 0, data, _userDataBuffer == null ? 0 : _userDataBuffer.Length);
				_theObject.SetUserData(data, (long)(_userDataBuffer == null ? 0 : _userDataBuffer.Length));
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.FlipViewPerspective(bool horizontal)
		{
			_theObject.FlipViewPerspective(horizontal);
		}

		void IRasterImage.RotateViewPerspective(int degrees)
		{
			_theObject.RotateViewPerspective(degrees);
		}

		void IRasterImage.ChangeViewPerspective(RasterViewPerspective viewPerspective)
		{
			_theObject.ChangeViewPerspective((Leadtools.RasterViewPerspective)viewPerspective);
		}

		Point IRasterImage.PointFromImage(RasterViewPerspective viewPerspective, Point pt)
		{
			// Point conversion runs in both directions through this assembly's Point type. The
			// rectangle variants below do the same with Rectangle.
			return Point.FromPoint(_theObject.PointFromImage((Leadtools.RasterViewPerspective)viewPerspective, pt.ToPoint()));
		}

		Point IRasterImage.PointToImage(RasterViewPerspective viewPerspective, Point pt)
		{
			return Point.FromPoint(_theObject.PointToImage((Leadtools.RasterViewPerspective)viewPerspective, pt.ToPoint()));
		}

		Rectangle IRasterImage.RectangleFromImage(RasterViewPerspective viewPerspective, Rectangle rc)
		{
			return Rectangle.FromRectangle(_theObject.RectangleFromImage((Leadtools.RasterViewPerspective)viewPerspective, rc.ToRectangle()));
		}

		Rectangle IRasterImage.RectangleToImage(RasterViewPerspective viewPerspective, Rectangle rc)
		{
			return Rectangle.FromRectangle(_theObject.RectangleToImage((Leadtools.RasterViewPerspective)viewPerspective, rc.ToRectangle()));
		}

		void IRasterImage.StartDithering(int colors)
		{
			try
			{
				// Uses _ditheringPalette as it stands, so DitheringPaletteCount and
				// DitheringPalette are set first. DitherLine then converts lines from
				// _ditherLineSrcBuffer into _ditherLineDestBuffer, and StopDithering ends the
				// sequence.
				_theObject.StartDithering(_ditheringPalette, colors);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.DitherLine(int srcBufferOffset, int destBufferOffset)
		{
			try
			{
				// Each offset is an index into its own buffer, so several lines can share one pair
				// of buffers.
				_theObject.DitherLine(_ditherLineSrcBuffer, srcBufferOffset, _ditherLineDestBuffer, destBufferOffset);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.StopDithering()
		{
			_theObject.StopDithering();
		}

		void IRasterImage.WindowLevel(int lowBit, int highBit, RasterWindowLevelMode mode)
		{
			try
			{
				// _windowLevelPalette comes either from WindowLevelPaletteCount plus its entries,
				// or from the WindowLevelPalette setter, which takes another wrapper's array.
				_theObject.WindowLevel(lowBit, highBit, _windowLevelPalette, (Leadtools.RasterWindowLevelMode)mode);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.GetNearestBitsPerPixel(PixelFormat pixelFormat)
		{
			// A static library query, so it needs no wrapped image. IsValidBitsPerPixelGdiPlus
			// below is the same.
			return Leadtools.RasterImage.GetNearestBitsPerPixel((System.Drawing.Imaging.PixelFormat)pixelFormat);
		}

		bool IRasterImage.IsValidBitsPerPixelGdiPlus(int bitsPerPixel)
		{
			return Leadtools.RasterImage.IsValidBitsPerPixelGdiPlus(bitsPerPixel);
		}

		RasterGdiPlusIncompatibleReason IRasterImage.TestGdiPlusCompatible(bool noPalette)
		{
			return (RalteRex.RasterGdiPlusIncompatibleReason)_theObject.TestGdiPlusCompatible(noPalette);
		}

		System.Drawing.Image IRasterImage.ChangeToGdiPlusImage(ChangeToGdiPlusImageFlags flags)
		{
			// Returns the GDI+ image from the library directly as System.Drawing.Image.
			// ConvertToGdiPlusImage below differs only in the library call.
			return _theObject.ChangeToGdiPlusImage((Leadtools.ChangeToGdiPlusImageFlags)flags);
		}

		System.Drawing.Image IRasterImage.ConvertToGdiPlusImage()
		{
			return _theObject.ConvertToGdiPlusImage();
		}

		void IRasterImage.MakeGdiPlusCompatible(PixelFormat pixelFormat, bool noPalette)
		{
			_theObject.MakeGdiPlusCompatible((System.Drawing.Imaging.PixelFormat)pixelFormat, noPalette);
		}

		int IRasterImage.CreateLeadDC()
		{
			try
			{
				IntPtr hDC = _theObject.CreateLeadDC();
				// The device context handle goes to the caller as an int. Pass it back to
				// DeleteLeadDC below, which calls a static library method and needs no wrapped
				// image.
				return hDC.ToInt32();
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.DeleteLeadDC(int hdc)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				Leadtools.RasterImage.DeleteLeadDC(hdcObj);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.Underlay(RasterImage underlayImage, RasterImageUnderlayFlags flags)
		{
			_theObject.Underlay(underlayImage == null ? null : (Leadtools.RasterImage)underlayImage.TheObject, (Leadtools.RasterImageUnderlayFlags)flags);
		}

		void IRasterImage.GetPaintColors(int hdc)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				Graphics graphics = Graphics.FromHdc(hdcObj);
				// Replaces _paintColorsPalette with the colors for the caller's device. The caller
				// reads them through PaintColorsPalette.
				_paintColorsPalette = _theObject.GetPaintColors(graphics);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.GetPaintPalette(int hdc)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				Graphics graphics = Graphics.FromHdc(hdcObj);
				// The library yields a GDI+ ColorPalette. Its entries go through a RasterColor
				// array, then into _paintPalette, which is exposed read-only through PaintPalette.
				ColorPalette palette = _theObject.GetPaintPalette(graphics);
				RasterColor[] array = new RasterColor[palette.Entries.Length];
				
				//For some reason copying the value of structure that has an object member (the RasterColor::m_theObject), the one that is in the ColorPalette.Entries will not be valid any more, so we need to also retriev the objects.
				for (int i = 0; i < palette.Entries.Length; i++)
				{
					array[i].TheObject = palette.Entries[i];
				}

				// The new array has one slot per palette entry. An empty ColorPalette gives an
				// empty, non-null _paintPalette.
				_paintPalette = new Leadtools.RasterColor[array.Length];
				for (int i = 0; i < array.Length; i++)
				{
					_paintPalette[i] = (Leadtools.RasterColor)array[i].TheObject;
				}
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		int IRasterImage.GetPaintHPalette(int hdc)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				IntPtr paintHPalette = _theObject.GetPaintHPalette(hdcObj);
				// The palette handle is returned as int, like the other handles in this class.
				return paintHPalette.ToInt32();
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		Rectangle IRasterImage.CalculatePaintModeRectangle(int sourceWidth, int sourceHeight, Rectangle destinationRectangle, RasterPaintSizeMode sizeMode, RasterPaintAlignMode horizontalAlignMode, RasterPaintAlignMode verticalAlignMode)
		{
			// A static library computation, so it needs no wrapped image. It places a sourceWidth
			// × sourceHeight source inside destinationRectangle according to the size and
			// alignment modes.
			return new Rectangle(Leadtools.RasterImage.CalculatePaintModeRectangle(sourceWidth, sourceHeight, destinationRectangle.ToRectangle(), (Leadtools.RasterPaintSizeMode)sizeMode, (Leadtools.RasterPaintAlignMode)horizontalAlignMode, (Leadtools.RasterPaintAlignMode)verticalAlignMode));
		}

		void IRasterImage.Paint(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				// A null properties argument throws inside the try and surfaces as
				// ArgumentException. The three Paint overloads differ only in which rectangles
				// they pass.
				_theObject.Paint(hdcObj, srcRect.ToRectangle(), srcClipRect.ToRectangle(), destRect.ToRectangle(), destClipRect.ToRectangle(), (Leadtools.RasterPaintProperties)properties.TheObject);

			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.Paint(int hdc, Rectangle srcRect, Rectangle destRect, RasterPaintProperties properties)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				_theObject.Paint(hdcObj, srcRect.ToRectangle(), destRect.ToRectangle(), (Leadtools.RasterPaintProperties)properties.TheObject);

			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.Paint(int hdc, Rectangle destRect, RasterPaintProperties properties)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				_theObject.Paint(hdcObj, destRect.ToRectangle(), (Leadtools.RasterPaintProperties)properties.TheObject);

			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.PaintBuffer(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, int bufferOffset, int row, int count, RasterPaintProperties properties)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				// Paints from _paintBuffer, read from bufferOffset, with row and count passed
				// through. Size and fill the buffer through PaintBufferCount and
				// PaintBufferProperty first.
				_theObject.PaintBuffer(hdcObj, srcRect.ToRectangle(), srcClipRect.ToRectangle(), destRect.ToRectangle(), destClipRect.ToRectangle(), _paintBuffer, bufferOffset, row, count, (Leadtools.RasterPaintProperties)properties.TheObject);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.PaintRegion(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				_theObject.PaintRegion(hdcObj, srcRect.ToRectangle(), srcClipRect.ToRectangle(), destRect.ToRectangle(), destClipRect.ToRectangle(), (Leadtools.RasterPaintProperties)properties.TheObject);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.PaintRegionBuffer(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, int bufferOffset, int row, int count, RasterPaintProperties properties)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				// _paintRegionBuffer is the counterpart for region painting and is exposed as
				// PaintedRegionBuffer.
				_theObject.PaintRegionBuffer(hdcObj, srcRect.ToRectangle(), srcClipRect.ToRectangle(), destRect.ToRectangle(), destClipRect.ToRectangle(), _paintRegionBuffer, bufferOffset, row, count, (Leadtools.RasterPaintProperties)properties.TheObject);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		void IRasterImage.PaintCmykPlanes(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties, object colorConverter)
		{
			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				// colorConverter is passed through as a plain object, with no unwrapping.
				_theObject.PaintCmykPlanes(hdcObj, srcRect.ToRectangle(), srcClipRect.ToRectangle(), destRect.ToRectangle(), destClipRect.ToRectangle(), (Leadtools.RasterPaintProperties)properties.TheObject, colorConverter);
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}
		}

		RasterImage IRasterImage.FromDib(int hdib)
		{
			IntPtr hdibObj = new IntPtr(hdib);
			// Static on the library, so it works even when this wrapper holds no image. The result
			// is a fresh wrapper, and this one is unchanged.
			Leadtools.RasterImage fromDibObj = Leadtools.RasterImage.FromDib(hdibObj);
			return fromDibObj == null ? null : new RasterImage(fromDibObj);
		}

		RasterImage IRasterImage.FromHBitmap(int hdc, int hbitmap, int hpalette)
		{
			IntPtr hdcObj = new IntPtr(hdc);
			IntPtr hbitmapObj = new IntPtr(hbitmap);
			IntPtr hpaletteObj = new IntPtr(hpalette);
			// Both FromHBitmap overloads call static library methods and return a new wrapper. The
			// device context is optional.
			Leadtools.RasterImage fromHBitmapObj = Leadtools.RasterImage.FromHBitmap(hdcObj, hbitmapObj, hpaletteObj);
			return fromHBitmapObj == null ? null : new RasterImage(fromHBitmapObj);
		}

		RasterImage IRasterImage.FromHBitmap(int hbitmap, int hpalette)
		{
			IntPtr hbitmapObj = new IntPtr(hbitmap);
			IntPtr hpaletteObj = new IntPtr(hpalette);
			Leadtools.RasterImage fromHBitmapObj = Leadtools.RasterImage.FromHBitmap(hbitmapObj, hpaletteObj);
			return fromHBitmapObj == null ? null : new RasterImage(fromHBitmapObj);
		}

		int IRasterImage.ToDib(RasterConvertToDibType type)
		{
			int dib;

			try
			{
				// The library's handle is cast to IntPtr and narrowed with ToInt32 for COM
				// callers.
				dib = ((IntPtr)_theObject.ToDib((Leadtools.RasterConvertToDibType)type)).ToInt32();
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

			return dib;
		}

		int IRasterImage.ToHBitmap(int hdc)
		{
			int hbitmap;

			try
			{
				IntPtr hdcObj = new IntPtr(hdc);
				// Same handle narrowing as ToDib, with the caller's device context passed to the
				// library.
				hbitmap = ((IntPtr)_theObject.ToHBitmap(hdcObj)).ToInt32();
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

			return hbitmap;
		}

		int IRasterImage.ToHBitmap()
		{
			int hbitmap;

			try
			{
				hbitmap = ((IntPtr)_theObject.ToHBitmap()).ToInt32();
			}
			catch (Exception ex)
			{
				throw new ArgumentException(ex.Message);
			}

			return hbitmap;
		}

		void IRasterImage.CopyMetadataTo(RasterImage image, RasterMetadataFlags flags)
		{
			_theObject.CopyMetadataTo(image == null ? null : (Leadtools.RasterImage)image.TheObject, (Leadtools.RasterMetadataFlags)flags);
		}

		RasterImage IRasterImage.GetOverlayImage(int index, RasterGetSetOverlayImageMode mode)
		{
			Leadtools.RasterImage getOverlayImageObj = _theObject.GetOverlayImage(index, (Leadtools.RasterGetSetOverlayImageMode)mode);
			return getOverlayImageObj == null ? null : new RasterImage(getOverlayImageObj);
		}

		void IRasterImage.SetOverlayImage(int index, RasterImage overlayImage, RasterGetSetOverlayImageMode mode)
		{
			_theObject.SetOverlayImage(index, overlayImage == null ? null : (Leadtools.RasterImage)overlayImage.TheObject, (Leadtools.RasterGetSetOverlayImageMode)mode);
		}

		void IRasterImage.SetOverlayImageSize(int index, int width, int height)
		{
			_theObject.SetOverlayImageSize(index, width, height);
		}

		void IRasterImage.EnableEvent(RasterImageEventsIDs EventNameStringId)
		{            
			// Only OnChanged is handled, and any other id is ignored. Each call adds one more
			// subscription, so enabling twice makes OnChanged fire twice per change until
			// DisableEvent is called twice.
			switch(EventNameStringId)
			{
				case RasterImageEventsIDs.OnChanged:
				{
					_theObject.Changed += new EventHandler<Leadtools.RasterImageChangedEventArgs>(MyRasterImageChangedEventHandler);
				}
				break;
			}
		}

		void IRasterImage.DisableEvent(RasterImageEventsIDs EventNameStringId)
		{            
			switch(EventNameStringId)
			{
				case RasterImageEventsIDs.OnChanged:
				{
					// Removing with a new delegate works because delegates for the same method and
					// target compare equal. One call removes one subscription.
					_theObject.Changed -= new EventHandler<Leadtools.RasterImageChangedEventArgs>(MyRasterImageChangedEventHandler);
				}
				break;
			}
		}
	
		#endregion

		#region Public PROPERTY/METHODS(Buffers)

		IRasterColorIndexProperty IRasterImage.Palette
		{
			// Unlike the byte and short buffers, Palette returns a wrapper even when _palette is
			// null. LookupTable, Points and PaintColorsPalette do the same.
			get { return new RasterColorIndexProperty(_palette); }
		}

		int IRasterImage.PaletteCount
		{
			get
			{
				if (_palette != null) 
				{
					return _palette.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				// Allocates a fresh array of the given length even when the size is unchanged,
				// dropping any entries read by GetPalette. For example, PaletteCount = 16 gives 16
				// default colors. Every Count setter below behaves the same way.
				_palette = new Leadtools.RasterColor[value];
			}
		}

		IRasterColorIndexProperty IRasterImage.LookupTable
		{
			get { return new RasterColorIndexProperty(_lookupTable); }
		}

		int IRasterImage.LookupTableCount
		{
			get
			{
				if (_lookupTable != null) 
				{
					return _lookupTable.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_lookupTable = new Leadtools.RasterColor[value];
			}
		}

		IByteIndexProperty IRasterImage.PaintLookupTable
		{
			// Returns null, not an empty wrapper, while the buffer is unallocated. The other byte,
			// short and Int32 buffer properties do the same.
			get { return _paintLookupTable == null ? null : (IByteIndexProperty)new ByteIndexProperty(_paintLookupTable); }
		}

		int IRasterImage.PaintLookupTableCount
		{
			get
			{
				if (_paintLookupTable != null) 
				{
					return _paintLookupTable.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_paintLookupTable = new byte[value];
			}
		}

		IPointsIndexProperty IRasterImage.Points
		{
			get { return new RalteRex.Points(_points); }
		}

		int IRasterImage.PointsCount
		{
			get
			{
				if (_points != null) 
				{
					return _points.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_points = new System.Drawing.Point[value];
			}
		}

		IByteIndexProperty IRasterImage.RegionDataBuffer
		{
			get { return _regionDataBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_regionDataBuffer); }
		}

		int IRasterImage.RegionDataBufferCount
		{
			get
			{
				if (_regionDataBuffer != null) 
				{
					return _regionDataBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_regionDataBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.RowBuffer
		{
			get { return _rowBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_rowBuffer); }
		}

		int IRasterImage.RowBufferCount
		{
			get
			{
				if (_rowBuffer != null) 
				{
					return _rowBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_rowBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.RowColBuffer
		{
			get { return _rowColBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_rowColBuffer); }
		}

		int IRasterImage.RowColBufferCount
		{
			get
			{
				if (_rowColBuffer != null) 
				{
					return _rowColBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_rowColBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.RowColCompressedWorkBuffer
		{
			get { return _rowColCompressedworkBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_rowColCompressedworkBuffer); }
		}

		int IRasterImage.RowColCompressedWorkBufferCount
		{
			get
			{
				if (_rowColCompressedworkBuffer != null) 
				{
					return _rowColCompressedworkBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_rowColCompressedworkBuffer = new byte[value];
			}
		}

		IShortIndexProperty IRasterImage.RowColCompressedRunBuffer
		{
			get { return _rowColCompressedrunBuffer == null ? null : (IShortIndexProperty)new ShortIndexProperty(_rowColCompressedrunBuffer); }
		}

		int IRasterImage.RowColCompressedRunBufferCount
		{
			get
			{
				if (_rowColCompressedrunBuffer != null) 
				{
					return _rowColCompressedrunBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				// Allocates the short[] that GetRowColumnCompressed fills and
				// SetRowColumnCompressed reads. Size it before either call.
				_rowColCompressedrunBuffer = new short[value];
			}
		}

		IInt32IndexProperty IRasterImage.RegionClipSegmentsBuffer
		{
			get { return _regionClipSegmentsBuffer == null ? null : (IInt32IndexProperty)new Int32IndexProperty(_regionClipSegmentsBuffer); }
		}

		int IRasterImage.RegionClipSegmentsBufferCount
		{
			get
			{
				if (_regionClipSegmentsBuffer != null) 
				{
					return _regionClipSegmentsBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_regionClipSegmentsBuffer = new Int32[value];
			}
		}

		IByteIndexProperty IRasterImage.RowCompressedWorkBuffer
		{
			get { return _rowCompressedworkBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_rowCompressedworkBuffer); }
		}

		int IRasterImage.RowCompressedWorkBufferCount
		{
			get
			{
				if (_rowCompressedworkBuffer != null) 
				{
					return _rowCompressedworkBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_rowCompressedworkBuffer = new byte[value];
			}
		}

		IShortIndexProperty IRasterImage.RowCompressedRunBuffer
		{
			get { return _rowCompressedrunBuffer == null ? null : (IShortIndexProperty)new ShortIndexProperty(_rowCompressedrunBuffer); }
		}

		int IRasterImage.RowCompressedRunBufferCount
		{
			get
			{
				if (_rowCompressedrunBuffer != null) 
				{
					return _rowCompressedrunBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_rowCompressedrunBuffer = new short[value];
			}
		}

		IByteIndexProperty IRasterImage.PixelDataBuffer
		{
			get { return _pixelDataBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_pixelDataBuffer); }
		}

		int IRasterImage.PixelDataBufferCount
		{
			get
			{
				if (_pixelDataBuffer != null) 
				{
					return _pixelDataBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_pixelDataBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.CopyDataBuffer
		{
			get { return _copyDataBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_copyDataBuffer); }
		}

		int IRasterImage.CopyDataBufferCount
		{
			get
			{
				if (_copyDataBuffer != null) 
				{
					return _copyDataBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_copyDataBuffer = new byte[value];
			}
		}

		IRasterColorIndexProperty IRasterImage.DitheringPalette
		{
			get { return _ditheringPalette == null ? null : (IRasterColorIndexProperty)new RasterColorIndexProperty(_ditheringPalette); }
		}

		int IRasterImage.DitheringPaletteCount
		{
			get
			{
				if (_ditheringPalette != null) 
				{
					return _ditheringPalette.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_ditheringPalette = new Leadtools.RasterColor[value];
			}
		}

		IByteIndexProperty IRasterImage.DitherLineSourceBuffer
		{
			get { return _ditherLineSrcBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_ditherLineSrcBuffer); }
		}

		int IRasterImage.DitherLineSourceBufferCount
		{
			get
			{
				if (_ditherLineSrcBuffer != null) 
				{
					return _ditherLineSrcBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_ditherLineSrcBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.DitherLineDestinationBuffer
		{
			get { return _ditherLineDestBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_ditherLineDestBuffer); }
		}

		int IRasterImage.DitherLineDestinationBufferCount
		{
			get
			{
				if (_ditherLineDestBuffer != null) 
				{
					return _ditherLineDestBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_ditherLineDestBuffer = new byte[value];
			}
		}

		RasterColorIndexProperty IRasterImage.WindowLevelPalette
		{
			get { return new RasterColorIndexProperty(_windowLevelPalette); }
			// Takes the wrapper's internal _rasterColorData array reference, so WindowLevel uses
			// the entries held by that wrapper. A null value throws NullReferenceException.
			set { _windowLevelPalette = value._rasterColorData; }
		}

		int IRasterImage.WindowLevelPaletteCount
		{
			get
			{
				if (_windowLevelPalette != null) 
				{
					return _windowLevelPalette.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_windowLevelPalette = new Leadtools.RasterColor[value];
			}
		}

		IRasterColorIndexProperty IRasterImage.PaintColorsPalette
		{
			get { return new RasterColorIndexProperty(_paintColorsPalette); }
		}

		int IRasterImage.PaintColorsPaletteCount
		{
			get
			{
				if (_paintColorsPalette != null) 
				{
					return _paintColorsPalette.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_paintColorsPalette = new Leadtools.RasterColor[value];
			}
		}

		IByteIndexProperty IRasterImage.PaintBufferProperty
		{
			get { return _paintBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_paintBuffer); }
		}

		int IRasterImage.PaintBufferCount
		{
			get
			{
				if (_paintBuffer != null) 
				{
					return _paintBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_paintBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.PaintedRegionBuffer
		{
			get { return _paintRegionBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_paintRegionBuffer); }
		}

		int IRasterImage.PaintedRegionBufferCount
		{
			get
			{
				if (_paintRegionBuffer != null) 
				{
					return _paintRegionBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_paintRegionBuffer = new byte[value];
			}
		}

		IByteIndexProperty IRasterImage.UserDataBuffer
		{
			get { return _userDataBuffer == null ? null : (IByteIndexProperty)new ByteIndexProperty(_userDataBuffer); }
		}

		int IRasterImage.UserDataBufferCount
		{
			get
			{
				if (_userDataBuffer != null) 
				{
					return _userDataBuffer.Length;
				}
				else 
				{
					return 0;
				}
			}
			set
			{
				_userDataBuffer = new byte[value];
			}
		}

		IReadonlyRasterColorIndexProperty IRasterImage.PaintPalette
		{
			// A read-only view, since this palette is only filled by GetPaintPalette.
			get { return new ReadonlyRasterColorIndexProperty(_paintPalette); }
		}

		int IRasterImage.PaintPaletteCount
		{
			get
			{
				if (_paintPalette != null) 
				{
					return _paintPalette.Length;
				}
				else 
				{
					return 0;
				}
			}
		}

		#endregion

		#region Leadtools Transparency

		internal System.Drawing.Image ToImage()
		{
			// Returns null when no image is wrapped. Otherwise it goes through an HBITMAP from the
			// library to build a GDI+ image.
			System.Drawing.Image image = _theObject == null ? null : System.Drawing.Image.FromHbitmap(_theObject.ToHBitmap());
			return image;
		}

		internal static RasterImage FromImage(System.Drawing.Image image)
		{
			// Static helper for other code in this assembly. It wraps a new library image built
			// from a GDI+ image.
			Leadtools.RasterImage leadRasterImage = new Leadtools.RasterImage(image);
			return new RasterImage(leadRasterImage);
		}
		#endregion

		#region Event Handlers
		private void MyRasterImageChangedEventHandler(object sender, Leadtools.RasterImageChangedEventArgs e)
		{
			// The null check lets the library event fire safely when no COM sink is attached. The
			// flags are cast by number to this assembly's enum.
			if(OnChanged != null) OnChanged((RasterImageChangedFlags)e.Flags);
		}
		#endregion

		#endregion

		#region Events
		/// <summary>
		/// Raised only while EnableEvent has subscribed the handler. It reaches COM clients through
		/// the ComSourceInterfaces attribute on the class.
		/// </summary>
		public event RasterImageChangedDelegate OnChanged;
		#endregion

	}
	#endregion
	#endregion
	#endregion
}
#pragma warning restore 0108			// Restore warning
#pragma warning restore 0109			// Restore warning
#pragma warning restore 1591			// Restore warning
#pragma warning restore 1573			// Restore warning
