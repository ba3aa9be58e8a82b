/*
 * Declares the COM-visible surface for image codec settings and image information: enums with
 * fixed numeric values, two callback delegate signatures, and interfaces that each carry a fixed
 * GUID. Every interface member has a DispId, the number a late-bound client uses to call it, so
 * these numbers and GUIDs must stay stable once clients are built against them. Most interfaces
 * are dispatch-only; the two index-property interfaces are dual, so they also allow vtable calls.
 * Container interfaces such as the ABC options return format-specific Save and Load objects, and a
 * client walks from the container to those objects to change settings. Nothing here has behavior;
 * it only fixes the shape COM callers see.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.Codecs;
using System.Drawing;

namespace PelbeTix
{
	/// <summary>
	/// The enum's GUID identifies it in the exported type library, and a registered client binds to
	/// that identity, so changing it breaks existing callers.
	/// </summary>
	[Guid("01652023-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum CodecsStartDecompressDataType
	{
		/// <summary>
		/// Values are written out because COM clients see the raw integers, and reordering the
		/// members must not renumber them.
		/// </summary>
		Strips = 0,
		Tiles = 1,
	}
	[Guid("0165202C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum CodecsTiffPhotometricInterpretation
	{
		/// <summary>
		/// The numbers match the TIFF PhotometricInterpretation tag codes, so a value can be
		/// written to or compared with that tag directly; 7 has no member here.
		/// </summary>
		MinimumIsWhite = 0,
		MinimumIsBlack = 1,
		Rgb = 2,
		Palette = 3,
		Mask = 4,
		Separated = 5,
		YcbCr = 6,
		CieLab = 8,
	}
	[Guid("01652029-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum CodecsTransformFlags
	{
		/// <summary>
		/// Flip and Reverse are single bits (1, 2), and the rotations use bits 2–3 as a two-bit
		/// field: Rotate270 is 12, which is 4 | 8. Without a Flags attribute, callers combine them
		/// by numeric OR; for example, Flip with Rotate90 gives 5.
		/// </summary>
		None = 0,
		Flip = 1,
		Reverse = 2,
		Rotate90 = 4,
		Rotate180 = 8,
		Rotate270 = 12,
	}
	[Guid("0165202A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum CodecsTransformMarkerAction
	{
		Default = 0,
		Ignore = 1,
		Abort = 2,
	}
	/// <summary>
	/// Callback signature that carries image geometry and layout (size, bit depth, byte order, view
	/// perspective) as plain values.
	/// </summary>
	public delegate void CompressDataDelegate(int width, int height, int bitsPerPixel, RalteRex.RasterByteOrder order, RalteRex.RasterViewPerspective viewPerspective);
	/// <summary>
	/// Cancel is passed by reference, so the invoker can read a value that the handler sets once
	/// the call returns.
	/// </summary>
	public delegate void GeoKeyFoundDelegate(ref bool cancel, int dataLength, int count, RalteRex.RasterTagMetadataDataType metadataType, int id);
	[ComVisible(true)]
	[Guid("01650085-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsAbcLoadOptions
	{
		[DispId(1)]
		bool FastLoad { get; set; }
	}
	[ComVisible(true)]
	[Guid("01650083-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsAbcOptions
	{
		/// <summary>
		/// Save and Load are get-only, so a client changes settings on the returned objects instead
		/// of replacing them.
		/// </summary>
		[DispId(1)]
		CodecsAbcSaveOptions Save { get; }

		[DispId(2)]
		CodecsAbcLoadOptions Load { get; }
	}
	[ComVisible(true)]
	[Guid("01650084-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsAbcSaveOptions
	{
		[DispId(1)]
		CodecsAbcQualityFactor QualityFactor { get; set; }
	}
	[ComVisible(true)]
	[Guid("01650066-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsCodecInformation
	{
		[DispId(1)]
		bool IsSlowInformation { get; }

		[DispId(2)]
		bool CheckedByInformation { get; set; }

		[DispId(3)]
		CodecsCodecLoadMode LoadMode { get; set; }

		[DispId(4)]
		bool IsPresent { get; }

		[DispId(5)]
		string ExtensionList { get; set; }

		[DispId(6)]
		string Name { get; }

		/// <summary>
		/// Redeclaring ToString puts it in the dispatch table under ID 7, so late-bound clients can
		/// call it; an implementing class's ordinary ToString satisfies it.
		/// </summary>
		[DispId(7)]
		string ToString();
	}
	[ComVisible(true)]
	[Guid("01650089-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsEcwOptions
	{
		[DispId(1)]
		CodecsEcwSaveOptions Save { get; }
	}
	[ComVisible(true)]
	[Guid("01650067-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsExtension
	{
		[DispId(1)]
		byte UCDefault { get; }

		[DispId(2)]
		Guid Clsid { get; }

		[DispId(3)]
		int DataLength { get; }

		/// <summary>
		/// The extension bytes are reached through a read-only index-property interface rather than
		/// a marshaled array.
		/// </summary>
		[DispId(4)]
		RalteRex.IReadonlyByteIndexProperty Data { get; }

		[DispId(5)]
		string Name { get; }
	}
	[ComVisible(true)]
	[Guid("01650234-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICodecsExtensionIndexProperty
	{
		/// <summary>
		/// The indexer takes ID 1. The copy methods take arrays by ref so the marshaler can move
		/// them in both directions. CopyFrom accepts concrete CodecsExtension elements, while
		/// CopyTo fills ICodecsExtension elements.
		/// </summary>
		[DispId(1)]
		CodecsExtension this[System.Int32 Index] 
		{
			get;
			set;
		}
		[DispId(2)]
		void CopyFrom(ref CodecsExtension[] source, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length);
		[DispId(3)]
		void CopyTo(ref ICodecsExtension[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length);
	}
	[ComVisible(true)]
	[Guid("01650068-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsExtensionList
	{
		[DispId(1)]
		CodecsExtensionListFlags Flags { get; }

		[DispId(2)]
		void GetExtensions();

		[DispId(3)]
		RalteRex.RasterImage CreateStamp();

		[DispId(4)]
		RalteRex.RasterNativeBuffer GetAudioData(int stream);

		/// <summary>
		/// Dispose is declared as a dispatch method so late-bound clients, which cannot use the
		/// .NET disposal pattern, can release the list explicitly.
		/// </summary>
		[DispId(5)]
		void Dispose();

		[DispId(6)]
		ICodecsExtensionIndexProperty Extensions { get; }

		/// <summary>
		/// ExtensionsCount is settable, unlike Flags, which is read-only.
		/// </summary>
		[DispId(7)]
		int ExtensionsCount { get; set; }
	}
	[ComVisible(true)]
	[Guid("0165007D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsFaxImageInfo
	{
		[DispId(1)]
		bool IsCompressed { get; }
	}
	[ComVisible(true)]
	[Guid("0165007E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsGifImageInfo
	{
		[DispId(1)]
		bool IsInterlaced { get; }

		[DispId(2)]
		bool HasAnimationPalette { get; }

		[DispId(3)]
		RalteRex.RasterColor AnimationBackground { get; }

		[DispId(4)]
		bool HasAnimationBackground { get; }

		[DispId(5)]
		int AnimationHeight { get; }

		[DispId(6)]
		int AnimationWidth { get; }

		[DispId(7)]
		int AnimationLoop { get; }

		[DispId(8)]
		bool HasAnimationLoop { get; }

		[DispId(9)]
		void GetAnimationPalette();

		/// <summary>
		/// The animation palette is exposed as a read-only index property with a separate count,
		/// not as an array, so COM clients index it element by element.
		/// </summary>
		[DispId(10)]
		RalteRex.IReadonlyRasterColorIndexProperty AnimationPalette { get; }

		[DispId(11)]
		int AnimationPaletteCount { get; }
	}
	[ComVisible(true)]
	[Guid("01650090-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsGifSaveOptions
	{
		[DispId(1)]
        RalteRex.RasterColor AnimationBackground { get; set; }

		[DispId(2)]
		bool UseAnimationBackground { get; set; }

		[DispId(3)]
		int AnimationHeight { get; set; }

		[DispId(4)]
		int AnimationWidth { get; set; }

		[DispId(5)]
		int AnimationLoop { get; set; }

		[DispId(6)]
		bool UseAnimationLoop { get; set; }

		[DispId(7)]
		bool Interlaced { get; set; }

		[DispId(8)]
		bool UseAnimationPalette { get; set; }

		[DispId(9)]
		void GetAnimationPalette();

		/// <summary>
		/// Unlike the image-info version, this palette is a writable index property, and both Get
		/// and Set methods are available for it.
		/// </summary>
		[DispId(10)]
		void SetAnimationPalette();

		[DispId(11)]
		RalteRex.IRasterColorIndexProperty AnimationPalette { get; }

		[DispId(12)]
		int AnimationPaletteCount { get; set; }

	}
	[ComVisible(true)]
	[Guid("0165007F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsImageInfo
	{
		/// <summary>
		/// IDs start at 2, and 32–40 are unused before Palette (41) and PaletteCount (42). Gaps are
		/// allowed, but a new member needs a number that is not already taken.
		/// </summary>
		[DispId(2)]
		CodecsPsdImageInfo Psd { get; }

		[DispId(3)]
		CodecsTiffImageInfo Tiff { get; }

		[DispId(4)]
		CodecsJpegImageInfo Jpeg { get; }

		[DispId(5)]
		CodecsFaxImageInfo Fax { get; }

		[DispId(6)]
		CodecsGifImageInfo Gif { get; }

		[DispId(7)]
		bool IsLink { get; }

		[DispId(8)]
		bool HasAlpha { get; }

		[DispId(9)]
		bool IsSigned { get; }

		[DispId(10)]
		bool IsRotated { get; }

		[DispId(11)]
		int YResolution { get; }

		[DispId(12)]
		int XResolution { get; }

		[DispId(13)]
		bool HasResolution { get; }

		[DispId(14)]
		int TotalPages { get; }

		[DispId(15)]
		int PageNumber { get; }

		[DispId(16)]
		CodecsColorSpaceType ColorSpace { get; }

		[DispId(17)]
		RalteRex.RasterByteOrder Order { get; }

		[DispId(18)]
		RalteRex.RasterViewPerspective ViewPerspective { get; }

		[DispId(19)]
		string Compression { get; }

		[DispId(20)]
		int SizeMemory { get; }

		[DispId(21)]
		int SizeDisk { get; }

		[DispId(22)]
		int BytesPerLine { get; }

		[DispId(23)]
		int BitsPerPixel { get; }

		[DispId(24)]
		int Height { get; }

		[DispId(25)]
		int Width { get; }

		[DispId(26)]
		string Name { get; }

		[DispId(27)]
		RalteRex.RasterImageFormat Format { get; }

		/// <summary>
		/// Clone returns the concrete CodecsImageInfo type, not this interface.
		/// </summary>
		[DispId(28)]
		CodecsImageInfo Clone();

		[DispId(29)]
		void GetPalette();

		[DispId(30)]
		string ToString();

		[DispId(31)]
		void Dispose();
        
        [DispId(41)]
        RalteRex.IReadonlyRasterColorIndexProperty Palette { get; }

		[DispId(42)]
        int PaletteCount { get; }
	}
	[ComVisible(true)]
	[Guid("01650230-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICodecsInformationIndexProperty
	{
		[DispId(1)]
		CodecsCodecInformation this[System.Int32 Index] 
		{
			get;
			set;
		}
		[DispId(2)]
		void CopyFrom(ref CodecsCodecInformation[] source, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length);
		[DispId(3)]
		void CopyTo(ref ICodecsCodecInformation[] destination, System.Int32 sourceIndex, System.Int32 destinationIndex, System.Int32 length);
	}
	[ComVisible(true)]
	[Guid("01650093-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsJbig2SaveOptions
	{
		[DispId(1)]
		bool EnableDictionary { get; set; }

		[DispId(2)]
		bool RemoveEofSegment { get; set; }

		[DispId(3)]
		bool RemoveEopSegment { get; set; }

		[DispId(4)]
		bool RemoveHeaderSegment { get; set; }

		[DispId(5)]
		bool RemoveMarker { get; set; }

		[DispId(6)]
		int YResolution { get; set; }

		[DispId(7)]
		int XResolution { get; set; }

		[DispId(8)]
		bool TextKeepAllSymbols { get; set; }

		[DispId(9)]
		bool TextRemoveUnrepeatedSymbol { get; set; }

		[DispId(10)]
		int TextQualityFactor { get; set; }

		[DispId(11)]
		int TextDifferentialThreshold { get; set; }

		[DispId(12)]
		int TextMaximumSymbolHeight { get; set; }

		[DispId(13)]
		int TextMaximumSymbolWidth { get; set; }

		[DispId(14)]
		int TextMaximumSymbolArea { get; set; }

		[DispId(15)]
		int TextMinimumSymbolHeight { get; set; }

		[DispId(16)]
		int TextMinimumSymbolWidth { get; set; }

		[DispId(17)]
		int TextMinimumSymbolArea { get; set; }

		/// <summary>
		/// The four GBAT X/Y pairs are the adaptive-template pixel offsets of JBIG2 generic-region
		/// coding. They are declared from 4 down to 1 and hold IDs 18–25 for text and 27–34 for
		/// image.
		/// </summary>
		[DispId(18)]
		int TextGbatY4 { get; set; }

		[DispId(19)]
		int TextGbatX4 { get; set; }

		[DispId(20)]
		int TextGbatY3 { get; set; }

		[DispId(21)]
		int TextGbatX3 { get; set; }

		[DispId(22)]
		int TextGbatY2 { get; set; }

		[DispId(23)]
		int TextGbatX2 { get; set; }

		[DispId(24)]
		int TextGbatY1 { get; set; }

		[DispId(25)]
		int TextGbatX1 { get; set; }

		/// <summary>
		/// The Text settings and the later Image settings form parallel groups of quality factor,
		/// template type and GBAT offsets, one for text regions and one for generic image regions.
		/// </summary>
		[DispId(26)]
		int TextTemplateType { get; set; }

		[DispId(27)]
		int ImageGbatY4 { get; set; }

		[DispId(28)]
		int ImageGbatX4 { get; set; }

		[DispId(29)]
		int ImageGbatY3 { get; set; }

		[DispId(30)]
		int ImageGbatX3 { get; set; }

		[DispId(31)]
		int ImageGbatY2 { get; set; }

		[DispId(32)]
		int ImageGbatX2 { get; set; }

		[DispId(33)]
		int ImageGbatY1 { get; set; }

		[DispId(34)]
		int ImageGbatX1 { get; set; }

		[DispId(35)]
		int ImageQualityFactor { get; set; }

		[DispId(36)]
		int ImageTemplateType { get; set; }

		[DispId(37)]
		bool ImageTypicalPredictionOn { get; set; }

	}
	[ComVisible(true)]
	[Guid("01650094-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsJbigOptions
	{
		/// <summary>
		/// Only Load options are exposed for JBIG here; the interface has no Save member.
		/// </summary>
		[DispId(1)]
		CodecsJbigLoadOptions Load { get; }
	}
	[ComVisible(true)]
	[Guid("01650098-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsJpeg2000LoadOptions
    {
		/// <summary>
		/// Each of these properties holds one RalteRex.Size value.
		/// </summary>
		[DispId(1)]
        RalteRex.Size CmwResolution{ get; set;}

		[DispId(2)]
		RalteRex.Size J2kResolution{ get; set;}

		[DispId(3)]
        RalteRex.Size Jp2Resolution { get; set; }

    }
	[ComVisible(true)]
	[Guid("01650097-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsJpeg2000SaveOptions
	{
		[DispId(1)]
		bool AlphaChannelLossless { get; set; }

		[DispId(2)]
		int AlphaChannelActiveBits { get; set; }

		/// <summary>
		/// The region of interest is described by a rectangle, a float weight, a Use flag and a
		/// separate RegionOfInterest enum value.
		/// </summary>
		[DispId(3)]
		RalteRex.Rectangle RegionOfInterestRectangle { get; set; }

		[DispId(4)]
		float RegionOfInterestWeight { get; set; }

		[DispId(5)]
		bool UseRegionOfInterest { get; set; }

		[DispId(6)]
		CodecsJpeg2000RegionOfInterest RegionOfInterest { get; set; }

		[DispId(7)]
		bool UseEphMarker { get; set; }

		[DispId(8)]
		bool UseSopMarker { get; set; }

		[DispId(9)]
		int DerivedBaseExponent { get; set; }

		[DispId(10)]
		int DerivedBaseMantissa { get; set; }

		[DispId(11)]
		int GuardBits { get; set; }

		[DispId(12)]
		bool ErrorResilienceSymbol { get; set; }

		[DispId(13)]
		bool PredictableTermination { get; set; }

		[DispId(14)]
		bool VerticallyCausalContext { get; set; }

		[DispId(15)]
		bool TerminationOnEachPass { get; set; }

		[DispId(16)]
		bool ResetContextOnBoundaries { get; set; }

		[DispId(17)]
		bool SelectiveAcBypass { get; set; }

		/// <summary>
		/// Code-block and tile dimensions are plain ints with no bounds enforced at this level.
		/// </summary>
		[DispId(18)]
		int CodeBlockHeight { get; set; }

		[DispId(19)]
		int CodeBlockWidth { get; set; }

		[DispId(20)]
		CodecsJpeg2000ProgressionsOrder ProgressingOrder { get; set; }

		[DispId(21)]
		int DecompositionLevels { get; set; }

		[DispId(22)]
		int TileVerticalOffset { get; set; }

		[DispId(23)]
		int TileHorizontalOffset { get; set; }

		[DispId(24)]
		int ReferenceTileHeight { get; set; }

		[DispId(25)]
		int ReferenceTileWidth { get; set; }

		[DispId(26)]
		int ImageAreaVerticalOffset { get; set; }

		[DispId(27)]
		int ImageAreaHorizontalOffset { get; set; }

		/// <summary>
		/// TargetFileSize (int) and CompressionRatio (float) sit next to CompressionControl as
		/// separate settable values.
		/// </summary>
		[DispId(28)]
		int TargetFileSize { get; set; }

		[DispId(29)]
		float CompressionRatio { get; set; }

		[DispId(30)]
		CodecsJpeg2000CompressionControl CompressionControl { get; set; }

		[DispId(31)]
		bool DerivedQuantization { get; set; }

		[DispId(32)]
		bool UseColorTransform { get; set; }

		/// <summary>
		/// The two Maximum values are read-only, so clients can query these limits but not set
		/// them.
		/// </summary>
		[DispId(33)]
		int MaximumDecompressionLevels { get; }

		[DispId(34)]
		int MaximumComponentsNumber { get; }

		/// <summary>
		/// Reset is exposed as a dispatch method with no parameters and no return value.
		/// </summary>
		[DispId(35)]
		void Reset();
	}
}
