using System;
using System.Runtime.InteropServices;
using FendeNo;
using RalteRex;

namespace PelbeTix
{
	/// <summary>
	/// Adds options for thumbnail generation
	/// </summary>
	[Guid("0165007B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsThumbnailOptions
	{
		/// <summary>
		/// If true, the image is resized using Resample() instead of Resize()
		/// </summary>
	
		[DispId(1)]
		bool Resample {get;set;}
		/// <summary>
		/// Load the stamp
		/// </summary>
	
		[DispId(2)]
		bool LoadStamp {get;set;}
		/// <summary>
		/// Background color
		/// </summary>
	
		[DispId(3)]
		RasterColor BackColor {get;set;}
		/// <summary>
		/// Force image to be of the desired size
		/// </summary>
	
		[DispId(4)]
		bool ForceSize {get;set;}
		/// <summary>
		/// Keep the aspect ratio of the image
		/// </summary>
	
		[DispId(5)]
		bool MaintainAspectRatio {get;set;}
		/// <summary>
		/// Action to perform if the target image is 8-bit
		/// </summary>
	
		[DispId(6)]
		ColorResolutionCommandPaletteFlags PaletteFlags {get;set;}
		/// <summary>
		/// Dithering level
		/// </summary>
	
		[DispId(7)]
		RasterDitheringMethod DitheringMethod {get;set;}
		/// <summary>
		/// Memory byte-order
		/// </summary>
	
		[DispId(8)]
		RasterByteOrder Order {get;set;}
		/// <summary>
		/// Bits per Pixel
		/// </summary>
	
		[DispId(9)]
		int BitsPerPixel {get;set;}
		/// <summary>
		/// Thumbnail height
		/// </summary>
	
		[DispId(10)]
		int Height {get;set;}
		/// <summary>
		/// Thumbnail width
		/// </summary>
	
		[DispId(11)]
		int Width {get;set;}
		/// <summary>
		/// New instance of options with default settings
		/// </summary>
	
		[DispId(12)]
		CodecsThumbnailOptions Default {get;}
	}

	/// <summary>
	/// Provides TIFF image information
	/// </summary>
	[Guid("01650082-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsTiffImageInfo
	{
		/// <summary>
		/// The image file directory offset
		/// </summary>
	
		[DispId(1)]
		int ImageFileDirectoryOffset {get;}
		/// <summary>
		/// If the IFD is valid
		/// </summary>
	
		[DispId(2)]
		bool IsImageFileDirectoryOffsetValid {get;}
		/// <summary>
		/// If the TIFF has no color palette
		/// </summary>
	
		[DispId(3)]
		bool HasNoPalette {get;}
	}

	/// <summary>
	/// Provides options for loading TIFF files
	/// </summary>
	[Guid("016500AE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsTiffLoadOptions
	{
		/// <summary>
		/// Use non-standard fast 1,4,8-bit to 24,32-bit conversion when loading a portion of a TIFF
		/// </summary>
	
		[DispId(1)]
		bool UseFastConversion {get;set;}
		/// <summary>
		/// If true, the loader ignores the Photometric Interpretation tag
		/// </summary>
	
		[DispId(2)]
		bool IgnorePhotometricInterpretation {get;set;}
		/// <summary>
		/// Ignore view perspective
		/// </summary>
	
		[DispId(3)]
		bool IgnoreViewPerspective {get;set;}
		/// <summary>
		/// Use image file directory offset
		/// </summary>
	
		[DispId(4)]
		bool UseImageFileDirectoryOffset {get;set;}
		/// <summary>
		/// The TIFF file directory offset
		/// </summary>
	
		[DispId(5)]
		int ImageFileDirectoryOffset {get;set;}
	}

	/// <summary>
	/// Class used to configure TIFF code options
	/// </summary>
	[Guid("016500AC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsTiffOptions
	{
		/// <summary>
		/// Options for saving TIFF
		/// </summary>
	
		[DispId(1)]
		CodecsTiffSaveOptions Save {get;}
		/// <summary>
		/// Options for loading TIFF
		/// </summary>
	
		[DispId(2)]
		CodecsTiffLoadOptions Load {get;}
	}

	/// <summary>
	/// Provides options for saving TIFF files
	/// </summary>
	[Guid("016500AD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsTiffSaveOptions
	{
		/// <summary>
		/// Uncompressed portions of image are not broken
		/// </summary>
	
		[DispId(1)]
		bool NoLzwAutoClear {get;set;}
		/// <summary>
		/// Write each color as a separate plane
		/// </summary>
	
		[DispId(2)]
		bool SavePlanar {get;set;}
		/// <summary>
		/// Use LZW predictor
		/// </summary>
	
		[DispId(3)]
		bool UsePredictor {get;set;}
		/// <summary>
		/// Force palette to be written even if all palette entries are white or black
		/// </summary>
	
		[DispId(4)]
		bool PreservePalette {get;set;}
		/// <summary>
		/// The height of a tile, implies tiled image
		/// </summary>
	
		[DispId(5)]
		int TileHeight {get;set;}
		/// <summary>
		/// The width of a tile, implies tiled image
		/// </summary>
	
		[DispId(6)]
		int TileWidth {get;set;}
		/// <summary>
		/// Determines if the tile size is specified. The tile size must be set
		/// </summary>
	
		[DispId(7)]
		bool UseTileSize {get;set;}
		/// <summary>
		/// The photometric interpretation. Only used if UsePhotometricInterpretation is true
		/// </summary>
	
		[DispId(8)]
		CodecsTiffPhotometricInterpretation PhotometricInterpretation {get;set;}
		/// <summary>
		/// Determines if the photometric interpretation is set
		/// </summary>
	
		[DispId(9)]
		bool UsePhotometricInterpretation {get;set;}
		/// <summary>
		/// Image file directory offset, UseImageFileDirectoryOffset must be TRUE
		/// </summary>
	
		[DispId(10)]
		int ImageFileDirectoryOffset {get;set;}
		/// <summary>
		/// Determines if IFD offset is to be used
		/// </summary>
	
		[DispId(11)]
		bool UseImageFileDirectoryOffset {get;set;}
		/// <summary>
		/// Do not write the color palette - force black and white
		/// </summary>
	
		[DispId(12)]
		bool NoPalette {get;set;}
		/// <summary>
		/// Do not write the page numbers
		/// </summary>
	
		[DispId(13)]
		bool NoPageNumber {get;set;}
		/// <summary>
		/// do not write the new subfile type tag
		/// </summary>
	
		[DispId(14)]
		bool NoSubFileType {get;set;}
	}

	/// <summary>
	/// Provides options for loading text as paper
	/// </summary>
	[Guid("016500B0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsTxtLoadOptions
	{
		/// <summary>
		/// Strike text with line
		/// </summary>
	
		[DispId(1)]
		bool Strikethrough {get;set;}
		/// <summary>
		/// Underline font (TRUE/FALSE)
		/// </summary>
	
		[DispId(2)]
		bool Underline {get;set;}
		/// <summary>
		/// Italicize font (TRUE/FALSE)
		/// </summary>
	
		[DispId(3)]
		bool Italic {get;set;}
		/// <summary>
		/// Bold font (TRUE/FALSE)
		/// </summary>
	
		[DispId(4)]
		bool Bold {get;set;}
		/// <summary>
		/// Font name
		/// </summary>
	
		[DispId(5)]
		string FaceName {get;set;}
		/// <summary>
		/// Font size
		/// </summary>
	
		[DispId(6)]
		int FontSize {get;set;}
		/// <summary>
		/// Highlight color
		/// </summary>
	
		[DispId(7)]
		RasterColor Highlight {get;set;}
		/// <summary>
		/// Font color
		/// </summary>
	
		[DispId(8)]
		RasterColor FontColor {get;set;}
		/// <summary>
		/// Output paper height
		/// </summary>
	
		[DispId(9)]
		double PaperHeight {get;set;}
		/// <summary>
		/// Output paper width
		/// </summary>
	
		[DispId(10)]
		double PaperWidth {get;set;}
		/// <summary>
		/// Bottom margin
		/// </summary>
	
		[DispId(11)]
		double BottomMargin {get;set;}
		/// <summary>
		/// Right margin
		/// </summary>
	
		[DispId(12)]
		double RightMargin {get;set;}
		/// <summary>
		/// Top margin
		/// </summary>
	
		[DispId(13)]
		double TopMargin {get;set;}
		/// <summary>
		/// Left margin
		/// </summary>
	
		[DispId(14)]
		double LeftMargin {get;set;}
		/// <summary>
		/// Enable text support
		/// </summary>
	
		[DispId(15)]
		bool Enabled {get;set;}
	}

	/// <summary>
	/// Provides options for loading WMF files
	/// </summary>
	[Guid("016500B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsWmfLoadOptions
	{
		/// <summary>
		/// Y Resolution (DPI) for the file if it does not have one
		/// </summary>
	
		[DispId(1)]
		int YResolution {get;set;}
		/// <summary>
		/// X Resolution (DPI) for the file if it does not have one
		/// </summary>
	
		[DispId(2)]
		int XResolution {get;set;}
	}

	/// <summary>
	/// Provides options for loading XPS files
	/// </summary>
	[Guid("01650348-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICodecsXpsOptions
	{
		/// <summary>
		/// Provides options for loading XPS files
		/// </summary>
	
		[DispId(1)]
		CodecsXpsLoadOptions Load {get;}
	}
}
