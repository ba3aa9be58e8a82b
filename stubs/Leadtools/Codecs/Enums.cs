// Stands in for the imaging toolkit's codecs enumerations (Leadtools.Codecs). Each copies the numeric values of the
// PelbeTix wrapper enum of the same name, which the wrapper casts to it by number.
namespace Leadtools.Codecs
{
	public enum CodecsCodecLoadMode { Dynamic, Fixed, Ignored }
	public enum CodecsCompression
	{
		Lead0 = 0, Cmp = 0, Lead1 = 1, Jpeg444 = 1, TifJpeg444 = 2, Jpeg411 = 3, TifJpeg411 = 4, Jpeg422 = 5, TifJpeg422 = 6,
		TiffCcitt = 7, TiffCcittG3Fax1Dim = 8, TiffCcittG3Fax2Dim = 9, TiffCcittG4Fax = 10
	}
	public enum CodecsDecompressDataFlags { None = 0, Start = 1, End = 2, Complete = 3 }
	public enum CodecsLoadByteOrder { Rgb, Bgr, Gray, RgbOrGray, BgrOrGray, Romm, BgrOrGrayOrRomm }
	public enum CodecsOverlayCallbackMode { LoadCall = 1, CallLoad = 2, CallOnly = 3, LoadOnly = 4 }
	public enum CodecsPageEventCommand { Continue, Skip, Stop }
	public enum CodecsPhotoInterpolation { WhiteIsZero = 0, BlackIsZero = 1, NoColorMap = 2, Cmyk = 5, YcbCr = 6, CieLab = 8 }
	public enum CodecsPlanarConfiguration { Chunky = 1, PlanarFormat = 2 }
	public enum CodecsSavePageMode { Append, Insert, Replace, Overwrite }
	public enum CodecsStartDecompressDataType { Strips = 0, Tiles = 1 }
	public enum CodecsTiffPhotometricInterpretation { MinimumIsWhite = 0, MinimumIsBlack = 1, Rgb = 2, Palette = 3, Mask = 4, Separated = 5, YcbCr = 6, CieLab = 8 }
	public enum CodecsTransformFlags { None = 0, Flip = 1, Reverse = 2, Rotate90 = 4, Rotate180 = 8, Rotate270 = 12 }
	public enum CodecsTransformMarkerAction { Default = 0, Ignore = 1, Abort = 2 }
	public enum CodecsAbcQualityFactor { Lossless = 0, VirtualLossless, RemoveBorder, Enhance, Modified1, Modified1Fast, Modified2, Modified2Fast, Modified3, Modified3Fast, LosslessFast, LossyFast }
	public enum CodecsCmpQualityFactorPredefined { Custom = -10, MaximumCompression, MaximumQuality, LessTiling, Sharp, QualityAndSize, Quality, SuperQuality, PerfectQuality2, PerfectQuality1 }
	public enum CodecsColorSpaceType { Bgr = 0, Yuv = 1, Cmyk = 2, CieLab = 3 }
	public enum CodecsExtensionListFlags { None = 0, Stamp = 1, Audio = 2 }
	public enum CodecsJpeg2000CompressionControl { Lossless = 0, Ratio, TargetSize, QualityFactor }
	public enum CodecsJpeg2000ProgressionsOrder { LayerResolutionComponentPosition = 0, ResolutionLayerComponentPosition, ResolutionPositionComponentLayer, PositionComponentResolutionLayer, ComponentPositionResolutionLayer }
	public enum CodecsJpeg2000RegionOfInterest { UseLeadRegion = 0, UseOptionRectangle = 1 }
	public enum CodecsPdfTextEncoding { None, Base85, Hex }

	public delegate bool CodecsCompressDataCallback(int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective, System.IntPtr data, int dataLength);
	public delegate void CodecsOverlayCallback(CodecsOverlayData data);
	public delegate CodecsTransformMarkerAction CodecsTransformMarkerCallback(int id, System.IntPtr data, int dataLength, CodecsTransformFlags flags);
}
