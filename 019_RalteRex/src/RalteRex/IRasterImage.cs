/*
 * Declares the late-bound COM view of a LEADTOOLS RasterImage. Each property and method carries an
 * explicit DispId, and callers reach members through IDispatch by that number. Leadtools types
 * such as RasterImage, RasterColor and the flag enums appear directly in the signatures. Device
 * contexts, bitmaps, palettes, DIBs and regions pass as int handles. Methods that move pixel,
 * region, dither or paint data take integer offsets, rows and counts instead of arrays. For those
 * operations the interface declares indexed buffer properties, most with a settable count beside
 * them.
 */
namespace RalteRex
{
   using System;
   using System.Drawing;
   using System.Drawing.Drawing2D;
   using System.Drawing.Imaging;
   using System.Runtime.InteropServices;
   using System.Runtime.Serialization;
   using System.Security.Permissions;
   using Leadtools;

   /// <summary>
   /// The Guid fixes the identity that registered COM clients bind to. Changing it, or moving a
   /// member to a different DispId, breaks callers that were built or scripted against the current
   /// numbers.
   /// </summary>
   [ComVisible(true)]
   [Guid("0165026C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterImage {
      [DispId(1)]
      int MaxRegionFrameIndex {
         get;
      }

      [DispId(2)]
      int MaxOverlays {
         get;
      }

      /// <summary>
      /// The Ctor overloads stand in for parameterised constructors, because COM creates objects
      /// through a parameterless constructor. Each overload has its own DispId (3, 4, 5), and type
      /// library export gives overloads decorated names such as Ctor_2, so late-bound callers
      /// should select them by DispId.
      /// </summary>
      [DispId(3)]
      void Ctor(RasterImage srcImage);

      [DispId(4)]
      void Ctor(System.Drawing.Image srcImage);

      [DispId(5)]
      void Ctor(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective);

      [DispId(6)]
      int OverlayCount {
         get;
      }

      /// <summary>
      /// Collections such as Markers, Comments, GeoKeys and Tags come back as index-property
      /// interfaces rather than arrays, so a caller reads each entry through that interface's own
      /// members.
      /// </summary>
      [DispId(7)]
      IMarkersIndexProperty Markers {
         get;
      }

      [DispId(8)]
      ICommentsIndexProperty Comments {
         get;
      }

      [DispId(9)]
      ITagsIndexProperty GeoKeys {
         get;
      }

      [DispId(10)]
      ITagsIndexProperty Tags {
         get;
      }

      [DispId(11)]
      PixelFormat NearestGdiPlusPixelFormat {
         get;
      }

      /// <summary>
      /// Typed as the concrete RasterImageMemoryInformation, not the IRasterImageMemoryInformation
      /// interface declared alongside it, and settable as a whole value.
      /// </summary>
      [DispId(12)]
      RasterImageMemoryInformation MemoryInformation {
         get;
         set;
      }

      [DispId(13)]
      RasterImageFormat OriginalFormat {
         get;
         set;
      }

      [DispId(14)]
      RasterGrayscaleMode GrayscaleMode {
         get;
      }

      /// <summary>
      /// Typed object, so under IDispatch it crosses as a VARIANT and the caller has to inspect
      /// what it holds; Data (33) and the colorConverter argument of PaintCmykPlanes work the same
      /// way.
      /// </summary>
      [DispId(15)]
      object DitherData {
         get;
      }

      [DispId(16)]
      bool IsGray {
         get;
      }

      [DispId(17)]
      bool IsFlipped {
         get;
      }

      [DispId(18)]
      bool IsRotated {
         get;
      }

      [DispId(19)]
      bool IsBasic {
         get;
      }

      [DispId(20)]
      bool NoRegionClip {
         get;
         set;
      }

      [DispId(21)]
      bool UsePaintLookupTable {
         get;
         set;
      }

      [DispId(22)]
      bool UseLookupTable {
         get;
         set;
      }

      [DispId(23)]
      bool IsMirrored {
         get;
      }

      [DispId(24)]
      bool Signed {
         get;
         set;
      }

      [DispId(25)]
      bool Transparent {
         get;
         set;
      }

      [DispId(26)]
      bool IsGlobalMemory {
         get;
      }

      [DispId(27)]
      bool IsSuperCompressed {
         get;
      }

      [DispId(28)]
      bool IsTiled {
         get;
      }

      [DispId(29)]
      bool IsDiskMemory {
         get;
      }

      [DispId(30)]
      bool IsCompressed {
         get;
      }

      [DispId(31)]
      bool IsConventionalMemory {
         get;
      }

      [DispId(32)]
      int DataSize {
         get;
      }

      [DispId(33)]
      object Data {
         get;
      }

      [DispId(34)]
      RasterDitheringMethod DitheringMethod {
         get;
         set;
      }

      [DispId(35)]
      RasterColor TransparentColor {
         get;
         set;
      }

      [DispId(36)]
      int PaintIntensity {
         get;
         set;
      }

      [DispId(37)]
      int PaintContrast {
         get;
         set;
      }

      [DispId(38)]
      int PaintGamma {
         get;
         set;
      }

      [DispId(39)]
      int PaintHighBit {
         get;
         set;
      }

      [DispId(40)]
      int PaintLowBit {
         get;
         set;
      }

      [DispId(41)]
      int MaxValue {
         get;
         set;
      }

      [DispId(42)]
      int MinValue {
         get;
         set;
      }

      [DispId(43)]
      int HighBit {
         get;
         set;
      }

      [DispId(44)]
      int LowBit {
         get;
         set;
      }

      [DispId(45)]
      int YResolution {
         get;
         set;
      }

      [DispId(46)]
      int XResolution {
         get;
         set;
      }

      [DispId(47)]
      bool HasRegion {
         get;
      }

      [DispId(48)]
      RasterByteOrder Order {
         get;
      }

      [DispId(49)]
      RasterViewPerspective ViewPerspective {
         get;
      }

      [DispId(50)]
      int BytesPerLine {
         get;
      }

      [DispId(51)]
      int BitsPerPixel {
         get;
      }

      /// <summary>
      /// Two sets of dimension members are declared: ImageSize with ImageHeight and ImageWidth (52
      /// to 54), and separately Height and Width (55, 56). Nothing in this interface relates one
      /// set to the other.
      /// </summary>
      [DispId(52)]
      Size ImageSize {
         get;
      }

      [DispId(53)]
      int ImageHeight {
         get;
      }

      [DispId(54)]
      int ImageWidth {
         get;
      }

      [DispId(55)]
      int Height {
         get;
      }

      [DispId(56)]
      int Width {
         get;
      }

      [DispId(57)]
      int Page {
         get;
         set;
      }

      [DispId(58)]
      int PageCount {
         get;
      }

      [DispId(59)]
      void UpdateOverlayBits(int index, RasterUpdateOverlayBitsFlags flags);

      /// <summary>
      /// Device contexts pass as int handle values here and in every other hdc argument in this
      /// interface, including the paint, region-drawing, DC and HBitmap members.
      /// </summary>
      [DispId(60)]
      void PaintOverlay(int hdc, int index, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties);

      /// <summary>
      /// DispId 61 is unused, and the numbering skips other values further down (66, 90, 92 and
      /// more). The gaps are harmless, but existing numbers must stay where they are.
      /// </summary>
      [DispId(62)]
      RasterOverlayAttributes GetOverlayAttributes(int index, RasterGetSetOverlayAttributesFlags flags);

      [DispId(63)]
      void UpdateOverlayAttributes(int index, RasterOverlayAttributes attributes, RasterGetSetOverlayAttributesFlags flags);

      /// <summary>
      /// Same signature as ISerializable.GetObjectData, exposed so a COM caller can reach it at
      /// DispId 64.
      /// </summary>
      [DispId(64)]
      void GetObjectData(SerializationInfo info, StreamingContext context);

      /// <summary>
      /// Same shape as IDisposable.Dispose, reachable by late-bound clients at DispId 65.
      /// </summary>
      [DispId(65)]
      void Dispose();

      /// <summary>
      /// DisableEvents and EnableEvents take no arguments. The per-event switches EnableEvent and
      /// DisableEvent (210, 211) take a RasterImageEventsIDs value instead.
      /// </summary>
      [DispId(67)]
      void DisableEvents();

      [DispId(68)]
      void EnableEvents();

      /// <summary>
      /// Clone is overloaded with and without a Rectangle at DispIds 69 and 70. CloneAll is a
      /// separate name at 71.
      /// </summary>
      [DispId(69)]
      RasterImage Clone(Rectangle rc);

      [DispId(70)]
      RasterImage Clone();

      [DispId(71)]
      RasterImage CloneAll();

      /// <summary>
      /// Page editing comes in single and ranged forms. AddPage and InsertPage return an int, while
      /// the ranged forms take a source image plus a startIndex and count.
      /// </summary>
      [DispId(72)]
      int AddPage(RasterImage image);

      [DispId(73)]
      void AddPages(RasterImage image, int startIndex, int count);

      [DispId(74)]
      void RemovePageAt(int pageIndex);

      [DispId(75)]
      void RemovePages(int startIndex, int count);

      [DispId(76)]
      void RemoveAllPages();

      [DispId(77)]
      int InsertPage(int index, RasterImage image);

      [DispId(78)]
      void InsertPages(int index, RasterImage image, int startIndex, int count);

      [DispId(79)]
      SizeF ImagePhysicalSize(int hdc);

      /// <summary>
      /// Returns nothing and takes no arguments, so whatever it reads can be observed only through
      /// other members. Palette with PaletteCount (212, 213) is the indexed palette this interface
      /// exposes. GetLookupTable, GetPaintLookupTable and GetRegionData have the same void shape.
      /// </summary>
      [DispId(80)]
      void GetPalette();

      /// <summary>
      /// Takes only a start index and a count, with no colour array, so the colours cannot come
      /// from this call's arguments.
      /// </summary>
      [DispId(81)]
      void SetPalette(int startIndex, int count);

      [DispId(82)]
      void GetLookupTable();

      [DispId(83)]
      void SetLookupTable();

      [DispId(84)]
      void GetPaintLookupTable();

      [DispId(85)]
      void SetPaintLookupTable();

      [DispId(86)]
      void MakeRegionEmpty();

      [DispId(87)]
      int CalculateRegionMaximumClipSegments();

      /// <summary>
      /// Results land at an integer offset, not in an array argument. RegionClipSegmentsBuffer
      /// (233), with its count at 234, is the only int32 indexer the interface declares.
      /// </summary>
      [DispId(88)]
      int GetRegionClipSegments(int row, int segmentsBufferOffset);

      [DispId(89)]
      void FrameRegion(int hdc, RasterRegionXForm xform, int frameIndex);

      [DispId(91)]
      void FillRegion(int hdc, RasterRegionXForm xform, RasterColor color);

      [DispId(93)]
      int CalculateRegionArea();

      [DispId(94)]
      Rectangle GetRegionBounds(RasterRegionXForm xform);

      [DispId(95)]
      Rectangle GetRegionBoundsClipped(RasterRegionXForm xform);

      /// <summary>
      /// Returns the region as an int rather than a System.Drawing.Region object.
      /// AddGdiPlusRegionToRegion (102) accepts the same int form.
      /// </summary>
      [DispId(96)]
      int RegionToGdiPlusRegion(RasterRegionXForm xform);

      [DispId(97)]
      bool RegionContains(int row, int col);

      [DispId(98)]
      void OffsetRegion(int rowOffset, int colOffset);

      [DispId(99)]
      void FlipRegion();

      [DispId(100)]
      void ReverseRegion();

      [DispId(101)]
      void AddGdiRegionToRegion(RasterRegionXForm xform, int region, RasterRegionCombineMode combineMode);

      [DispId(102)]
      void AddGdiPlusRegionToRegion(RasterRegionXForm xform, int region, RasterRegionCombineMode combineMode);

      [DispId(103)]
      void AddRectangleToRegion(RasterRegionXForm xform, Rectangle rc, RasterRegionCombineMode combineMode);

      [DispId(104)]
      void AddEllipseToRegion(RasterRegionXForm xform, Rectangle rc, RasterRegionCombineMode combineMode);

      [DispId(105)]
      void AddRoundRectangleToRegion(RasterRegionXForm xform, Rectangle rc, Size ellipse, RasterRegionCombineMode combineMode);

      /// <summary>
      /// Takes no point list. Points with PointsCount (221, 222) is the only point indexer
      /// declared. AddBeziersToRegion and the AddCurveToRegion overload at 108 have the same
      /// point-less shape; the overload at 110 takes a RasterCurve instead.
      /// </summary>
      [DispId(106)]
      void AddPolygonToRegion(RasterRegionXForm xform, FillMode fillMode, RasterRegionCombineMode combineMode);

      [DispId(108)]
      void AddCurveToRegion(RasterRegionXForm xform, float tension, FillMode fillMode, RasterRegionCombineMode combineMode);

      [DispId(110)]
      void AddCurveToRegion(RasterRegionXForm xform, RasterCurve curve, RasterRegionCombineMode combineMode);

      [DispId(111)]
      void AddBeziersToRegion(RasterRegionXForm xform, FillMode fillMode, RasterRegionCombineMode combineMode);

      [DispId(113)]
      void GetRegionData(RasterRegionXForm xform);

      /// <summary>
      /// Region data enters by offset. RegionDataBuffer and RegionDataBufferCount (224, 223) are
      /// the byte indexer and count named for region data.
      /// </summary>
      [DispId(114)]
      void AddDataToRegion(RasterRegionXForm xform, int dataOffset, RasterRegionCombineMode combineMode);

      [DispId(115)]
      void AddColorRgbRangeToRegion(RasterColor lowerColor, RasterColor upperColor, RasterRegionCombineMode combineMode);

      [DispId(116)]
      void AddColorHsvRangeToRegion(RasterHsvColor lowerColor, RasterHsvColor upperColor, RasterRegionCombineMode combineMode);

      [DispId(117)]
      void AddColorToRegion(RasterColor color, RasterRegionCombineMode combineMode);

      [DispId(118)]
      RasterImage CreateMaskFromRegion();

      [DispId(119)]
      void AddMaskToRegion(RasterRegionXForm xform, RasterImage maskImage, RasterRegionCombineMode combineMode);

      [DispId(120)]
      void AddMagicWandToRegion(int left, int top, RasterColor lowerToleranceColor, RasterColor upperToleranceColor, RasterRegionCombineMode combineMode);

      [DispId(121)]
      void AddBorderToRegion(int left, int top, RasterColor borderColor, RasterColor lowerToleranceColor, RasterColor upperToleranceColor, RasterRegionCombineMode combineMode);

      /// <summary>
      /// Declared as a parameterless pair (122, 123). The interface offers no member to query
      /// whether Access is currently in effect.
      /// </summary>
      [DispId(122)]
      void Access();

      [DispId(123)]
      void Release();

      /// <summary>
      /// Row transfers pass a row number, a bufferIndex and a bufferCount instead of an array, so
      /// only scalars cross per call. RowBuffer and RowColBuffer (225, 227), with settable counts
      /// at 226 and 228, are the byte indexers named for these operations.
      /// </summary>
      [DispId(125)]
      int GetRow(int row, int bufferIndex, int bufferCount);

      [DispId(127)]
      int SetRow(int row, int bufferIndex, int bufferCount);

      [DispId(129)]
      int GetRowColumn(int row, int column, int bufferIndex, int bufferCount);

      [DispId(131)]
      int SetRowColumn(int row, int column, int bufferIndex, int bufferCount);

      /// <summary>
      /// The compressed variants take a run-buffer offset. RowColCompressedRunBuffer and
      /// RowCompressedRunBuffer (231, 237) are the only 16-bit indexers declared, and each sits
      /// next to a byte work buffer.
      /// </summary>
      [DispId(135)]
      int GetRowColumnCompressed(int runBufferOffset, int row, int column, int width);

      [DispId(137)]
      void GetRowCompressed(int runBufferOffset, int row, int lines);

      [DispId(139)]
      int SetRowColumnCompressed(int runBufferOffset, int row, int column, int width);

      [DispId(141)]
      void SetRowCompressed(int runBufferOffset, int row, int lines);

      [DispId(142)]
      void ChangeCompression(RasterCompression compression);

      [DispId(143)]
      RasterImage CreateAlphaImage();

      [DispId(144)]
      void SetAlphaImage(RasterImage alphaImage);

      /// <summary>
      /// The source colour passes as a plain int rather than a RasterColor, and the result comes
      /// back as an int.
      /// </summary>
      [DispId(145)]
      int TranslateColor(RasterImage destImage, int rgb);

      [DispId(146)]
      void ChangeHeight(int height);

      [DispId(147)]
      void CopyPaletteTo(RasterImage destImage);

      [DispId(148)]
      RasterColor GetPixelColor(int row, int column);

      [DispId(149)]
      void SetPixelColor(int row, int column, RasterColor color);

      /// <summary>
      /// Takes no buffer argument. PixelDataBuffer with PixelDataBufferCount (239, 240) is the byte
      /// indexer named for pixel data. CopyData and SetUserData pair by name with CopyDataBuffer
      /// (241) and UserDataBuffer (257) in the same way.
      /// </summary>
      [DispId(151)]
      void GetPixelData(int row, int column);

      [DispId(153)]
      void SetPixelData(int row, int column);

      [DispId(154)]
      void CopyData(int dataOffset);

      [DispId(155)]
      void SetUserData();

      [DispId(156)]
      void FlipViewPerspective(bool horizontal);

      [DispId(157)]
      void RotateViewPerspective(int degrees);

      [DispId(158)]
      void ChangeViewPerspective(RasterViewPerspective viewPerspective);

      /// <summary>
      /// Point and rectangle conversions come in From/To pairs. Each pair takes the
      /// RasterViewPerspective to convert against as an explicit argument.
      /// </summary>
      [DispId(159)]
      Point PointFromImage(RasterViewPerspective viewPerspective, Point pt);

      [DispId(160)]
      Point PointToImage(RasterViewPerspective viewPerspective, Point pt);

      [DispId(161)]
      Rectangle RectangleFromImage(RasterViewPerspective viewPerspective, Rectangle rc);

      [DispId(162)]
      Rectangle RectangleToImage(RasterViewPerspective viewPerspective, Rectangle rc);

      /// <summary>
      /// Declared as a start, per-line, stop sequence. DitherLine moves data by source and
      /// destination offsets, and DitherLineSourceBuffer and DitherLineDestinationBuffer (245, 247)
      /// are the indexers named for it. DitheringPalette (243) is a separate colour indexer.
      /// </summary>
      [DispId(163)]
      void StartDithering(int colors);

      [DispId(165)]
      void DitherLine(int srcBufferOffset, int destBufferOffset);

      [DispId(166)]
      void StopDithering();

      [DispId(167)]
      void WindowLevel(int lowBit, int highBit, RasterWindowLevelMode mode);

      [DispId(168)]
      int GetNearestBitsPerPixel(PixelFormat pixelFormat);

      [DispId(169)]
      bool IsValidBitsPerPixelGdiPlus(int bitsPerPixel);

      [DispId(170)]
      RasterGdiPlusIncompatibleReason TestGdiPlusCompatible(bool noPalette);

      [DispId(171)]
      System.Drawing.Image ChangeToGdiPlusImage(ChangeToGdiPlusImageFlags flags);

      [DispId(172)]
      System.Drawing.Image ConvertToGdiPlusImage();

      [DispId(173)]
      void MakeGdiPlusCompatible(PixelFormat pixelFormat, bool noPalette);

      /// <summary>
      /// Returns a DC handle as an int. DeleteLeadDC (176) takes the same int back, so a caller
      /// must keep the value unchanged between the two calls.
      /// </summary>
      [DispId(175)]
      int CreateLeadDC();

      [DispId(176)]
      void DeleteLeadDC(int hdc);

      [DispId(177)]
      void Underlay(RasterImage underlayImage, RasterImageUnderlayFlags flags);

      [DispId(178)]
      void GetPaintColors(int hdc);

      [DispId(179)]
      void GetPaintPalette(int hdc);

      [DispId(180)]
      int GetPaintHPalette(int hdc);

      [DispId(181)]
      Rectangle CalculatePaintModeRectangle(int sourceWidth, int sourceHeight, Rectangle destinationRectangle, RasterPaintSizeMode sizeMode, RasterPaintAlignMode horizontalAlignMode, RasterPaintAlignMode verticalAlignMode);

      /// <summary>
      /// Paint has three overloads (182 to 184) that drop the clip rectangles and then the source
      /// rectangle. Like Ctor, they receive decorated names on type library export.
      /// </summary>
      [DispId(182)]
      void Paint(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties);

      [DispId(183)]
      void Paint(int hdc, Rectangle srcRect, Rectangle destRect, RasterPaintProperties properties);

      [DispId(184)]
      void Paint(int hdc, Rectangle destRect, RasterPaintProperties properties);

      /// <summary>
      /// Rows are given by a buffer offset plus a starting row and count. The byte indexer for this
      /// is named PaintBufferProperty (253), with PaintBufferCount at 254; PaintRegionBuffer has
      /// the same parameter shape.
      /// </summary>
      [DispId(189)]
      void PaintBuffer(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, int bufferOffset, int row, int count, RasterPaintProperties properties);

      [DispId(192)]
      void PaintRegion(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties);

      [DispId(195)]
      void PaintRegionBuffer(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, int bufferOffset, int row, int count, RasterPaintProperties properties);

      [DispId(198)]
      void PaintCmykPlanes(int hdc, Rectangle srcRect, Rectangle srcClipRect, Rectangle destRect, Rectangle destClipRect, RasterPaintProperties properties, object colorConverter);

      /// <summary>
      /// An instance method that returns a new RasterImage from an int DIB handle. The FromHBitmap
      /// overloads (201, 202) do the same from bitmap and palette handles.
      /// </summary>
      [DispId(200)]
      RasterImage FromDib(int hdib);

      [DispId(201)]
      RasterImage FromHBitmap(int hdc, int hbitmap, int hpalette);

      [DispId(202)]
      RasterImage FromHBitmap(int hbitmap, int hpalette);

      /// <summary>
      /// Returns the DIB as an int handle. ToHBitmap (204, 205) likewise returns an int, with or
      /// without a DC.
      /// </summary>
      [DispId(203)]
      int ToDib(RasterConvertToDibType type);

      [DispId(204)]
      int ToHBitmap(int hdc);

      [DispId(205)]
      int ToHBitmap();

      [DispId(206)]
      void CopyMetadataTo(RasterImage image, RasterMetadataFlags flags);

      [DispId(207)]
      RasterImage GetOverlayImage(int index, RasterGetSetOverlayImageMode mode);

      [DispId(208)]
      void SetOverlayImage(int index, RasterImage overlayImage, RasterGetSetOverlayImageMode mode);

      [DispId(209)]
      void SetOverlayImageSize(int index, int width, int height);

      [DispId(210)]
      void EnableEvent(RasterImageEventsIDs EventNameStringId);

      [DispId(211)]
      void DisableEvent(RasterImageEventsIDs EventNameStringId);

      /// <summary>
      /// The indexer itself is get-only. Its length changes through the settable PaletteCount, a
      /// pattern that most of the buffer properties below repeat.
      /// </summary>
      [DispId(212)]
      IRasterColorIndexProperty Palette {
         get;
      }

      [DispId(213)]
      int PaletteCount {
         get;
         set;
      }

      [DispId(215)]
      IRasterColorIndexProperty LookupTable {
         get;
      }

      [DispId(216)]
      int LookupTableCount {
         get;
         set;
      }

      [DispId(218)]
      IByteIndexProperty PaintLookupTable {
         get;
      }

      [DispId(219)]
      int PaintLookupTableCount {
         get;
         set;
      }

      [DispId(221)]
      IPointsIndexProperty Points {
         get;
      }

      [DispId(222)]
      int PointsCount {
         get;
         set;
      }

      [DispId(223)]
      int RegionDataBufferCount {
         get;
         set;
      }

      [DispId(224)]
      IByteIndexProperty RegionDataBuffer {
         get;
      }

      [DispId(225)]
      IByteIndexProperty RowBuffer {
         get;
      }

      [DispId(226)]
      int RowBufferCount {
         get;
         set;
      }

      [DispId(227)]
      IByteIndexProperty RowColBuffer {
         get;
      }

      [DispId(228)]
      int RowColBufferCount {
         get;
         set;
      }

      [DispId(229)]
      IByteIndexProperty RowColCompressedWorkBuffer {
         get;
      }

      [DispId(230)]
      int RowColCompressedWorkBufferCount {
         get;
         set;
      }

      [DispId(231)]
      IShortIndexProperty RowColCompressedRunBuffer {
         get;
      }

      [DispId(232)]
      int RowColCompressedRunBufferCount {
         get;
         set;
      }

      [DispId(233)]
      IInt32IndexProperty RegionClipSegmentsBuffer {
         get;
      }

      [DispId(234)]
      int RegionClipSegmentsBufferCount {
         get;
         set;
      }

      [DispId(235)]
      IByteIndexProperty RowCompressedWorkBuffer {
         get;
      }

      [DispId(236)]
      int RowCompressedWorkBufferCount {
         get;
         set;
      }

      [DispId(237)]
      IShortIndexProperty RowCompressedRunBuffer {
         get;
      }

      [DispId(238)]
      int RowCompressedRunBufferCount {
         get;
         set;
      }

      [DispId(239)]
      IByteIndexProperty PixelDataBuffer {
         get;
      }

      [DispId(240)]
      int PixelDataBufferCount {
         get;
         set;
      }

      [DispId(241)]
      IByteIndexProperty CopyDataBuffer {
         get;
      }

      [DispId(242)]
      int CopyDataBufferCount {
         get;
         set;
      }

      [DispId(243)]
      IRasterColorIndexProperty DitheringPalette {
         get;
      }

      [DispId(244)]
      int DitheringPaletteCount {
         get;
         set;
      }

      [DispId(245)]
      IByteIndexProperty DitherLineSourceBuffer {
         get;
      }

      [DispId(246)]
      int DitherLineSourceBufferCount {
         get;
         set;
      }

      [DispId(247)]
      IByteIndexProperty DitherLineDestinationBuffer {
         get;
      }

      [DispId(248)]
      int DitherLineDestinationBufferCount {
         get;
         set;
      }

      /// <summary>
      /// Unlike the other palettes, this one is typed as the concrete RasterColorIndexProperty and
      /// has a setter, so a caller can replace the whole object rather than only index into it.
      /// </summary>
      [DispId(249)]
      RasterColorIndexProperty WindowLevelPalette {
         get;
         set;
      }

      [DispId(250)]
      int WindowLevelPaletteCount {
         get;
         set;
      }

      [DispId(251)]
      IRasterColorIndexProperty PaintColorsPalette {
         get;
      }

      [DispId(252)]
      int PaintColorsPaletteCount {
         get;
         set;
      }

      [DispId(253)]
      IByteIndexProperty PaintBufferProperty {
         get;
      }

      [DispId(254)]
      int PaintBufferCount {
         get;
         set;
      }

      [DispId(255)]
      IByteIndexProperty PaintedRegionBuffer {
         get;
      }

      [DispId(256)]
      int PaintedRegionBufferCount {
         get;
         set;
      }

      [DispId(257)]
      IByteIndexProperty UserDataBuffer {
         get;
      }

      [DispId(258)]
      int UserDataBufferCount {
         get;
         set;
      }

      /// <summary>
      /// A read-only view with a get-only count. It is the one colour indexer here whose size a
      /// caller cannot set.
      /// </summary>
      [DispId(259)]
      IReadonlyRasterColorIndexProperty PaintPalette {
         get;
      }

      [DispId(260)]
      int PaintPaletteCount {
         get;
      }

      /// <summary>
      /// Get-only counts that pair by name with the Markers, Comments, Tags and GeoKeys indexers at
      /// DispIds 7 to 10.
      /// </summary>
      [DispId(261)]
      int MarkersCount {
         get;
      }

      [DispId(262)]
      int CommentsCount {
         get;
      }

      [DispId(263)]
      int TagsCount {
         get;
      }

      [DispId(264)]
      int GeoKeysCount {
         get;
      }
   }
}
