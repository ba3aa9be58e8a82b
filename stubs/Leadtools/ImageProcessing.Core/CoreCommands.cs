// Stands in for the imaging toolkit's core and document-cleanup commands and their option types (Leadtools.ImageProcessing.Core), written from
// the calls of 016_VALNODEXImageProcessingCoreInter. Declarations only: options are plain properties that keep what is set; the work of the commands
// is in CoreCommands.Run.cs (its header lists which commands change pixels and which leave the image as it is).
using System;
using System.Drawing;

namespace Leadtools.ImageProcessing.Core
{
	public partial class ApplyLinearModalityLookupTableCommand : RasterCommand
	{
		/// <summary>
		/// Most command classes pair a parameterless constructor with constructors that copy their
		/// arguments one to one into the matching properties; the parameterless one, like the
		/// shorter MultiscaleEnhancementCommand overloads, leaves the rest at their type defaults
		/// (zero, null, false or an empty Rectangle). Properties with an internal setter, such as
		/// Angle, Rectangle, ImageRegion, NumberOfPoints or MinimumValue, are results that callers
		/// can only read, and the event-argument classes expose their data the same way, leaving
		/// Status, or Cancel on SliceCommandEventArgs, as the one member a handler can set.
		/// FourierTransformInformation is the one type whose constructor derives state: for a
		/// non-null image it allocates Width * Height Complex entries, so a 4 × 3 image gives a
		/// 12-entry Data array and a DataSize of 12, while a null image leaves every property at
		/// its default. Empty on Complex, FourierTransformInformation and
		/// SearchRegistrationMarksCommandData builds a new default instance on each read.
		/// </summary>
		public ApplyLinearModalityLookupTableCommand(double intercept, double slope, ModalityLookupTableCommandFlags flags) { Intercept = intercept; Slope = slope; Flags = flags; }
		public ApplyLinearModalityLookupTableCommand() { }
		public ModalityLookupTableCommandFlags Flags { get; set; }
		public double Intercept { get; set; }
		public double Slope { get; set; }
	}

	public partial class ApplyLinearVoiLookupTableCommand : RasterCommand
	{
		public ApplyLinearVoiLookupTableCommand(double center, double width, VoiLookupTableCommandFlags flags) { Center = center; Width = width; Flags = flags; }
		public ApplyLinearVoiLookupTableCommand() { }
		public double Center { get; set; }
		public VoiLookupTableCommandFlags Flags { get; set; }
		public double Width { get; set; }
	}

	public partial class ApplyModalityLookupTableCommand : RasterCommand
	{
		public ApplyModalityLookupTableCommand(DicomLookupTableDescriptor lookupTableDescriptor, short[] lookupTable, ModalityLookupTableCommandFlags flags) { LookupTableDescriptor = lookupTableDescriptor; LookupTable = lookupTable; Flags = flags; }
		public ApplyModalityLookupTableCommand() { }
		public ModalityLookupTableCommandFlags Flags { get; set; }
		public short[] LookupTable { get; set; }
		public DicomLookupTableDescriptor LookupTableDescriptor { get; set; }
	}

	public partial class ApplyTransformationParametersCommand : RasterCommand
	{
		public ApplyTransformationParametersCommand(int xTranslation, int yTranslation, int angle, int xScale, int yScale, ApplyTransformationParametersCommandFlags flags) { XTranslation = xTranslation; YTranslation = yTranslation; Angle = angle; XScale = xScale; YScale = yScale; Flags = flags; }
		public ApplyTransformationParametersCommand() { }
		public int Angle { get; set; }
		public ApplyTransformationParametersCommandFlags Flags { get; set; }
		public int XScale { get; set; }
		public int XTranslation { get; set; }
		public int YScale { get; set; }
		public int YTranslation { get; set; }
	}

	public partial class ApplyVoiLookupTableCommand : RasterCommand
	{
		public ApplyVoiLookupTableCommand(DicomLookupTableDescriptor lookupTableDescriptor, short[] lookupTable, VoiLookupTableCommandFlags flags) { LookupTableDescriptor = lookupTableDescriptor; LookupTable = lookupTable; Flags = flags; }
		public ApplyVoiLookupTableCommand() { }
		public VoiLookupTableCommandFlags Flags { get; set; }
		public short[] LookupTable { get; set; }
		public DicomLookupTableDescriptor LookupTableDescriptor { get; set; }
	}

	public partial class AutoCropCommand : RasterCommand
	{
		public AutoCropCommand(int threshold) { Threshold = threshold; }
		public AutoCropCommand() { }
		public int Threshold { get; set; }
	}

	public partial class AutoCropRectangleCommand : RasterCommand
	{
		public AutoCropRectangleCommand(int threshold) { Threshold = threshold; }
		public AutoCropRectangleCommand() { }
		public Rectangle Rectangle { get; internal set; }
		public int Threshold { get; set; }
	}

	public partial class BorderRemoveCommand : RasterCommand
	{
		public BorderRemoveCommand(BorderRemoveCommandFlags flags, BorderRemoveBorderFlags border, int percent, int whiteNoiseLength, int variance) { Flags = flags; Border = border; Percent = percent; WhiteNoiseLength = whiteNoiseLength; Variance = variance; }
		public BorderRemoveCommand() { }
		public BorderRemoveBorderFlags Border { get; set; }
		public BorderRemoveCommandFlags Flags { get; set; }
		public RasterImage ImageRegion { get; internal set; }
		public int Percent { get; set; }
		public Region Region { get; internal set; }
		public int Variance { get; set; }
		public int WhiteNoiseLength { get; set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.BorderRemoveCommandEventArgs> BorderRemove;
	}

	public partial class BorderRemoveCommandEventArgs : EventArgs
	{
		public BorderRemoveCommandEventArgs() { }
		public BorderRemoveBorderFlags Border { get; internal set; }
		public Rectangle BoundingRectangle { get; internal set; }
		public RasterImage Image { get; internal set; }
		public Region Region { get; internal set; }
		public RemoveStatus Status { get; set; }
	}

	public partial class ColorizeGrayCommand : RasterCommand
	{
		public ColorizeGrayCommand() { }
		public RasterImage DestinationImage { get; internal set; }
		public ColorizeGrayCommandData[] GrayColors { get; set; }
	}

	public partial class ColorizeGrayCommandData
	{
		public ColorizeGrayCommandData(RasterColor color, int threshold) { Color = color; Threshold = threshold; }
		public ColorizeGrayCommandData() { }
		public RasterColor Color { get; set; }
		public int Threshold { get; set; }
	}

	public partial class Complex
	{
		public Complex() { }
		public Complex(double r, double i) { R = r; I = i; }
		public static Complex Empty { get { return new Complex(); } }
		public double I { get; set; }
		public double R { get; set; }
	}

	public partial class ConvertSignedToUnsignedCommand : RasterCommand
	{
		public ConvertSignedToUnsignedCommand(ConvertSignedToUnsignedCommandType type) { Type = type; }
		public ConvertSignedToUnsignedCommand() { }
		public ConvertSignedToUnsignedCommandType Type { get; set; }
	}

	public partial class ConvertUnsignedToSignedCommand : RasterCommand
	{
		public ConvertUnsignedToSignedCommand() { }
		public ConvertUnsignedToSignedCommand(ConvertUnsignedToSignedCommandType type) { Type = type; }
		public ConvertUnsignedToSignedCommandType Type { get; set; }
	}

	public partial class CoreUtilities
	{
	}

	public partial class CorrelationCommand : RasterCommand
	{
		public CorrelationCommand() { }
		public CorrelationCommand(RasterImage correlationImage, System.Drawing.Point[] points, int xStep, int yStep, int threshold) { CorrelationImage = correlationImage; Points = points; XStep = xStep; YStep = yStep; Threshold = threshold; }
		public RasterImage CorrelationImage { get; set; }
		public int NumberOfPoints { get; internal set; }
		public System.Drawing.Point[] Points { get; set; }
		public int Threshold { get; set; }
		public int XStep { get; set; }
		public int YStep { get; set; }
	}

	public partial class CorrelationListCommand : RasterCommand
	{
		public CorrelationListCommand() { }
		public CorrelationListCommand(System.Drawing.Point[] points, int[] listIndex, int xStep, int yStep, int threshold) { Points = points; ListIndex = listIndex; XStep = xStep; YStep = yStep; Threshold = threshold; }
		public RasterImage CorrelationImage { get; set; }
		public int[] ListIndex { get; set; }
		public int NumberOfPoints { get; internal set; }
		public System.Drawing.Point[] Points { get; set; }
		public int Threshold { get; set; }
		public int XStep { get; set; }
		public int YStep { get; set; }
	}

	public partial class CountLookupTableColorsResult
	{
		public CountLookupTableColorsResult() { }
		public int FirstIndex { get; set; }
		public int NumberOfEntries { get; set; }
	}

	public partial class DeskewCheckCommand : RasterCommand
	{
		public DeskewCheckCommand() { }
		public DeskewCheckCommand(RasterColor fillColor, DeskewCheckCommandFlags flags) { FillColor = fillColor; Flags = flags; }
		public int Angle { get; internal set; }
		public RasterColor FillColor { get; set; }
		public DeskewCheckCommandFlags Flags { get; set; }
	}

	public partial class DeskewCommand : RasterCommand
	{
		public DeskewCommand() { }
		public DeskewCommand(RasterColor fillColor, DeskewCommandFlags flags) { FillColor = fillColor; Flags = flags; }
		public int Angle { get; internal set; }
		public RasterColor FillColor { get; set; }
		public DeskewCommandFlags Flags { get; set; }
	}

	public partial class DeskewExtendedCommand : RasterCommand
	{
		public DeskewExtendedCommand() { }
		public DeskewExtendedCommand(int angleResolution, int angleRange, RasterColor fillColor, DeskewExtendedCommandFlags flags) { AngleResolution = angleResolution; AngleRange = angleRange; FillColor = fillColor; Flags = flags; }
		public int Angle { get; internal set; }
		public int AngleRange { get; set; }
		public int AngleResolution { get; set; }
		public RasterColor FillColor { get; set; }
		public DeskewExtendedCommandFlags Flags { get; set; }
	}

	public partial class DespeckleCommand : RasterCommand
	{
		public DespeckleCommand() { }
	}

	public partial class DicomLookupTableDescriptor
	{
		public DicomLookupTableDescriptor(int firstStoredPixelValueMapped, int entryBits) { FirstStoredPixelValueMapped = firstStoredPixelValueMapped; EntryBits = entryBits; }
		public DicomLookupTableDescriptor() { }
		public int EntryBits { get; set; }
		public int FirstStoredPixelValueMapped { get; set; }
	}

	public partial class DigitalSubtractCommand : RasterCommand
	{
		public DigitalSubtractCommand() { }
		public DigitalSubtractCommand(RasterImage maskImage, DigitalSubtractCommandFlags flags) { MaskImage = maskImage; Flags = flags; }
		public DigitalSubtractCommandFlags Flags { get; set; }
		public RasterImage MaskImage { get; set; }
	}

	public partial class DiscreteFourierTransformCommand : RasterCommand
	{
		public DiscreteFourierTransformCommand() { }
		public DiscreteFourierTransformCommand(FourierTransformInformation fourierTransformInformation, Rectangle range, DiscreteFourierTransformCommandFlags flags) { FourierTransformInformation = fourierTransformInformation; Range = range; Flags = flags; }
		public DiscreteFourierTransformCommandFlags Flags { get; set; }
		public FourierTransformInformation FourierTransformInformation { get; set; }
		public Rectangle Range { get; set; }
	}

	public partial class DotRemoveCommand : RasterCommand
	{
		public DotRemoveCommand() { }
		public DotRemoveCommand(DotRemoveCommandFlags flags, int minimumDotWidth, int minimumDotHeight, int maximumDotWidth, int maximumDotHeight) { Flags = flags; MinimumDotWidth = minimumDotWidth; MinimumDotHeight = minimumDotHeight; MaximumDotWidth = maximumDotWidth; MaximumDotHeight = maximumDotHeight; }
		public DotRemoveCommandFlags Flags { get; set; }
		public RasterImage ImageRegion { get; internal set; }
		public int MaximumDotHeight { get; set; }
		public int MaximumDotWidth { get; set; }
		public int MinimumDotHeight { get; set; }
		public int MinimumDotWidth { get; set; }
		public Region Region { get; internal set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.DotRemoveCommandEventArgs> DotRemove;
	}

	public partial class DotRemoveCommandEventArgs : EventArgs
	{
		public DotRemoveCommandEventArgs() { }
		public int BlackCount { get; internal set; }
		public Rectangle BoundingRectangle { get; internal set; }
		public RasterImage Image { get; internal set; }
		public Region Region { get; internal set; }
		public RemoveStatus Status { get; set; }
		public int WhiteCount { get; internal set; }
	}

	public partial class FastFourierTransformCommand : RasterCommand
	{
		public FastFourierTransformCommand() { }
		public FastFourierTransformCommand(FourierTransformInformation fourierTransformInformation, FastFourierTransformCommandFlags flags) { FourierTransformInformation = fourierTransformInformation; Flags = flags; }
		public FastFourierTransformCommandFlags Flags { get; set; }
		public FourierTransformInformation FourierTransformInformation { get; set; }
	}

	public partial class FourierTransformDisplayCommand : RasterCommand
	{
		public FourierTransformDisplayCommand() { }
		public FourierTransformDisplayCommand(FourierTransformInformation fourierTransformInformation, FourierTransformDisplayCommandFlags flags) { FourierTransformInformation = fourierTransformInformation; Flags = flags; }
		public FourierTransformDisplayCommandFlags Flags { get; set; }
		public FourierTransformInformation FourierTransformInformation { get; set; }
	}

	public partial class FourierTransformInformation
	{
		public FourierTransformInformation() { }
		public FourierTransformInformation(RasterImage image) { if (image != null) { Width = image.Width; Height = image.Height; Data = new Complex[Width * Height]; DataSize = Data.Length; } }
		public Complex[] Data { get; internal set; }
		public IntPtr DataPointer { get; internal set; }
		public int DataSize { get; internal set; }
		public static FourierTransformInformation Empty { get { return new FourierTransformInformation(); } }
		public int Height { get; internal set; }
		public int Width { get; internal set; }
	}

	public partial class FrequencyFilterCommand : RasterCommand
	{
		public FrequencyFilterCommand() { }
		public FrequencyFilterCommand(FourierTransformInformation fourierTransformInformation, Rectangle rectangle, FrequencyFilterCommandFlags flags) { FourierTransformInformation = fourierTransformInformation; Rectangle = rectangle; Flags = flags; }
		public FrequencyFilterCommandFlags Flags { get; set; }
		public FourierTransformInformation FourierTransformInformation { get; set; }
		public Rectangle Rectangle { get; set; }
	}

	public partial class FrequencyFilterMaskCommand : RasterCommand
	{
		public FrequencyFilterMaskCommand() { }
		public FrequencyFilterMaskCommand(RasterImage maskImage, FourierTransformInformation fourierTransformInformation, bool onOff) { MaskImage = maskImage; FourierTransformInformation = fourierTransformInformation; OnOff = onOff; }
		public FourierTransformInformation FourierTransformInformation { get; set; }
		public RasterImage MaskImage { get; set; }
		public bool OnOff { get; set; }
	}

	public partial class GetLinearVoiLookupTableCommand : RasterCommand
	{
		public GetLinearVoiLookupTableCommand() { }
		public GetLinearVoiLookupTableCommand(GetLinearVoiLookupTableCommandFlags flags) { Flags = flags; }
		public double Center { get; internal set; }
		public GetLinearVoiLookupTableCommandFlags Flags { get; set; }
		public double Width { get; internal set; }
	}

	public partial class HalfToneCommand : RasterCommand
	{
		public HalfToneCommand() { }
		public HalfToneCommand(HalfToneCommandType type, int angle, int dimension, RasterImage userDefinedImage) { Type = type; Angle = angle; Dimension = dimension; UserDefinedImage = userDefinedImage; }
		public int Angle { get; set; }
		public int Dimension { get; set; }
		public HalfToneCommandType Type { get; set; }
		public RasterImage UserDefinedImage { get; set; }
	}

	public partial class HalfTonePatternCommand : RasterCommand
	{
		public HalfTonePatternCommand() { }
		public HalfTonePatternCommand(int contrast, int ripple, int angleContrast, int angleRipple, int angleOffset, RasterColor foreGroundColor, RasterColor backGroundColor, HalfTonePatternCommandType type) { Contrast = contrast; Ripple = ripple; AngleContrast = angleContrast; AngleRipple = angleRipple; AngleOffset = angleOffset; ForeGroundColor = foreGroundColor; BackGroundColor = backGroundColor; Type = type; }
		public int AngleContrast { get; set; }
		public int AngleOffset { get; set; }
		public int AngleRipple { get; set; }
		public RasterColor BackGroundColor { get; set; }
		public int Contrast { get; set; }
		public RasterColor ForeGroundColor { get; set; }
		public int Ripple { get; set; }
		public HalfTonePatternCommandType Type { get; set; }
	}

	public partial class HolePunchRemoveCommand : RasterCommand
	{
		public HolePunchRemoveCommand() { }
		public HolePunchRemoveCommand(HolePunchRemoveCommandFlags flags, HolePunchRemoveCommandLocation location, int minimumHoleCount, int maximumHoleCount, int minimumHoleWidth, int minimumHoleHeight, int maximumHoleWidth, int maximumHoleHeight) { Flags = flags; Location = location; MinimumHoleCount = minimumHoleCount; MaximumHoleCount = maximumHoleCount; MinimumHoleWidth = minimumHoleWidth; MinimumHoleHeight = minimumHoleHeight; MaximumHoleWidth = maximumHoleWidth; MaximumHoleHeight = maximumHoleHeight; }
		public HolePunchRemoveCommandFlags Flags { get; set; }
		public RasterImage ImageRegion { get; internal set; }
		public HolePunchRemoveCommandLocation Location { get; set; }
		public int MaximumHoleCount { get; set; }
		public int MaximumHoleHeight { get; set; }
		public int MaximumHoleWidth { get; set; }
		public int MinimumHoleCount { get; set; }
		public int MinimumHoleHeight { get; set; }
		public int MinimumHoleWidth { get; set; }
		public Region Region { get; internal set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.HolePunchRemoveCommandEventArgs> HolePunchRemove;
	}

	public partial class HolePunchRemoveCommandEventArgs : EventArgs
	{
		public HolePunchRemoveCommandEventArgs() { }
		public int BlackCount { get; internal set; }
		public Rectangle BoundingRectangle { get; internal set; }
		public int HoleIndex { get; internal set; }
		public int HoleTotalCount { get; internal set; }
		public RasterImage Image { get; internal set; }
		public Region Region { get; internal set; }
		public RemoveStatus Status { get; set; }
		public int WhiteCount { get; internal set; }
	}

	public partial class InvertedTextCommand : RasterCommand
	{
		public InvertedTextCommand() { }
		public InvertedTextCommand(InvertedTextCommandFlags flags, int minimumInvertWidth, int minimumInvertHeight, int minimumBlackPercent, int maximumBlackPercent) { Flags = flags; MinimumInvertWidth = minimumInvertWidth; MinimumInvertHeight = minimumInvertHeight; MinimumBlackPercent = minimumBlackPercent; MaximumBlackPercent = maximumBlackPercent; }
		public InvertedTextCommandFlags Flags { get; set; }
		public RasterImage ImageRegion { get; internal set; }
		public int MaximumBlackPercent { get; set; }
		public int MinimumBlackPercent { get; set; }
		public int MinimumInvertHeight { get; set; }
		public int MinimumInvertWidth { get; set; }
		public Region Region { get; internal set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.InvertedTextCommandEventArgs> InvertedText;
	}

	public partial class InvertedTextCommandEventArgs : EventArgs
	{
		public InvertedTextCommandEventArgs() { }
		public int BlackCount { get; internal set; }
		public Rectangle BoundingRectangle { get; internal set; }
		public RasterImage Image { get; internal set; }
		public Region Region { get; internal set; }
		public RemoveStatus Status { get; set; }
		public int WhiteCount { get; internal set; }
	}

	public partial class KaufmannRegionCommand : RasterCommand
	{
		public KaufmannRegionCommand() { }
		public KaufmannRegionCommand(int radius, int minimumInput, int maximumInput, int regionThreshold, Point regionStart, bool removeHoles, RasterRegionCombineMode combineMode) { Radius = radius; MinimumInput = minimumInput; MaximumInput = maximumInput; RegionThreshold = regionThreshold; RegionStart = regionStart; RemoveHoles = removeHoles; CombineMode = combineMode; }
		public RasterRegionCombineMode CombineMode { get; set; }
		public RasterImage KaufmannProcessedImage { get; internal set; }
		public int MaximumInput { get; set; }
		public int MinimumInput { get; set; }
		public int PixelsCount { get; internal set; }
		public int Radius { get; set; }
		public Point RegionStart { get; set; }
		public int RegionThreshold { get; set; }
		public bool RemoveHoles { get; set; }
	}

	public partial class LineRemoveCommand : RasterCommand
	{
		public LineRemoveCommand() { }
		public LineRemoveCommand(LineRemoveCommandFlags flags, int minimumLineLength, int maximumLineWidth, int wall, int maximumWallPercent, int gapLength, int variance, LineRemoveCommandType type) { Flags = flags; MinimumLineLength = minimumLineLength; MaximumLineWidth = maximumLineWidth; Wall = wall; MaximumWallPercent = maximumWallPercent; GapLength = gapLength; Variance = variance; Type = type; }
		public LineRemoveCommandFlags Flags { get; set; }
		public int GapLength { get; set; }
		public RasterImage ImageRegion { get; internal set; }
		public int MaximumLineWidth { get; set; }
		public int MaximumWallPercent { get; set; }
		public int MinimumLineLength { get; set; }
		public Region Region { get; internal set; }
		public LineRemoveCommandType Type { get; set; }
		public int Variance { get; set; }
		public int Wall { get; set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.LineRemoveCommandEventArgs> LineRemove;
	}

	public partial class LineRemoveCommandEventArgs : EventArgs
	{
		public LineRemoveCommandEventArgs() { }
		public RasterImage Image { get; internal set; }
		public int Length { get; internal set; }
		public Region Region { get; internal set; }
		public int StartColumn { get; internal set; }
		public int StartRow { get; internal set; }
		public RemoveStatus Status { get; set; }
	}

	public partial class MaximumCommand : RasterCommand
	{
		public MaximumCommand() { }
		public MaximumCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class MedianCommand : RasterCommand
	{
		public MedianCommand() { }
		public MedianCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class MinMaxBitsCommand : RasterCommand
	{
		public MinMaxBitsCommand() { }
		public int MaximumBit { get; internal set; }
		public int MinimumBit { get; internal set; }
	}

	public partial class MinMaxValuesCommand : RasterCommand
	{
		public MinMaxValuesCommand() { }
		public int MaximumValue { get; internal set; }
		public int MinimumValue { get; internal set; }
	}

	public partial class MinimumCommand : RasterCommand
	{
		public MinimumCommand() { }
		public MinimumCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class MinimumToZeroCommand : RasterCommand
	{
		public MinimumToZeroCommand() { }
		public int ShiftAmount { get; internal set; }
	}

	public partial class MultiscaleEnhancementCommand : RasterCommand
	{
		public MultiscaleEnhancementCommand() { }
		public MultiscaleEnhancementCommand(int contrast, int edgeLevels, int edgeCoefficient, int latitudeLevels, int latitudeCoefficient, MultiscaleEnhancementCommandType type, MultiscaleEnhancementCommandFlags flags) { Contrast = contrast; EdgeLevels = edgeLevels; EdgeCoefficient = edgeCoefficient; LatitudeLevels = latitudeLevels; LatitudeCoefficient = latitudeCoefficient; Type = type; Flags = flags; }
		public MultiscaleEnhancementCommand(int contrast, MultiscaleEnhancementCommandType type, MultiscaleEnhancementCommandFlags flags) { Contrast = contrast; Type = type; Flags = flags; }
		public MultiscaleEnhancementCommand(int contrast) { Contrast = contrast; }
		public int Contrast { get; set; }
		public int EdgeCoefficient { get; set; }
		public int EdgeLevels { get; set; }
		public MultiscaleEnhancementCommandFlags Flags { get; set; }
		public int LatitudeCoefficient { get; set; }
		public int LatitudeLevels { get; set; }
		public MultiscaleEnhancementCommandType Type { get; set; }
	}

	public partial class ResizeInterpolateCommand : RasterCommand
	{
		public ResizeInterpolateCommand() { }
		public ResizeInterpolateCommand(int width, int height, ResizeInterpolateCommandType resizeType) { Width = width; Height = height; ResizeType = resizeType; }
		public int Height { get; set; }
		public ResizeInterpolateCommandType ResizeType { get; set; }
		public int Width { get; set; }
	}

	public partial class SearchRegistrationMarksCommand : RasterCommand
	{
		public SearchRegistrationMarksCommand() { }
		public SearchRegistrationMarksCommand(SearchRegistrationMarksCommandData[] searchMarks) { SearchMarks = searchMarks; }
		public SearchRegistrationMarksCommandData[] SearchMarks { get; set; }
	}

	public partial class SearchRegistrationMarksCommandData
	{
		public SearchRegistrationMarksCommandData() { }
		public SearchRegistrationMarksCommandData(int width, int height, int minimumScale, int maximumScale, Rectangle rectangle, int searchMarkCount, Point[] markDetectedPoints, RegistrationMarkCommandType type) { Width = width; Height = height; MinimumScale = minimumScale; MaximumScale = maximumScale; Rectangle = rectangle; SearchMarkCount = searchMarkCount; MarkDetectedPoints = markDetectedPoints; Type = type; }
		public Point[] Data { get; set; }
		public IntPtr DataPointer { get; internal set; }
		public int DataSize { get; internal set; }
		public static SearchRegistrationMarksCommandData Empty { get { return new SearchRegistrationMarksCommandData(); } }
		public int Height { get; set; }
		public int MarkDetectedCount { get; set; }
		public Point[] MarkDetectedPoints { get; set; }
		public int MaximumScale { get; set; }
		public int MinimumScale { get; set; }
		public Rectangle Rectangle { get; set; }
		public int SearchMarkCount { get; set; }
		public RegistrationMarkCommandType Type { get; set; }
		public int Width { get; set; }
	}

	public partial class SelectDataCommand : RasterCommand
	{
		public SelectDataCommand() { }
		public SelectDataCommand(RasterColor color, int sourceLowBit, int sourceHighBit, int threshold, bool combine) { Color = color; SourceLowBit = sourceLowBit; SourceHighBit = sourceHighBit; Threshold = threshold; Combine = combine; }
		public RasterColor Color { get; set; }
		public bool Combine { get; set; }
		public RasterImage DestinationImage { get; internal set; }
		public int SourceHighBit { get; set; }
		public int SourceLowBit { get; set; }
		public int Threshold { get; set; }
	}

	public partial class ShiftDataCommand : RasterCommand
	{
		public ShiftDataCommand() { }
		public ShiftDataCommand(int sourceLowBit, int sourceHighBit, int destinationLowBit, int destinationBitsPerPixel) { SourceLowBit = sourceLowBit; SourceHighBit = sourceHighBit; DestinationLowBit = destinationLowBit; DestinationBitsPerPixel = destinationBitsPerPixel; }
		public int DestinationBitsPerPixel { get; set; }
		public RasterImage DestinationImage { get; internal set; }
		public int DestinationLowBit { get; set; }
		public int SourceHighBit { get; set; }
		public int SourceLowBit { get; set; }
	}

	public partial class SliceCommand : RasterCommand
	{
		public SliceCommand() { }
		public SliceCommand(int maximumDeskewAngle, RasterColor fillColor, SliceCommandFlags flags) { MaximumDeskewAngle = maximumDeskewAngle; FillColor = fillColor; Flags = flags; }
		public int DeskewAngle { get; internal set; }
		public RasterColor FillColor { get; set; }
		public SliceCommandFlags Flags { get; set; }
		public int MaximumDeskewAngle { get; set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.SliceCommandEventArgs> Slice;
	}

	public partial class SliceCommandEventArgs : EventArgs
	{
		public SliceCommandEventArgs() { }
		public bool Cancel { get; set; }
		public int DeskewAngle { get; internal set; }
		public RasterImage Image { get; internal set; }
		public RasterImage SliceImage { get; internal set; }
		public Rectangle SliceRectangle { get; internal set; }
	}

	public partial class SmoothCommand : RasterCommand
	{
		public SmoothCommand() { }
		public SmoothCommand(SmoothCommandFlags flags, int length) { Flags = flags; Length = length; }
		public SmoothCommandFlags Flags { get; set; }
		public RasterImage ImageRegion { get; internal set; }
		public int Length { get; set; }
		public Region Region { get; internal set; }
		public event EventHandler<Leadtools.ImageProcessing.Core.SmoothCommandEventArgs> Smooth;
	}

	public partial class SmoothCommandEventArgs : EventArgs
	{
		public SmoothCommandEventArgs() { }
		public SmoothCommandBumpNickType BumpNick { get; internal set; }
		public SmoothCommandDirectionType Direction { get; internal set; }
		public RasterImage Image { get; internal set; }
		public int Length { get; internal set; }
		public int StartColumn { get; internal set; }
		public int StartRow { get; internal set; }
		public RemoveStatus Status { get; set; }
	}

	public partial class SubtractBackgroundCommand : RasterCommand
	{
		public SubtractBackgroundCommand() { }
		public SubtractBackgroundCommand(int rollingBall, SubtractBackgroundCommandType shrinkingSize, int brightnessFactor, SubtractBackgroundCommandFlags flags) { RollingBall = rollingBall; ShrinkingSize = shrinkingSize; BrightnessFactor = brightnessFactor; Flags = flags; }
		public int BrightnessFactor { get; set; }
		public SubtractBackgroundCommandFlags Flags { get; set; }
		public int RollingBall { get; set; }
		public SubtractBackgroundCommandType ShrinkingSize { get; set; }
	}

	public partial class TransformationParameters
	{
		public TransformationParameters() { }
		public int Angle { get; set; }
		public int XScale { get; set; }
		public int XTranslation { get; set; }
		public int YScale { get; set; }
		public int YTranslation { get; set; }
	}

	public partial class WindowLevelCommand : RasterCommand
	{
		public WindowLevelCommand() { }
		public WindowLevelCommand(int lowBit, int highBit, RasterColor[] lookupTable, RasterByteOrder order) { LowBit = lowBit; HighBit = highBit; LookupTable = lookupTable; Order = order; }
		public int HighBit { get; set; }
		public RasterColor[] LookupTable { get; set; }
		public int LowBit { get; set; }
		public RasterByteOrder Order { get; set; }
	}

	public partial class ZeroToNegativeCommand : RasterCommand
	{
		public ZeroToNegativeCommand() { }
		public ZeroToNegativeCommand(int shiftAmount, int minimumInput, int maximumInput, int minimumOutput, int maximumOutput) { ShiftAmount = shiftAmount; MinimumInput = minimumInput; MaximumInput = maximumInput; MinimumOutput = minimumOutput; MaximumOutput = maximumOutput; }
		public int MaximumInput { get; set; }
		public int MaximumOutput { get; set; }
		public int MinimumInput { get; set; }
		public int MinimumOutput { get; set; }
		public int ShiftAmount { get; set; }
	}
}
