// Stands in for the imaging toolkit's codecs information and event classes (Leadtools.Codecs): CodecsImageInfo and its
// per-format parts, codec information, extensions, thumbnails, decompression and overlay data, PSD layers and the event
// arguments RasterCodecs raises. They hold what RasterCodecs (or the caller) puts in them.
using System;
using System.Drawing;
using System.IO;

namespace Leadtools.Codecs
{
	public class CodecsImageInfo : IDisposable
	{
		internal RasterColor[] Palette = new RasterColor[0];
		public CodecsImageInfo() { }
		public string Name { get; internal set; }
		public int Width { get; internal set; }
		public int Height { get; internal set; }
		public int BitsPerPixel { get; internal set; }
		public int BytesPerLine { get; internal set; }
		public RasterImageFormat Format { get; internal set; }
		public int TotalPages { get; internal set; }
		public int PageNumber { get; internal set; }
		public int XResolution { get; internal set; }
		public int YResolution { get; internal set; }
		public RasterByteOrder Order { get; internal set; }
		public RasterViewPerspective ViewPerspective { get; internal set; }
		public bool HasAlpha { get; internal set; }
		public long SizeDisk { get; internal set; }
		public long SizeMemory { get { return (long)BytesPerLine * Height; } }
		public bool HasResolution { get; internal set; }
		public bool IsLink { get; internal set; }
		public bool IsRotated { get; internal set; }
		public bool IsSigned { get; internal set; }
		public CodecsColorSpaceType ColorSpace { get; internal set; }
		public string Compression { get; internal set; } = "";
		public CodecsFaxImageInfo Fax { get; } = new CodecsFaxImageInfo();
		public CodecsGifImageInfo Gif { get; } = new CodecsGifImageInfo();
		public CodecsJpegImageInfo Jpeg { get; } = new CodecsJpegImageInfo();
		public CodecsPsdImageInfo Psd { get; } = new CodecsPsdImageInfo();
		public CodecsTiffImageInfo Tiff { get; } = new CodecsTiffImageInfo();
		public RasterColor[] GetPalette() { return (RasterColor[])Palette.Clone(); }
		public CodecsImageInfo Clone() { var c = (CodecsImageInfo)MemberwiseClone(); c.Palette = GetPalette(); return c; }
		public void Dispose() { }
	}
	public class CodecsFaxImageInfo { public bool IsCompressed { get; internal set; } }
	public class CodecsGifImageInfo
	{
		public RasterColor AnimationBackground { get; internal set; } = new RasterColor(0, 0, 0);
		public int AnimationHeight { get; internal set; }
		public int AnimationLoop { get; internal set; }
		public int AnimationWidth { get; internal set; }
		public bool HasAnimationBackground { get; internal set; }
		public bool HasAnimationLoop { get; internal set; }
		public bool HasAnimationPalette { get; internal set; }
		public bool IsInterlaced { get; internal set; }
		/// <summary>
		/// Always empty in this stub, even when HasAnimationPalette is set, unlike the toolkit,
		/// which returns the animation palette stored in the file.
		/// </summary>
		public RasterColor[] GetAnimationPalette() { return new RasterColor[0]; }
	}
	public class CodecsJpegImageInfo { public bool HasStamp { get; internal set; } public bool IsLossless { get; internal set; } public bool IsProgressive { get; internal set; } }
	public class CodecsPsdImageInfo { public int Layers { get; internal set; } }
	public class CodecsTiffImageInfo { public bool HasNoPalette { get; internal set; } public int ImageFileDirectoryOffset { get; internal set; } public bool IsImageFileDirectoryOffsetValid { get; internal set; } }

	public class CodecsCodecInformation
	{
		public CodecsCodecInformation(string name, string extensionList, bool isPresent) { Name = name; ExtensionList = extensionList; IsPresent = isPresent; }
		public string Name { get; private set; }
		public string ExtensionList { get; set; }
		public bool IsPresent { get; private set; }
		public bool IsSlowInformation { get { return false; } }
		public bool CheckedByInformation { get; set; } = true;
		public CodecsCodecLoadMode LoadMode { get; set; }
		public override string ToString() { return Name; }
	}

	public class CodecsExtension
	{
		public Guid Clsid { get; internal set; }
		public IntPtr Data { get; internal set; }
		public int DataLength { get; internal set; }
		public string Name { get; internal set; }
		public byte UCDefault { get; internal set; }
	}
	public class CodecsExtensionList : IDisposable
	{
		public CodecsExtensionListFlags Flags { get; internal set; }
		/// <summary>
		/// Always empty in this stub, unlike the toolkit, which returns the extensions found in the
		/// file.
		/// </summary>
		public CodecsExtension[] GetExtensions() { return new CodecsExtension[0]; }
		/// <summary>No stamp is kept by the stand-in's formats.</summary>
		public RasterImage CreateStamp() { throw new RasterException(RasterExceptionCode.FeatureNotSupported); }
		/// <summary>
		/// Always RasterNativeBuffer.Empty in this stub, whatever stream is asked for, unlike the
		/// toolkit, which returns that audio stream's data.
		/// </summary>
		public RasterNativeBuffer GetAudioData(int stream) { return RasterNativeBuffer.Empty; }
		public void Dispose() { }
	}

	public class CodecsThumbnailOptions
	{
		public static CodecsThumbnailOptions Default { get { return new CodecsThumbnailOptions(); } }
		public RasterColor BackColor { get; set; } = new RasterColor(0, 0, 0);
		public int BitsPerPixel { get; set; } = 24;
		public RasterDitheringMethod DitheringMethod { get; set; }
		public bool ForceSize { get; set; }
		public int Height { get; set; } = 80;
		public int Width { get; set; } = 80;
		public bool LoadStamp { get; set; }
		public bool MaintainAspectRatio { get; set; } = true;
		public RasterByteOrder Order { get; set; } = RasterByteOrder.Bgr;
		public ImageProcessing.ColorResolutionCommandPaletteFlags PaletteFlags { get; set; }
		public bool Resample { get; set; }
	}

	public class CodecsStartDecompressOptions
	{
		private int[] _mask = new int[0];
		private RasterColor[] _palette = new RasterColor[0];
		public static CodecsStartDecompressOptions Empty { get { return new CodecsStartDecompressOptions(); } }
		public int BitsPerPixel { get; set; }
		public CodecsStartDecompressDataType DataType { get; set; }
		public RasterImageFormat Format { get; set; }
		public int Height { get; set; }
		public int Width { get; set; }
		public bool LeastSignificantBitFirst { get; set; }
		public CodecsLoadByteOrder LoadOrder { get; set; }
		public bool Pad4 { get; set; }
		public CodecsPlanarConfiguration PlanarConfiguration { get; set; }
		public RasterByteOrder RawOrder { get; set; }
		public CodecsTiffPhotometricInterpretation TiffPhotometricInterpretation { get; set; }
		public bool UsePalette { get; set; }
		public RasterViewPerspective ViewPerspective { get; set; }
		public int XResolution { get; set; }
		public int YResolution { get; set; }
		public int[] GetColorMask() { return (int[])_mask.Clone(); }
		public void SetColorMask(int[] mask) { _mask = mask == null ? new int[0] : (int[])mask.Clone(); }
		public RasterColor[] GetPalette() { return (RasterColor[])_palette.Clone(); }
		public void SetPalette(RasterColor[] palette) { _palette = palette == null ? new RasterColor[0] : (RasterColor[])palette.Clone(); }
	}

	public class CodecsOverlayData
	{
		public CodecsOverlayData() { }
		public string FileName { get; internal set; }
		public RasterImage Image { get; set; }
		public bool Info { get; internal set; }
		public int InfoHeight { get; set; }
		public int InfoWidth { get; set; }
		public int InfoXResolution { get; set; }
		public int InfoYResolution { get; set; }
		public int PageNumber { get; internal set; }
	}

	public class CodecsPsdLayerInfo
	{
		private byte[] _blend = new byte[4];
		public CodecsPsdLayerInfo() { }
		public byte Clipping { get; set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public bool LoadMaskImage { get; set; }
		public RasterImage MaskImage { get; set; }
		public string Name { get; set; }
		public byte Opacity { get; set; } = 255;
		public byte[] GetBlendModeKey() { return (byte[])_blend.Clone(); }
		public void SetBlendModeKey(byte[] key) { _blend = key == null ? new byte[4] : (byte[])key.Clone(); }
	}

	public class CodecsEnumGeoKeysEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
		public int Count { get; internal set; }
		public IntPtr Data { get; internal set; }
		public int DataLength { get; internal set; }
		public int Id { get; internal set; }
		public RasterTagMetadataDataType MetadataType { get; internal set; }
	}
	public class CodecsEnumTagsEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
		public int Count { get; internal set; }
		public int Id { get; internal set; }
		public RasterTagMetadataDataType MetadataType { get; internal set; }
	}
	public class CodecsLoadImageEventArgs : EventArgs
	{
		public IntPtr Buffer { get; internal set; }
		public bool Cancel { get; set; }
		public string FileName { get; internal set; }
		public int Flags { get; internal set; }
		public RasterImage Image { get; internal set; }
		public int ImagePage { get; internal set; }
		public CodecsImageInfo Info { get; internal set; }
		public int Length { get; internal set; }
		public int Lines { get; internal set; }
		public int Offset { get; internal set; }
		public int OffsetCount { get; internal set; }
		public bool OffsetValid { get; internal set; }
		public int Page { get; internal set; }
		public int PageCount { get; internal set; }
		public int Row { get; internal set; }
		public Stream Stream { get; internal set; }
		public Rectangle Tile { get; internal set; }
		public bool TileValid { get; internal set; }
	}
	public class CodecsSaveImageEventArgs : EventArgs
	{
		public IntPtr Buffer { get; internal set; }
		public bool Cancel { get; set; }
		public string FileName { get; internal set; }
		public RasterImage Image { get; internal set; }
		public int Length { get; internal set; }
		public int Lines { get; internal set; }
		public int Offset { get; internal set; }
		public bool OffsetValid { get; internal set; }
		public int Page { get; internal set; }
		public int PageCount { get; internal set; }
		public int Row { get; internal set; }
		public Stream Stream { get; internal set; }
	}
	public class CodecsLoadInformationEventArgs : EventArgs
	{
		private RasterColor[] _mask = new RasterColor[0], _palette = new RasterColor[0];
		public int BitsPerPixel { get; set; }
		public RasterImageFormat Format { get; set; }
		public int Height { get; set; }
		public int Width { get; set; }
		public bool LeastSignificantBitFirst { get; set; }
		public bool MotorolaOrder { get; set; }
		public int Offset { get; set; }
		public RasterByteOrder Order { get; set; }
		public bool Pad4 { get; set; }
		public CodecsPhotoInterpolation PhotoInterpolation { get; set; }
		public CodecsPlanarConfiguration PlanarConfiguration { get; set; }
		public bool Reverse { get; set; }
		public Stream Stream { get; internal set; }
		public int StripSize { get; set; }
		public RasterViewPerspective ViewPerspective { get; set; }
		public bool WhiteOnBlack { get; set; }
		public int XResolution { get; set; }
		public int YResolution { get; set; }
		public RasterColor[] GetColorMask() { return (RasterColor[])_mask.Clone(); }
		public void SetColorMask(RasterColor[] mask) { _mask = mask == null ? new RasterColor[0] : (RasterColor[])mask.Clone(); }
		public RasterColor[] GetPalette() { return (RasterColor[])_palette.Clone(); }
		public void SetPalette(RasterColor[] palette) { _palette = palette == null ? new RasterColor[0] : (RasterColor[])palette.Clone(); }
	}
	public class CodecsPageEventArgs : EventArgs
	{
		public CodecsPageEventCommand Command { get; set; }
		public string FileName { get; internal set; }
		public RasterImage Image { get; internal set; }
		public int Page { get; internal set; }
		public int PageCount { get; internal set; }
		public int State { get; internal set; }
	}
	public class CodecsRedirectOpenEventArgs : EventArgs
	{
		public FileAccess Access { get; internal set; }
		public string FileName { get; internal set; }
		public FileMode Mode { get; internal set; }
		public FileShare Share { get; internal set; }
		public bool Success { get; set; }
	}
	public class CodecsRedirectCloseEventArgs : EventArgs { }
	public class CodecsRedirectReadEventArgs : EventArgs { public IntPtr Buffer { get; internal set; } public int Count { get; internal set; } public int Read { get; set; } }
	public class CodecsRedirectSeekEventArgs : EventArgs { public int Offset { get; set; } public int Origin { get; internal set; } }
	public class CodecsRedirectWriteEventArgs : EventArgs { public IntPtr Buffer { get; internal set; } public int Count { get; internal set; } public int Written { get; set; } }
}
