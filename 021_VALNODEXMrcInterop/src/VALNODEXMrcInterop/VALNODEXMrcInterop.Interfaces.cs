/*
 * Declares four COM-visible, dispatch-only interfaces, for Mrc compression options, segment data,
 * segment-image options and the segmenter. Each carries a fixed Guid and each member a fixed
 * DispId, so late-bound COM callers reach members by those ids rather than by declaration order.
 * Changing a Guid or DispId breaks callers already bound to the old value, while reordering
 * members does not. The segmenter passes around the concrete types that the other three interfaces
 * return from their Empty properties.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using PelbeTix;

namespace VALNODEXMrcInterop
{
//#=========================================================
//#interface IMrcCompressionOptions
//#=========================================================

[Guid("01650297-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMrcCompressionOptions
{                
	/// <summary>
	/// Ctor receives in one call the seven values that DispIds 2 to 8 expose one by one, in reverse
	/// DispId order: maskCoder matches MaskCoder (8), and text2BitCoder matches Text2BitCoder (2).
	/// </summary>
	[DispId(1)]
	void Ctor(MrcMaskCompression maskCoder, MrcPictureCompression pictureCoder, int pictureQFactor, MrcGrayscaleCompression2BitCoder grayscale2BitCoder, MrcGrayscaleCompression8BitCoder grayscale8BitCoder, int grayscale8BitFactor, MrcTextCompression2BitCoder text2BitCoder);
	
	[DispId(2)]
	MrcTextCompression2BitCoder Text2BitCoder{get; set;}
	
	[DispId(3)]
	int Grayscale8BitFactor{get; set;}
	
	[DispId(4)]
	MrcGrayscaleCompression8BitCoder Grayscale8BitCoder{get; set;}
	
	[DispId(5)]
	MrcGrayscaleCompression2BitCoder Grayscale2BitCoder{get; set;}
	
	[DispId(6)]
	int PictureQualityFactor{get; set;}
	
	[DispId(7)]
	MrcPictureCompression PictureCoder{get; set;}

	[DispId(8)]
	MrcMaskCompression MaskCoder{get; set;}
	
	/// <summary>
	/// Empty is read-only and returns the concrete MrcCompressionOptions type rather than this
	/// interface.
	/// </summary>
	[DispId(9)]
	MrcCompressionOptions Empty{get;}
}
	
//#=========================================================
//#interface IMrcSegmentData
//#=========================================================
[Guid("01650298-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMrcSegmentData
{                
	/// <summary>
	/// The two Ctor parameters correspond to ImageSegment (DispId 3) and SegmentType (DispId 2).
	/// </summary>
	[DispId(1)]
	void Ctor(Rectangle imageSegment, MrcSegmentType segmentType);
	
	[DispId(2)]
	MrcSegmentType SegmentType{get; set;}
	
	[DispId(3)]
	Rectangle ImageSegment{get; set;}
	
	[DispId(4)]
	MrcSegmentData Empty{get;}
}
	
//#=========================================================
//#interface IMrcSegmentImageOptions
//#=========================================================
[Guid("0165029B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMrcSegmentImageOptions
{                
	/// <summary>
	/// The six Ctor parameters correspond to the properties in reverse DispId order: cleanSize
	/// matches CleanSize (7), and flags matches Flags (2).
	/// </summary>
	[DispId(1)]
	void Ctor(int cleanSize, int segmentQuality, int colorThreshold, int backgroundThreshold, int combineThreshold, MrcSegmentImageFlags flags);
		
	[DispId(2)]
	MrcSegmentImageFlags Flags{get; set;}

	[DispId(3)]
	int CombineThreshold{get; set;}
		
	[DispId(4)]
	int BackgroundThreshold{get; set;}

	[DispId(5)]
	int ColorThreshold{get; set;}
			
	[DispId(6)]
	int SegmentQuality{get; set;}
	
	[DispId(7)]
	int CleanSize{get; set;}
	
	[DispId(8)]
	MrcSegmentImageOptions Empty{get;}
}
	
//#=========================================================
//#interface IMrcSegmenter
//#=========================================================
[Guid("01650299-B1BA-11CE-ABC6-F5B2E79D9E3F")]
[ComVisible(true)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMrcSegmenter
{                
	/// <summary>
	/// The two Ctor overloads have distinct DispIds 1 and 2, so a late-bound caller selects an
	/// overload by id rather than by argument types.
	/// </summary>
	[DispId(1)]
	void Ctor(RasterImage image, string fileName);
	
	[DispId(2)]
	void Ctor(RasterImage image, RasterColor backColor, RasterColor foreColor);
	
	[DispId(3)]
	void SegmentImage(RasterImage image, MrcSegmentImageOptions options);
	
	[DispId(4)]
	int AddSegment(RasterImage image, MrcSegmentData data);
		
	[DispId(5)]
	int EnumerateSegments();
	
	[DispId(6)]
	void SetSegmentData(RasterImage image, int id, MrcSegmentData data);
	
	[DispId(7)]
	void DeleteSegment(int id);
		
	[DispId(8)]
	void CombineSegments(int id1, int id2, MrcCombineSegmentFlags flags, int factor);
	
	[DispId(9)]
	MrcSegmenter Clone();
		
	[DispId(10)]
	void SaveImage(RasterImage image, string  fileName, MrcImageFormat format, MrcCompressionOptions options, RasterCodecs codecs);
		
	[DispId(11)]
	void SaveImageT44(RasterImage image, string  fileName, MrcT44ImageFormat format, MrcCompressionOptions options, RasterCodecs codecs);
	
	[DispId(12)]
	RasterImage LoadImage(string fileName, int pageNumber);

	[DispId(13)]
	int GetPagesCount(string fileName);
	
	[DispId(14)]
	void Save(string fileName);
	
	[DispId(15)]
	void SaveBitmapList(string fileName,MrcImageListFormat format, MrcCompressionOptions options);
	
	[DispId(16)]
	void Dispose();
	
	/// <summary>
	/// Images and Segmenters are read-only index-property objects, each paired with a count
	/// property that is separately settable.
	/// </summary>
	[DispId(17)]
	IRasterImageIndexProperty Images{get;}
	
	[DispId(18)]
	int ImagesCount{get; set;}

	[DispId(19)]
	IMrcSegmenterIndexProperty Segmenters{get;}
	
	[DispId(20)]
	int SegmentersCount{get; set;}
	
	/// <summary>
	/// EnableEvent and DisableEvent take an MrcSegmenterEventsIDs value, which selects the event to
	/// switch on or off by id.
	/// </summary>
	[DispId(21)]
	void EnableEvent( MrcSegmenterEventsIDs EventNameStringId );
	
	[DispId(22)]
	void DisableEvent( MrcSegmenterEventsIDs EventNameStringId );
	
}
	
	
} // VALNODEXMrcInterop
