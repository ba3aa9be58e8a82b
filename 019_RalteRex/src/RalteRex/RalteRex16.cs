/*
 * Declares the COM-visible contract for an imaging wrapper: numeric enums for pixel formats, pens,
 * gradients, dithering, metadata and error codes, indexed-collection interfaces for arrays, a
 * point and rectangle transformer interface, and a change-notification delegate. There is no logic
 * here; every type fixes identities that COM clients bind to. Each type carries a fixed Guid, and
 * the interfaces fix their DispIds, so renumbering an enum member, a DispId or a Guid changes what
 * already-compiled clients see. The indexed interfaces share one shape: an indexer at DispId 1,
 * CopyFrom at DispId 2 and CopyTo at DispId 3. RasterImageChangedDelegate reports changes as a
 * combination of RasterImageChangedFlags bits.
 */
namespace RalteRex
{

using System;
using System.Runtime.InteropServices;
using Leadtools;
using System.Drawing;

/// <summary>
/// Format members are sums of the flag members below plus a low part, so a format can be tested
/// with bitwise AND against Gdi, Indexed, Alpha, PAlpha, Extended or Canonical.
/// </summary>
[Guid("016520ED-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum PixelFormat {
Alpha = 262144,
Canonical = 2097152,
/// <summary>
/// DontCare and Undefined share the value 0, so converting 0 back to a name may give either one,
/// and a switch cannot have separate cases for both.
/// </summary>
DontCare = 0,
Extended = 1048576,
Format16bppArgb1555 = 397319,
Format16bppGrayScale = 1052676,
Format16bppRgb555 = 135173,
Format16bppRgb565 = 135174,
Format1bppIndexed = 196865,
Format24bppRgb = 137224,
/// <summary>
/// Worked example: 2498570 = Canonical 2097152 + Alpha 262144 + Gdi 131072 + 8202, so ANDing this
/// value with Alpha gives 262144 (nonzero) and ANDing it with Indexed gives 0.
/// </summary>
Format32bppArgb = 2498570,
Format32bppPArgb = 925707,
Format32bppRgb = 139273,
Format48bppRgb = 1060876,
Format4bppIndexed = 197634,
Format64bppArgb = 3424269,
Format64bppPArgb = 1851406,
Format8bppIndexed = 198659,
Gdi = 131072,
Indexed = 65536,
/// <summary>
/// Max is 15, far below every Format member, so it is not an upper bound on the format values
/// themselves.
/// </summary>
Max = 15,
PAlpha = 524288,
Undefined = 0,
}

[Guid("016520F5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum LineCap {
/// <summary>
/// AnchorMask is 240 (0xF0); ANDing a cap with it gives nonzero for the anchor caps 16 to 20 and
/// for Custom, and zero for Flat, Square, Round and Triangle, which all lie in 0 to 3.
/// </summary>
AnchorMask = 240,
ArrowAnchor = 20,
/// <summary>
/// Custom is 255, so it passes the AnchorMask test as well; a check for anchor caps must exclude it
/// separately.
/// </summary>
Custom = 255,
DiamondAnchor = 19,
Flat = 0,
NoAnchor = 16,
Round = 2,
RoundAnchor = 18,
Square = 1,
SquareAnchor = 17,
Triangle = 3,
}

[Guid("016520F6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum LineJoin {
Miter = 0,
Bevel = 1,
Round = 2,
MiterClipped = 3,
}

[Guid("01652101-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum PenStyle {
Solid = 0,
Dash = 1,
Dot = 2,
DashDot = 3,
DashDotDot = 4,
/// <summary>
/// Custom is the only style after the five fixed patterns, which run from 0 to 4.
/// </summary>
Custom = 5,
}

[Guid("016520F2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum PenAlignment {
Center = 0,
Inset = 1,
Outset = 2,
/// <summary>
/// Left and Right follow the three values 0 to 2 and keep their fixed numbers 3 and 4 for COM
/// clients.
/// </summary>
Left = 3,
Right = 4,
}

[Guid("016520F7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum LinearGradientMode {
Horizontal = 0,
Vertical = 1,
ForwardDiagonal = 2,
BackwardDiagonal = 3,
}

[Guid("016520F9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum MatrixOrder {
/// <summary>
/// Prepend is 0, so a default-initialized MatrixOrder field means Prepend.
/// </summary>
Prepend = 0,
Append = 1,
}

/// <summary>
/// A dual interface, so clients can call it through the vtable or by DispId. The ref arrays mean an
/// implementation may replace the array the caller holds, so a caller should use the array it gets
/// back after CopyTo rather than a copy taken before.
/// </summary>
[Guid("0165021D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IShortIndexProperty {

	/// <summary>
	/// The indexer is DispId 1 in every indexed interface in this namespace, so a late-bound client
	/// can use the same call pattern for each element type.
	/// </summary>
	[DispId(1)]
	short this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef short</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref short[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef short</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref short[] destination, int sourceIndex,
			int destinationIndex, int length);

}

/// <summary>
/// Same indexer and copy layout as IShortIndexProperty, with float elements.
/// </summary>
[Guid("0165022F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface ISingleIndexProperty {

	[DispId(1)]
	float this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef single</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref float[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef single</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref float[] destination, int sourceIndex,
			int destinationIndex, int length);

}

/// <summary>
/// Unlike the indexed interfaces this one is dispatch-only and has no DispId attributes, so
/// late-bound callers reach Width and Height by name.
/// </summary>
[Guid("01650340-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISize {

	int Width { get; set; }

	int Height { get; set; }
}

[Guid("01650341-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISizeF {

	float Width { get; set; }

	float Height { get; set; }
}

/// <summary>
/// Values go in through CopyFrom as System.Drawing.Size structs but come out through CopyTo and the
/// indexer as ISize objects, so the two directions use different element types.
/// </summary>
[Guid("01650232-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface ISizeIndexProperty {

	/// <summary>
	/// The indexer has no setter, so storing a whole element is only possible through CopyFrom.
	/// </summary>
	[DispId(1)]
	ISize this[int Index] { get; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef System.Drawing.Size</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref Size[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef RalteRex.ISize</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref ISize[] destination, int sourceIndex,
			int destinationIndex, int length);

}

/// <summary>
/// Same layout as the other indexed interfaces, with string elements.
/// </summary>
[Guid("01650238-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IStringIndexProperty {

	[DispId(1)]
	string this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef string</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref string[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef string</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref string[] destination, int sourceIndex,
			int destinationIndex, int length);

}

/// <summary>
/// As with ISizeIndexProperty, CopyFrom takes RasterTagMetadata values while CopyTo fills an
/// IRasterTagMetadata array, so a caller needs different array types for each direction.
/// </summary>
[Guid("01650227-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface ITagsIndexProperty {

	[DispId(1)]
	RasterTagMetadata this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef RalteRex.RasterTagMetadata</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref RasterTagMetadata[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef RalteRex.IRasterTagMetadata</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref IRasterTagMetadata[] destination, int sourceIndex,
			int destinationIndex, int length);

}

/// <summary>
/// Dispatch-only, so every member is reached through its DispId; the numbers skip 1, 4 and 6, and
/// the existing ones must stay fixed. A COM-created object gets no constructor arguments, so a
/// matrix reaches it through Ctor or the Transform setter.
/// </summary>
[Guid("01650216-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ITransformer {

	/// <param name="transform"> As RalteRex.Matrix</param>
	[DispId(2)]
	void Ctor(Matrix transform);

	/// <return type="RalteRex.Matrix"  cref="RalteRex.Matrix"/>
	[DispId(3)]
	Matrix Transform { get; set; }

	/// <summary>
	/// PointToLogical and PointToPhysical take no arguments and return nothing, so any points they
	/// work on must be supplied through the indexed point properties below, and any results read
	/// back through them.
	/// </summary>
	[DispId(5)]
	void PointToLogical();

	[DispId(7)]
	void PointToPhysical();

	/// <param name="rc"> As System.Drawing.RectangleF</param>
	/// <return type="System.Drawing.RectangleF"  cref="System.Drawing.RectangleF"/>
	[DispId(8)]
	RectangleF RectangleToLogical(RectangleF rc);

	/// <param name="rc"> As System.Drawing.RectangleF</param>
	/// <return type="System.Drawing.RectangleF"  cref="System.Drawing.RectangleF"/>
	[DispId(9)]
	RectangleF RectangleToPhysical(RectangleF rc);

	/// <param name="length"> As Single</param>
	/// <return type="Single"  cref="Single"/>
	[DispId(10)]
	float LengthToLogical(float length);

	/// <param name="length"> As Single</param>
	/// <return type="Single"  cref="Single"/>
	[DispId(11)]
	float LengthToPhysical(float length);

	/// <param name="matrix"> As RalteRex.Matrix</param>
	[DispId(12)]
	void TransformPoints(Matrix matrix);

	/// <return type="RalteRex.IPointsFIndexProperty"  cref="RalteRex.IPointsFIndexProperty"/>
	[DispId(13)]
	IPointsFIndexProperty InputPointsF { get; }

	/// <summary>
	/// The input and transform point counts have setters, while the logical and physical counts are
	/// read-only, so a caller can size only the point sets it supplies.
	/// </summary>
	[DispId(14)]
	int InputPointsFCount { get; set; }

	/// <return type="RalteRex.IPointsFIndexProperty"  cref="RalteRex.IPointsFIndexProperty"/>
	[DispId(15)]
	IPointsFIndexProperty TransformPointsF { get; }

	[DispId(16)]
	int TransformPointsFCount { get; set; }

	/// <return type="RalteRex.IPointsFIndexProperty"  cref="RalteRex.IPointsFIndexProperty"/>
	[DispId(17)]
	IPointsFIndexProperty LogicalPointsF { get; }

	/// <summary>
	/// No setter: this count can only be read, not sized by the caller.
	/// </summary>
	[DispId(18)]
	int LogicalPointsFCount { get; }

	/// <return type="RalteRex.IPointsFIndexProperty"  cref="RalteRex.IPointsFIndexProperty"/>
	[DispId(19)]
	IPointsFIndexProperty PhysicalPointsF { get; }

	[DispId(20)]
	int PhysicalPointsFCount { get; }
}

/// <summary>
/// The indexer takes two coordinates instead of one index and there are no copy methods, so
/// elements are read and written one at a time.
/// </summary>
[Guid("01650255-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface ITwoDimentionalRasterColorIndexProperty {

	[DispId(1)]
	RasterColor this[int x, int y] { get; set; }
}

/// <summary>
/// Elements are Int64 rather than a 16-bit type; Int64 holds every value from 0 to 65535, and a
/// setter receives a full 64-bit value.
/// </summary>
[Guid("0165022A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IUInt16IndexProperty {

	[DispId(1)]
	Int64 this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef long</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref Int64[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef long</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref Int64[] destination, int sourceIndex,
			int destinationIndex, int length);
}

/// <summary>
/// Same Int64 layout as IUInt16IndexProperty; Int64 covers the whole range 0 to 4294967295.
/// </summary>
[Guid("01650229-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IUInt32IndexProperty {

	[DispId(1)]
	Int64 this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef long</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref Int64[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef long</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref Int64[] destination, int sourceIndex,
			int destinationIndex, int length);
}

/// <summary>
/// As with the tag interface, CopyFrom takes RasterMetadataURational values and CopyTo fills an
/// IRasterMetadataURational array.
/// </summary>
[Guid("0165022C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IURationalIndexProperty {

	[DispId(1)]
	RasterMetadataURational this[int Index] { get; set; }

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="source"> As ByRef RalteRex.RasterMetadataURational</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(2)]
	void CopyFrom(ref RasterMetadataURational[] source, int sourceIndex,
			int destinationIndex, int length);

	/// <param name="destinationIndex"> As integer</param>
	/// <param name="length"> As integer</param>
	/// <param name="destination"> As ByRef RalteRex.IRasterMetadataURational</param>
	/// <param name="sourceIndex"> As integer</param>
	[DispId(3)]
	void CopyTo(ref IRasterMetadataURational[] destination, int sourceIndex,
			int destinationIndex, int length);

}

/// <summary>
/// Each nonzero member is a distinct power of two, so flags combine with OR, for example SourceGray
/// | DestinationUseBits = 9.
/// </summary>
[Guid("016520FB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterConvertBufferFlags {
None = 0,
SourceGray = 1,
DestinationGray = 2,
SourceUseBits = 4,
DestinationUseBits = 8,
/// <summary>
/// AlphaInit is 32; the value 16 is not assigned here.
/// </summary>
AlphaInit = 32,
}

[Guid("0165210D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterConvertToDibType {
/// <summary>
/// Three sequential choices, with BitmapInfoHeader as the default at 0.
/// </summary>
BitmapInfoHeader = 0,
BitmapV4Header = 1,
BitmapV5Header = 2,
}

[Guid("016520FE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterCurveClose {
NoClose = 0,
Close = 1,
PartialClose = 2,
}

[Guid("016520FF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterCurveType {
Bezier = 0,
Standard = 1,
}

[Guid("0165210F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterDitheringMethod {
/// <summary>
/// None is 0, so an uninitialized value means no dithering; Ordered and Clustered follow the six
/// named methods.
/// </summary>
None = 0,
FloydStein = 1,
Stucki = 2,
Burkes = 3,
Sierra = 4,
StevensonArce = 5,
Jarvis = 6,
Ordered = 7,
Clustered = 8,
}

/// <summary>
/// Every member whose name starts with Success is positive, Failure is 0 and all other members are
/// negative, so a result can be tested for success with a greater-than-zero comparison.
/// </summary>
[Guid("016520FA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterExceptionCode {
/// <summary>
/// Members run from the most negative value, -1364, upward; the numbering has gaps, so it cannot be
/// looped over as a continuous range.
/// </summary>
Gray32Unsupported = -1364,
NitfLocked = -1363,
Jbig2Locked = -1362,
AbcLocked = -1361,
SignedDataNotSupported = -1360,
InvalidCodecName = -1353,
ProNotEnabled = -930,
CompactAborted = -917,
InvalidPassword = -912,
NoMessage = -911,
ImageSize = -910,
Jb2CodecMissing = -824,
AbiCodecMissing = -823,
AbcCodecMissing = -822,
DcsCodecMissing = -821,
KdcCodecMissing = -820,
DcrCodecMissing = -819,
SegmentationDllMissing = -818,
OverlayIndex = -816,
NoOverlay = -815,
NullPointer = -814,
MarkerIndex = -811,
ExtensionsMissing = -810,
MarkerMissing = -809,
MarkerSizeTooBig = -808,
ColorConversionDllMissing = -807,
BadResyncMarker = -806,
FileReadOnly = -805,
ExtGrayNotEnabled = -804,
DicomNotEnabled = -803,
AudioMissing = -802,
BadMarker = -801,
LayerMissing = -800,
InvalidStructSize = -789,
J2kLocked = -542,
J2kCodecMissing = -541,
J2kUnsupported = -540,
J2kMarkerValue = -539,
J2kDecompositionLevel = -538,
J2kLowTargetSize = -537,
J2kInformationSet = -536,
J2kNoSot = -535,
J2kNoSoc = -534,
J2kFailure = -533,
Jp2Unsupported = -532,
Jp2Signature = -531,
Jp2Failure = -530,
PdfNotEnabled = -408,
TagMissing = -404,
TifCodecMissing = -359,
PdfCodecMissing = -358,
FaxCodecMissing = -357,
CmpCodecMissing = -356,
CmwCodecMissing = -355,
CmwLocked = -354,
VectorKernelMissing = -353,
NothingToDo = -351,
WmfCodecMissing = -349,
JbigCodecMissing = -319,
MedicalNetNotEnabled = -318,
JbigNotEnabled = -315,
MedicalNotEnabled = -314,
DeleteLastPage = -311,
PageNotFound = -310,
DxfCodecMissing = -309,
DiskIsFull = -295,
BufferTooSmall = -290,
InvalidHandle = -261,
Exception = -149,
LzwLocked = -146,
NoChange = -145,
ImageEmpty = -144,
DocumentNotEnabled = -143,
BadStamp = -142,
InvalidStampSize = -141,
BadTag = -140,
UserAbort = -100,
NotEnoughImages = -92,
VersionNumber = -78,
BadDecodeState = -77,
Internal = -74,
NoStamp = -65,
CompressedDataFailure = -62,
BadPointer = -60,
CUFailure = -59,
CUNoSupport = -58,
InvalidAbortion = -57,
InvalidSubImage = -56,
TooManyACCodeTables = -55,
TooManyDCCodeTables = -54,
MissingFunctionPointer = -53,
InsufficientData = -52,
InvalidACCodeTable = -51,
InvalidDCCodeTable = -50,
InvalidQVisTable = -49,
InvalidSubsampling = -48,
SegmentOverflow = -47,
InvalidPixBufferDimensions = -46,
InvalidTileDimension = -45,
InvalidImageDimensions = -44,
InvalidPixelSampling = -41,
InvalidPixelType = -40,
InvalidComponentNumber = -39,
InvalidCompressedType = -38,
InvalidData = -37,
InvalidQValue = -36,
MissingTileData = -35,
InvalidBuffer = -34,
InvalidTableType = -32,
CUBusy = -31,
NotInitialized = -30,
NormalAbort = -29,
WindowSize = -28,
BitsPerPixel = -27,
OutputType = -23,
QFactor = -21,
FeatureNotSupported = -16,
UnknownCompression = -15,
FileOpen = -14,
InvalidParameter = -13,
ImageType = -12,
InvalidRange = -11,
FileNotFound = -10,
FileFormat = -9,
InvalidFileName = -8,
FileRead = -7,
FileGone = -6,
FileWrite = -5,
FileSeek = -4,
MemoryTooLow = -3,
NoImage = -2,
NoMemory = -1,
/// <summary>
/// Failure is 0, which is also the default of an uninitialized RasterExceptionCode.
/// </summary>
Failure = 0,
Success = 1,
SuccessAbort = 2,
SuccessDelete = 3,
SuccessRetry = 4,
/// <summary>
/// SuccessPartialFailure is 8, not 5; the values 5 to 7 are unassigned.
/// </summary>
SuccessPartialFailure = 8,
}

[Guid("01652110-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterGdiPlusIncompatibleReason {
/// <summary>
/// Compatible is 0 and each reason after it is sequential, so these values are exclusive choices,
/// not combinable flags.
/// </summary>
Compatible = 0,
BitsPerPixel = 1,
Order = 2,
Palette = 3,
Data = 4,
ViewPerspective = 5,
Other = 6,
}

[Guid("01652114-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterGetSetOverlayAttributesFlags {
/// <summary>
/// Bit flags from 1 to 16 that select which overlay attributes a get or set affects; None (0)
/// selects none.
/// </summary>
None = 0,
Origin = 1,
Color = 2,
Flags = 4,
BitIndex = 8,
Dicom = 16,
}

[Guid("01652112-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterGetSetOverlayImageMode {
Copy = 0,
NoCopy = 1,
/// <summary>
/// Move is 3, which is NoCopy (1) with the bit 2 added, so a test that ANDs with NoCopy is also
/// true for Move.
/// </summary>
Move = 3,
}

[Guid("01652104-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterGrayscaleMode {
/// <summary>
/// None is 0 and the three modes after it are sequential.
/// </summary>
None = 0,
OrderedNormal = 1,
OrderedInverse = 2,
NotOrdered = 3,
}

[Guid("01652105-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterImageChangedFlags {
/// <summary>
/// Each member is a distinct power of two from 1 to 134217728, so any mix of changes fits into one
/// int without reaching the sign bit; None (0) means no change bits are set.
/// </summary>
None = 0,
Data = 1,
Size = 2,
BitsPerPixel = 4,
ViewPerspective = 8,
Order = 16,
Palette = 32,
LookupTablePalette = 64,
Region = 128,
Resolution = 256,
LowHighBit = 512,
MinMaxValue = 1024,
NoRegionClip = 2048,
PaintLookupTable = 4096,
PaintParameters = 8192,
DitheringMethod = 16384,
UseLookupTable = 32768,
UsePaintLookupTable = 65536,
TransparentColor = 131072,
OverlaysInfo = 262144,
PlayParameters = 524288,
/// <summary>
/// Page is 2097152 (2 to the 21st power); the bit 1048576 in between is not assigned.
/// </summary>
Page = 2097152,
PageCount = 4194304,
Tag = 8388608,
Comment = 16777216,
Marker = 33554432,
GeoKey = 67108864,
/// <summary>
/// Format is the highest bit used, 2 to the 27th power.
/// </summary>
Format = 134217728,
}

[Guid("016520FC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterColorSpaceFormat8 {
/// <summary>
/// Values run from 0 to 15, so they fit in the low four bits.
/// </summary>
Rgb = 0,
Yuv = 1,
Cmyk = 2,
Hsv = 3,
Hls = 4,
Yiq = 5,
Cmy = 6,
Lab = 7,
Xyz = 8,
Yuy2 = 9,
Yvu9 = 10,
Ycck = 11,
Bgr = 12,
Y41p = 13,
Uyvy = 14,
Ycc = 15,
}

[Guid("016520FD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterColorSpaceFormat16 {
/// <summary>
/// Every value is a multiple of 16 from 16 to 128, all within bits 4 to 7, so none of them share a
/// bit with a RasterColorSpaceFormat8 value.
/// </summary>
Rgb = 16,
Yuv = 32,
Yiq = 48,
Hsv = 64,
Hls = 80,
Cmy = 96,
Cmyk = 112,
Ihs = 128,
}

[Guid("01652127-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterCommentMetadataDataType {
/// <summary>
/// Five sequential types, with Ascii as the default at 0.
/// </summary>
Ascii = 0,
URational = 1,
Rational = 2,
Byte = 3,
Int16 = 4,
}

[Guid("01652128-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterCommentMetadataType {
Artist = 0,
Copyright = 1,
DateTime = 2,
Description = 3,
HostComputer = 4,
Make = 5,
Model = 6,
NameOfDocument = 7,
NameOfPage = 8,
Software = 9,
PatientName = 10,
PatientId = 11,
PatientBirthdate = 12,
PatientSex = 13,
StudyInstance = 14,
StudyDate = 15,
StudyTime = 16,
StudyReferringPhysician = 17,
SeriesModality = 18,
SeriesId = 19,
SeriesNumber = 20,
ExifVersion = 21,
DateTimeOriginal = 22,
DateTimeDigitized = 23,
ShutterSpeedValue = 24,
Aperture = 25,
Brightness = 26,
ExposureBias = 27,
MaxAperture = 28,
SubjectDistance = 29,
MeteringMode = 30,
LightSource = 31,
Flash = 32,
FocalLength = 33,
ExposureTime = 34,
FNumber = 35,
MakerNote = 36,
UserComment = 37,
SubSecTime = 38,
SubSecTimeOriginal = 39,
SubSecTimeDigitized = 40,
GpsVersionId = 41,
GpsLatitudeRef = 42,
GpsLatitude = 43,
GpsLongitudeRef = 44,
GpsLongitude = 45,
GpsAltitudeRef = 46,
GpsAltitude = 47,
GpsTimestamp = 48,
GpsSatellites = 49,
GpsStatus = 50,
GpsMeasureMode = 51,
GpsDop = 52,
GpsSpeedRef = 53,
GpsSpeed = 54,
GpsTrackRef = 55,
GpsTrack = 56,
GpsImageDirectionRef = 57,
GpsImageDirection = 58,
GpsMapDatum = 59,
GpsDestinationLatitudeRef = 60,
GpsDestinationLatitude = 61,
GpsDestinationLongitudeRef = 62,
GpsDestinationLongitude = 63,
GpsDestinationBearingRef = 64,
GpsDestinationBearing = 65,
GpsDestinationDistanceRef = 66,
GpsDestinationDistance = 67,
/// <summary>
/// Numbering jumps from 67 to 158 here; 68 to 157 are unassigned, so code must not assume the
/// values are contiguous.
/// </summary>
SupportedFlashPixVersion = 158,
ColorSpace = 159,
ExposureProgram = 160,
SpectralSensitivity = 161,
IsoSpeedRatings = 162,
OptoElectricCoefficient = 163,
RelatedSoundFile = 164,
FlashEnergy = 165,
SpatialFrequencyResponse = 166,
FocalPlaneXResolution = 167,
FocalPlaneYResolution = 168,
SubjectLocation = 169,
ExposureIndex = 170,
SensingMethod = 171,
FileSource = 172,
SceneType = 173,
CfaPattern = 174,
Title = 175,
Disclaimer = 176,
Warning = 177,
Misc = 178,
Jpeg2000Binary = 179,
Jpeg2000Latin = 180,
IptcFirst = 181,
IptcObjectTypeReference = 182,
IptcObjectAttributeReference = 183,
IptcObjectName = 184,
IptcEditStatus = 185,
IptcEditorialUpdate = 186,
IptcUrgency = 187,
IptcSubjectReference = 188,
IptcCategory = 189,
IptcSupplementalCategory = 190,
IptcFixtureIdentifier = 191,
IptcKeywords = 192,
IptcContentLocationCode = 193,
IptcContentLocationName = 194,
IptcReleaseDate = 195,
IptcReleaseTime = 196,
IptcExpirationDate = 197,
IptcExpirationTime = 198,
IptcSpecialInstructions = 199,
IptcActionAdvised = 200,
IptcReferenceService = 201,
IptcReferenceDate = 202,
IptcReferenceNumber = 203,
IptcDateCreated = 204,
IptcTimeCreated = 205,
IptcDigitalCreationDate = 206,
IptcDigitalCreationTime = 207,
IptcOriginatingProgram = 208,
IptcProgramVersion = 209,
IptcObjectCycle = 210,
IptcByline = 211,
IptcBylineTitle = 212,
IptcCity = 213,
IptcSubLocation = 214,
IptcProvinceState = 215,
IptcPrimaryLocationCode = 216,
IptcPrimaryLocationName = 217,
IptcOriginalTransmissionReference = 218,
IptcHeadline = 219,
IptcCredit = 220,
IptcSource = 221,
IptcCopyright = 222,
IptcContact = 223,
IptcCaption = 224,
IptcAuthor = 225,
IptcLanguageIdentifier = 226,
SubjectArea = 227,
CustomRendered = 228,
ExposureMode = 229,
WhiteBalance = 230,
DigitalZoomRatio = 231,
FocalLengthIn35MMFilm = 232,
SceneCaptureType = 233,
GainControl = 234,
Contrast = 235,
Saturation = 236,
Sharpness = 237,
DeviceSettingDescription = 238,
SubjectDistanceRange = 239,
ImageUniqueId = 240,
GpsProcessingMethod = 241,
GpsAreaInformation = 242,
GpsDateStamp = 243,
GpsDifferential = 244,
FocalPlaneResolutionUnit = 245,
}

[Guid("01652108-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterCompression {
/// <summary>
/// None is 0, so an uninitialized value means no compression.
/// </summary>
None = 0,
Rle = 1,
Super = 2,
}

[Guid("01652106-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterByteOrder {
Rgb = 0,
Bgr = 1,
Gray = 2,
/// <summary>
/// Romm is 5; the values 3 and 4 are not assigned.
/// </summary>
Romm = 5,
}

[Guid("01652103-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
public enum RasterImageEventsIDs {
/// <summary>
/// OnChanged is the only event id and is 0.
/// </summary>
OnChanged = 0,
}

/// <summary>
/// Receives the change bits as one RasterImageChangedFlags value; a handler should test each bit
/// with AND, since several can be set at once.
/// </summary>
public delegate void RasterImageChangedDelegate(
		RasterImageChangedFlags flags);
}
