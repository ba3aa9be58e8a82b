// Stands in for the imaging toolkit's codec options tree (Leadtools.Codecs.CodecsOptions and its per-format sub-options).
// Every branch is created with its owner, so the tree is never null; the values keep what is set on them. Load and Save of
// the stand-in read none of them except what RasterCodecs says in its header.
using System;
using System.Drawing;

namespace Leadtools.Codecs
{
	public class CodecsOptions : IDisposable
	{
		public CodecsOptions() { }
		public CodecsLoadOptions Load { get; private set; } = new CodecsLoadOptions();
		public CodecsSaveOptions Save { get; private set; } = new CodecsSaveOptions();
		public CodecsAbcOptions Abc { get; private set; } = new CodecsAbcOptions();
		public CodecsEcwOptions Ecw { get; private set; } = new CodecsEcwOptions();
		public CodecsEpsOptions Eps { get; private set; } = new CodecsEpsOptions();
		public CodecsFpxOptions Fpx { get; private set; } = new CodecsFpxOptions();
		public CodecsGifOptions Gif { get; private set; } = new CodecsGifOptions();
		public CodecsJbigOptions Jbig { get; private set; } = new CodecsJbigOptions();
		public CodecsJbig2Options Jbig2 { get; private set; } = new CodecsJbig2Options();
		public CodecsJpegOptions Jpeg { get; private set; } = new CodecsJpegOptions();
		public CodecsJpeg2000Options Jpeg2000 { get; private set; } = new CodecsJpeg2000Options();
		public CodecsPcdOptions Pcd { get; private set; } = new CodecsPcdOptions();
		public CodecsPdfOptions Pdf { get; private set; } = new CodecsPdfOptions();
		public CodecsPngOptions Png { get; private set; } = new CodecsPngOptions();
		public CodecsPtokaOptions Ptoka { get; private set; } = new CodecsPtokaOptions();
		public CodecsRawOptions Raw { get; private set; } = new CodecsRawOptions();
		public CodecsRtfOptions Rtf { get; private set; } = new CodecsRtfOptions();
		public CodecsSidOptions Sid { get; private set; } = new CodecsSidOptions();
		public CodecsTiffOptions Tiff { get; private set; } = new CodecsTiffOptions();
		public CodecsTxtOptions Txt { get; private set; } = new CodecsTxtOptions();
		public CodecsWmfOptions Wmf { get; private set; } = new CodecsWmfOptions();
		public CodecsXpsOptions Xps { get; private set; } = new CodecsXpsOptions();
		/// <summary>A copy of the whole tree, each branch copied member by member.</summary>
		public CodecsOptions Clone()
		{
			var c = (CodecsOptions)MemberwiseClone();
			foreach (var p in typeof(CodecsOptions).GetProperties())
				if (p.CanWrite) p.SetValue(c, Copy(p.GetValue(this)));
			return c;
		}
		private static object Copy(object branch)
		{
			var m = typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			var c = m.Invoke(branch, null);
			foreach (var p in branch.GetType().GetProperties())
				if (p.CanWrite && p.PropertyType.Namespace == typeof(CodecsOptions).Namespace && p.PropertyType.IsClass) p.SetValue(c, Copy(p.GetValue(branch)));
			return c;
		}
		public void Dispose() { }
	}

	public class CodecsLoadOptions
	{
		public bool AllocateImage { get; set; } = true;
		public bool Compressed { get; set; }
		public bool DiskMemory { get; set; }
		public bool FixedPalette { get; set; }
		public RasterImageFormat Format { get; set; }
		public bool Markers { get; set; }
		public bool NoDiskMemory { get; set; }
		public bool NoInterlace { get; set; }
		public bool NoTiledMemory { get; set; }
		public int Passes { get; set; }
		public bool Rotated { get; set; }
		public bool Signed { get; set; }
		public bool StoreDataInImage { get; set; }
		public bool SuperCompressed { get; set; }
		public bool TiledMemory { get; set; }
		public int XResolution { get; set; }
		public int YResolution { get; set; }
		public void Reset() { var d = new CodecsLoadOptions(); foreach (var p in GetType().GetProperties()) p.SetValue(this, p.GetValue(d)); }
	}

	public class CodecsSaveOptions
	{
		private Size[] _resolutions = new Size[0];
		public bool Comments { get; set; }
		public bool FixedPalette { get; set; }
		public bool GeoKeys { get; set; }
		public bool GrayOutput { get; set; }
		public bool Markers { get; set; }
		public bool MotorolaOrder { get; set; }
		public bool OptimizedPalette { get; set; }
		public string Password { get; set; }
		public bool Tags { get; set; }
		public bool UseImageDitheringMethod { get; set; }
		public Size[] GetResolutions() { return (Size[])_resolutions.Clone(); }
		public void SetResolutions(Size[] resolutions) { _resolutions = resolutions == null ? new Size[0] : (Size[])resolutions.Clone(); }
		public void Reset() { var d = new CodecsSaveOptions(); foreach (var p in GetType().GetProperties()) p.SetValue(this, p.GetValue(d)); _resolutions = new Size[0]; }
	}

	public class CodecsAbcOptions { public CodecsAbcLoadOptions Load { get; private set; } = new CodecsAbcLoadOptions(); public CodecsAbcSaveOptions Save { get; private set; } = new CodecsAbcSaveOptions(); }
	public class CodecsAbcLoadOptions { public bool FastLoad { get; set; } }
	public class CodecsAbcSaveOptions { public CodecsAbcQualityFactor QualityFactor { get; set; } }
	public class CodecsEcwOptions { public CodecsEcwSaveOptions Save { get; private set; } = new CodecsEcwSaveOptions(); }
	public class CodecsEcwSaveOptions { public int QualityFactor { get; set; } }
	public class CodecsEpsOptions { public CodecsEpsLoadOptions Load { get; private set; } = new CodecsEpsLoadOptions(); }
	public class CodecsEpsLoadOptions { public bool ForceThumbnail { get; set; } }
	public class CodecsFpxOptions { public CodecsFpxLoadOptions Load { get; private set; } = new CodecsFpxLoadOptions(); }
	public class CodecsFpxLoadOptions { public Size Resolution { get; set; } }
	public class CodecsGifOptions { public CodecsGifLoadOptions Load { get; private set; } = new CodecsGifLoadOptions(); public CodecsGifSaveOptions Save { get; private set; } = new CodecsGifSaveOptions(); }
	public class CodecsGifLoadOptions { public int AnimationLoop { get; set; } }
	public class CodecsGifSaveOptions
	{
		private RasterColor[] _palette = new RasterColor[0];
		public RasterColor AnimationBackground { get; set; } = new RasterColor(0, 0, 0);
		public int AnimationHeight { get; set; }
		public int AnimationLoop { get; set; }
		public int AnimationWidth { get; set; }
		public bool Interlaced { get; set; }
		public bool UseAnimationBackground { get; set; }
		public bool UseAnimationLoop { get; set; }
		public bool UseAnimationPalette { get; set; }
		public RasterColor[] GetAnimationPalette() { return (RasterColor[])_palette.Clone(); }
		public void SetAnimationPalette(RasterColor[] palette) { _palette = palette == null ? new RasterColor[0] : (RasterColor[])palette.Clone(); }
	}
	public class CodecsJbigOptions { public CodecsJbigLoadOptions Load { get; private set; } = new CodecsJbigLoadOptions(); }
	public class CodecsJbigLoadOptions { public Size Resolution { get; set; } }
	public class CodecsJbig2Options { public CodecsJbig2SaveOptions Save { get; private set; } = new CodecsJbig2SaveOptions(); }
	public class CodecsJbig2SaveOptions
	{
		public bool EnableDictionary { get; set; }
		public int ImageGbatX1 { get; set; } public int ImageGbatX2 { get; set; } public int ImageGbatX3 { get; set; } public int ImageGbatX4 { get; set; }
		public int ImageGbatY1 { get; set; } public int ImageGbatY2 { get; set; } public int ImageGbatY3 { get; set; } public int ImageGbatY4 { get; set; }
		public int ImageQualityFactor { get; set; }
		public int ImageTemplateType { get; set; }
		public bool ImageTypicalPredictionOn { get; set; }
		public bool RemoveEofSegment { get; set; } public bool RemoveEopSegment { get; set; } public bool RemoveHeaderSegment { get; set; } public bool RemoveMarker { get; set; }
		public int TextDifferentialThreshold { get; set; }
		public int TextGbatX1 { get; set; } public int TextGbatX2 { get; set; } public int TextGbatX3 { get; set; } public int TextGbatX4 { get; set; }
		public int TextGbatY1 { get; set; } public int TextGbatY2 { get; set; } public int TextGbatY3 { get; set; } public int TextGbatY4 { get; set; }
		public bool TextKeepAllSymbols { get; set; }
		public int TextMaximumSymbolArea { get; set; } public int TextMaximumSymbolHeight { get; set; } public int TextMaximumSymbolWidth { get; set; }
		public int TextMinimumSymbolArea { get; set; } public int TextMinimumSymbolHeight { get; set; } public int TextMinimumSymbolWidth { get; set; }
		public int TextQualityFactor { get; set; }
		public bool TextRemoveUnrepeatedSymbol { get; set; }
		public int TextTemplateType { get; set; }
		public int XResolution { get; set; } public int YResolution { get; set; }
	}
	public class CodecsJpegOptions { public CodecsJpegLoadOptions Load { get; private set; } = new CodecsJpegLoadOptions(); public CodecsJpegSaveOptions Save { get; private set; } = new CodecsJpegSaveOptions(); }
	public class CodecsJpegLoadOptions
	{
		public bool DisableMmx { get; set; } public bool DisableP3 { get; set; } public bool ForceCieLab { get; set; } public bool ForceRgbFile { get; set; }
		public bool UseBadJpegPredictor { get; set; } public bool UseFastConversion { get; set; }
	}
	public class CodecsJpegSaveOptions
	{
		public CodecsCmpQualityFactorPredefined CmpQualityFactorPredefined { get; set; }
		public bool DisableMmx { get; set; } public bool DisableP3 { get; set; } public bool FixedPaletteStamp { get; set; } public bool JpegStamp { get; set; }
		public int Passes { get; set; }
		public int QualityFactor { get; set; } = 2;
		public bool SaveOldJtif { get; set; } public bool SaveWithStamp { get; set; } public bool SaveWithoutTimestamp { get; set; }
		public int StampBitsPerPixel { get; set; } public int StampHeight { get; set; } public int StampWidth { get; set; }
		public bool YccStamp { get; set; }
	}
	public class CodecsJpeg2000Options { public CodecsJpeg2000LoadOptions Load { get; private set; } = new CodecsJpeg2000LoadOptions(); public CodecsJpeg2000SaveOptions Save { get; private set; } = new CodecsJpeg2000SaveOptions(); }
	public class CodecsJpeg2000LoadOptions { public Size CmwResolution { get; set; } public Size J2kResolution { get; set; } public Size Jp2Resolution { get; set; } }
	public class CodecsJpeg2000SaveOptions
	{
		public static int MaximumComponentsNumber { get { return 3; } }
		public static int MaximumDecompressionLevels { get { return 20; } }
		public int AlphaChannelActiveBits { get; set; } public bool AlphaChannelLossless { get; set; }
		public int CodeBlockHeight { get; set; } = 64; public int CodeBlockWidth { get; set; } = 64;
		public CodecsJpeg2000CompressionControl CompressionControl { get; set; }
		public float CompressionRatio { get; set; }
		public int DecompositionLevels { get; set; } = 5;
		public int DerivedBaseExponent { get; set; } public int DerivedBaseMantissa { get; set; } public bool DerivedQuantization { get; set; }
		public bool ErrorResilienceSymbol { get; set; }
		public int GuardBits { get; set; }
		public int ImageAreaHorizontalOffset { get; set; } public int ImageAreaVerticalOffset { get; set; }
		public bool PredictableTermination { get; set; }
		public CodecsJpeg2000ProgressionsOrder ProgressingOrder { get; set; }
		public int ReferenceTileHeight { get; set; } public int ReferenceTileWidth { get; set; }
		public CodecsJpeg2000RegionOfInterest RegionOfInterest { get; set; }
		public Rectangle RegionOfInterestRectangle { get; set; }
		public float RegionOfInterestWeight { get; set; }
		public bool ResetContextOnBoundaries { get; set; } public bool SelectiveAcBypass { get; set; }
		public long TargetFileSize { get; set; }
		public bool TerminationOnEachPass { get; set; }
		public int TileHorizontalOffset { get; set; } public int TileVerticalOffset { get; set; }
		public bool UseColorTransform { get; set; } public bool UseEphMarker { get; set; } public bool UseRegionOfInterest { get; set; } public bool UseSopMarker { get; set; }
		public bool VerticallyCausalContext { get; set; }
		public void Reset() { var d = new CodecsJpeg2000SaveOptions(); foreach (var p in GetType().GetProperties()) if (p.CanWrite) p.SetValue(this, p.GetValue(d)); }
	}
	public class CodecsPcdOptions { public CodecsPcdLoadOptions Load { get; private set; } = new CodecsPcdLoadOptions(); }
	public class CodecsPcdLoadOptions { public Size Resolution { get; set; } }
	public class CodecsPdfOptions
	{
		public string InitialPath { get; set; }
		/// <summary>No PDF engine is part of this stand-in.</summary>
		public bool IsEngineInstalled { get { return false; } }
		public CodecsPdfLoadOptions Load { get; private set; } = new CodecsPdfLoadOptions();
		public CodecsPdfSaveOptions Save { get; private set; } = new CodecsPdfSaveOptions();
	}
	public class CodecsPdfLoadOptions
	{
		public bool DisableCieColors { get; set; } public bool DisableCropping { get; set; } public int DisplayDepth { get; set; } public int GraphicsAlpha { get; set; }
		public string Password { get; set; } public int TextAlpha { get; set; } public bool UseLibFonts { get; set; } public int XResolution { get; set; } public int YResolution { get; set; }
	}
	public class CodecsPdfSaveOptions
	{
		public bool AssembleDocument { get; set; } public bool ExtractText { get; set; } public bool ExtractTextGraphics { get; set; } public bool FillForm { get; set; }
		public bool LowMemoryUsage { get; set; } public bool ModifyAnnotation { get; set; } public bool ModifyDocument { get; set; } public string OwnerPassword { get; set; }
		public bool PrintDocument { get; set; } public bool PrintFaithful { get; set; } public CodecsPdfTextEncoding TextEncoding { get; set; }
		public bool Use128BitEncryption { get; set; } public bool UseImageResolution { get; set; } public string UserPassword { get; set; }
	}
	public class CodecsPngOptions { public CodecsPngLoadOptions Load { get; private set; } = new CodecsPngLoadOptions(); public CodecsPngSaveOptions Save { get; private set; } = new CodecsPngSaveOptions(); }
	public class CodecsPngLoadOptions
	{
		private byte[] _trns = new byte[0];
		public byte[] GetTrnsChunk() { return (byte[])_trns.Clone(); }
		public void SetTrnsChunk(byte[] data) { _trns = data == null ? new byte[0] : (byte[])data.Clone(); }
	}
	public class CodecsPngSaveOptions { public int QualityFactor { get; set; } }
	public class CodecsPtokaOptions { public CodecsPtokaLoadOptions Load { get; private set; } = new CodecsPtokaLoadOptions(); }
	public class CodecsPtokaLoadOptions { public int Resolution { get; set; } }
	public class CodecsRawOptions { public CodecsRawSaveOptions Save { get; private set; } = new CodecsRawSaveOptions(); }
	public class CodecsRawSaveOptions { public bool Pad4 { get; set; } public bool ReverseBits { get; set; } }
	public class CodecsRtfOptions { public CodecsRtfLoadOptions Load { get; private set; } = new CodecsRtfLoadOptions(); }
	public class CodecsRtfLoadOptions
	{
		public double BottomMargin { get; set; } public double LeftMargin { get; set; } public double PaperHeight { get; set; } public double PaperWidth { get; set; }
		public double RightMargin { get; set; } public double TopMargin { get; set; }
	}
	public class CodecsSidOptions { public CodecsSidLoadOptions Load { get; private set; } = new CodecsSidLoadOptions(); }
	public class CodecsSidLoadOptions { public Size Resolution { get; set; } }
	public class CodecsTiffOptions { public CodecsTiffLoadOptions Load { get; private set; } = new CodecsTiffLoadOptions(); public CodecsTiffSaveOptions Save { get; private set; } = new CodecsTiffSaveOptions(); }
	public class CodecsTiffLoadOptions
	{
		public bool IgnorePhotometricInterpretation { get; set; } public bool IgnoreViewPerspective { get; set; } public int ImageFileDirectoryOffset { get; set; }
		public bool UseFastConversion { get; set; } public bool UseImageFileDirectoryOffset { get; set; }
	}
	public class CodecsTiffSaveOptions
	{
		public int ImageFileDirectoryOffset { get; set; } public bool NoLzwAutoClear { get; set; } public bool NoPageNumber { get; set; } public bool NoPalette { get; set; }
		public bool NoSubFileType { get; set; } public CodecsTiffPhotometricInterpretation PhotometricInterpretation { get; set; } public bool PreservePalette { get; set; }
		public bool SavePlanar { get; set; } public int TileHeight { get; set; } public int TileWidth { get; set; } public bool UseImageFileDirectoryOffset { get; set; }
		public bool UsePhotometricInterpretation { get; set; } public bool UsePredictor { get; set; } public bool UseTileSize { get; set; }
	}
	public class CodecsTxtOptions { public CodecsTxtLoadOptions Load { get; private set; } = new CodecsTxtLoadOptions(); }
	public class CodecsTxtLoadOptions
	{
		public bool Bold { get; set; } public double BottomMargin { get; set; } public bool Enabled { get; set; } public string FaceName { get; set; }
		public RasterColor FontColor { get; set; } = new RasterColor(0, 0, 0); public int FontSize { get; set; } public RasterColor Highlight { get; set; } = new RasterColor(255, 255, 255);
		public bool Italic { get; set; } public double LeftMargin { get; set; } public double PaperHeight { get; set; } public double PaperWidth { get; set; }
		public double RightMargin { get; set; } public bool Strikethrough { get; set; } public double TopMargin { get; set; } public bool Underline { get; set; }
	}
	public class CodecsWmfOptions { public CodecsWmfLoadOptions Load { get; private set; } = new CodecsWmfLoadOptions(); }
	public class CodecsWmfLoadOptions { public int XResolution { get; set; } public int YResolution { get; set; } }
	public class CodecsXpsOptions { public CodecsXpsLoadOptions Load { get; private set; } = new CodecsXpsLoadOptions(); }
	public class CodecsXpsLoadOptions { public Size Resolution { get; set; } }
}
