// Stands in for the imaging toolkit's effects commands and their option types (Leadtools.ImageProcessing.Effects), written from
// the calls of 017_VALNODEXImageProcessingEffectsIn. Declarations only: options are plain properties that keep what is set; the work of the commands
// is in EffectsCommands.Run.cs (its header lists which commands change pixels and which leave the image as it is).
using System;
using System.Drawing;

namespace Leadtools.ImageProcessing.Effects
{
	public partial class AddMessageCommand : RasterCommand
	{
		public AddMessageCommand() { }
		public AddMessageCommand(string message, string password, string fileName, Point start) { Message = message; Password = password; FileName = fileName; Start = start; }
		public string FileName { get; set; }
		public string Message { get; set; }
		public string Password { get; set; }
		public Point Start { get; set; }
	}

	public partial class AddNoiseCommand : RasterCommand
	{
		public AddNoiseCommand() { }
		public AddNoiseCommand(int range, RasterColorChannel channel) { Range = range; Channel = channel; }
		public RasterColorChannel Channel { get; set; }
		public int Range { get; set; }
	}

	public partial class AlphaBlendCommand : RasterCommand
	{
		public AlphaBlendCommand() { }
		public AlphaBlendCommand(RasterImage sourceImage, Point sourcePoint, Rectangle destinationRectangle, int opacity) { SourceImage = sourceImage; SourcePoint = sourcePoint; DestinationRectangle = destinationRectangle; Opacity = opacity; }
		public Rectangle DestinationRectangle { get; set; }
		public int Opacity { get; set; }
		public RasterImage SourceImage { get; set; }
		public Point SourcePoint { get; set; }
	}

	public partial class AntiAliasingCommand : RasterCommand
	{
		public AntiAliasingCommand() { }
		public AntiAliasingCommand(int threshold, int dimension, AntiAliasingCommandType filter) { Threshold = threshold; Dimension = dimension; Filter = filter; }
		public int Dimension { get; set; }
		public AntiAliasingCommandType Filter { get; set; }
		public int Threshold { get; set; }
	}

	public partial class AverageCommand : RasterCommand
	{
		public AverageCommand() { }
		public AverageCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class BinaryFilterCommand : RasterCommand
	{
		public BinaryFilterCommand() { }
		public BinaryFilterCommand(bool maximum, int[] matrix) { Maximum = maximum; Matrix = matrix; }
		/// <summary>Erosion takes the minimum, dilation the maximum, over all 3 x 3 neighbours or the middle row, column or both diagonals.</summary>
		public BinaryFilterCommand(BinaryFilterCommandPredefined predefined) { Maximum = predefined >= BinaryFilterCommandPredefined.DilationOmniDirectional; Matrix = (int[])Shapes[(int)predefined % 4].Clone(); }
		private static readonly int[][] Shapes = { new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 }, new[] { 0, 0, 0, 1, 1, 1, 0, 0, 0 }, new[] { 0, 1, 0, 0, 1, 0, 0, 1, 0 }, new[] { 1, 0, 1, 0, 1, 0, 1, 0, 1 } };
		public int Dimension { get { return Matrix == null ? 0 : (int)Math.Sqrt(Matrix.Length); } }
		public int[] Matrix { get; set; }
		public bool Maximum { get; set; }
	}

	public partial class ColorHalftoneCommand : RasterCommand
	{
		public ColorHalftoneCommand() { }
		public ColorHalftoneCommand(int maximumRadius, int cyanAngle, int magentaAngle, int yellowAngle, int blackAngle) { MaximumRadius = maximumRadius; CyanAngle = cyanAngle; MagentaAngle = magentaAngle; YellowAngle = yellowAngle; BlackAngle = blackAngle; }
		public int BlackAngle { get; set; }
		public int CyanAngle { get; set; }
		public int MagentaAngle { get; set; }
		public int MaximumRadius { get; set; }
		public int YellowAngle { get; set; }
	}

	public partial class CombineCommand : RasterCommand
	{
		public CombineCommand() { }
		public CombineCommand(RasterImage sourceImage, Rectangle destinationRectangle, Point sourcePoint, CombineCommandFlags flags) { SourceImage = sourceImage; DestinationRectangle = destinationRectangle; SourcePoint = sourcePoint; Flags = flags; }
		public Rectangle DestinationRectangle { get; set; }
		public CombineCommandFlags Flags { get; set; }
		public RasterImage SourceImage { get; set; }
		public Point SourcePoint { get; set; }
	}

	public partial class ContourFilterCommand : RasterCommand
	{
		public ContourFilterCommand() { }
		public ContourFilterCommand(int threshold, int deltaDirection, int maximumError, ContourFilterCommandType type) { Threshold = threshold; DeltaDirection = deltaDirection; MaximumError = maximumError; Type = type; }
		public int DeltaDirection { get; set; }
		public int MaximumError { get; set; }
		public int Threshold { get; set; }
		public ContourFilterCommandType Type { get; set; }
	}

	public partial class CubismCommand : RasterCommand
	{
		public CubismCommand() { }
		public CubismCommand(int space, int length, int brightness, int angle, RasterColor fillColor, CubismCommandFlags flags) { Space = space; Length = length; Brightness = brightness; Angle = angle; FillColor = fillColor; Flags = flags; }
		public int Angle { get; set; }
		public int Brightness { get; set; }
		public RasterColor FillColor { get; set; }
		public CubismCommandFlags Flags { get; set; }
		public int Length { get; set; }
		public int Space { get; set; }
	}

	public partial class DeinterlaceCommand : RasterCommand
	{
		public DeinterlaceCommand() { }
		public DeinterlaceCommand(DeinterlaceCommandFlags flags) { Flags = flags; }
		public DeinterlaceCommandFlags Flags { get; set; }
	}

	public partial class DirectionEdgeStatisticalCommand : RasterCommand
	{
		public DirectionEdgeStatisticalCommand() { }
		public DirectionEdgeStatisticalCommand(int dimension, int threshold, int angle, RasterColor edgeColor, RasterColor backGroundColor) { Dimension = dimension; Threshold = threshold; Angle = angle; EdgeColor = edgeColor; BackGroundColor = backGroundColor; }
		public int Angle { get; set; }
		public RasterColor BackGroundColor { get; set; }
		public int Dimension { get; set; }
		public RasterColor EdgeColor { get; set; }
		public int Threshold { get; set; }
	}

	public partial class DisplacementCommand : RasterCommand
	{
		public DisplacementCommand() { }
		public DisplacementCommand(RasterImage displacementMapImage, int horizontalFactor, int verticalFactor, RasterColor fillColor, DisplacementCommandFlags flags) { DisplacementMapImage = displacementMapImage; HorizontalFactor = horizontalFactor; VerticalFactor = verticalFactor; FillColor = fillColor; Flags = flags; }
		public RasterImage DisplacementMapImage { get; set; }
		public RasterColor FillColor { get; set; }
		public DisplacementCommandFlags Flags { get; set; }
		public int HorizontalFactor { get; set; }
		public int VerticalFactor { get; set; }
	}

	public partial class EdgeDetectEffectCommand : RasterCommand
	{
		public EdgeDetectEffectCommand() { }
		public EdgeDetectEffectCommand(int level, int threshold, EdgeDetectEffectCommandType type) { Level = level; Threshold = threshold; Type = type; }
		public int Level { get; set; }
		public int Threshold { get; set; }
		public EdgeDetectEffectCommandType Type { get; set; }
	}

	public partial class EdgeDetectStatisticalCommand : RasterCommand
	{
		public EdgeDetectStatisticalCommand() { }
		public EdgeDetectStatisticalCommand(int dimension, int threshold, RasterColor edgeColor, RasterColor backGroundColor) { Dimension = dimension; Threshold = threshold; EdgeColor = edgeColor; BackGroundColor = backGroundColor; }
		public RasterColor BackGroundColor { get; set; }
		public int Dimension { get; set; }
		public RasterColor EdgeColor { get; set; }
		public int Threshold { get; set; }
	}

	public partial class EdgeDetectorCommand : RasterCommand
	{
		public EdgeDetectorCommand() { }
		public EdgeDetectorCommand(int threshold, EdgeDetectorCommandType filter) { Threshold = threshold; Filter = filter; }
		public EdgeDetectorCommandType Filter { get; set; }
		public int Threshold { get; set; }
	}

	public partial class EffectsUtilities
	{
	}

	public partial class EmbossCommand : RasterCommand
	{
		public EmbossCommand() { }
		public EmbossCommand(EmbossCommandDirection direction, int depth) { Direction = direction; Depth = depth; }
		public int Depth { get; set; }
		public EmbossCommandDirection Direction { get; set; }
	}

	public partial class ExtractMessageCommand : RasterCommand
	{
		public ExtractMessageCommand() { }
		public ExtractMessageCommand(string password, string directory, Point start) { Password = password; Directory = directory; Start = start; }
		public string Directory { get; set; }
		public string FileName { get; internal set; }
		public string Message { get; internal set; }
		public string Password { get; set; }
		public Point Start { get; set; }
	}

	public partial class FadedMaskCommand : RasterCommand
	{
		public FadedMaskCommand() { }
		public FadedMaskCommand(int length, int fadeRate, int stepSize, int inflate, FadedMaskCommandFlags flags, int maximumGray, RasterColor transparent) { Length = length; FadeRate = fadeRate; StepSize = stepSize; Inflate = inflate; Flags = flags; MaximumGray = maximumGray; Transparent = transparent; }
		public int FadeRate { get; set; }
		public FadedMaskCommandFlags Flags { get; set; }
		public int Inflate { get; set; }
		public int Length { get; set; }
		public RasterImage MaskImage { get; internal set; }
		public int MaximumGray { get; set; }
		public int StepSize { get; set; }
		public RasterColor Transparent { get; set; }
	}

	public partial class FeatherAlphaBlendCommand : RasterCommand
	{
		public FeatherAlphaBlendCommand() { }
		public FeatherAlphaBlendCommand(RasterImage sourceImage, Point sourcePoint, Rectangle destinationRectangle, RasterImage maskImage, Point maskSourcePoint) { SourceImage = sourceImage; SourcePoint = sourcePoint; DestinationRectangle = destinationRectangle; MaskImage = maskImage; MaskSourcePoint = maskSourcePoint; }
		public FeatherAlphaBlendCommand(RasterImage sourceImage, Point sourcePoint, Rectangle destinationRectangle, RasterImage maskImage) { SourceImage = sourceImage; SourcePoint = sourcePoint; DestinationRectangle = destinationRectangle; MaskImage = maskImage; }
		public Rectangle DestinationRectangle { get; set; }
		public RasterImage MaskImage { get; set; }
		public Point MaskSourcePoint { get; set; }
		public RasterImage SourceImage { get; set; }
		public Point SourcePoint { get; set; }
	}

	public partial class FeretsDiameterCommand : RasterCommand
	{
		public FeretsDiameterCommand() { }
		public FeretsDiameterCommand(Point[] points) { Points = points; }
		public int FeretsDiameter { get; internal set; }
		public int FirstIndex { get; internal set; }
		public Point[] Points { get; internal set; }
		public int SecondIndex { get; internal set; }
	}

	public partial class GaussianCommand : RasterCommand
	{
		public GaussianCommand() { }
		public GaussianCommand(int radius) { Radius = radius; }
		public int Radius { get; set; }
	}

	public partial class HighPassCommand : RasterCommand
	{
		public HighPassCommand() { }
		public HighPassCommand(int radius, int opacity) { Radius = radius; Opacity = opacity; }
		public int Opacity { get; set; }
		public int Radius { get; set; }
	}

	public partial class MaskConvolutionCommand : RasterCommand
	{
		public MaskConvolutionCommand() { }
		public MaskConvolutionCommand(int angle, int depth, int height, MaskConvolutionCommandType type) { Angle = angle; Depth = depth; Height = height; Type = type; }
		public int Angle { get; set; }
		public int Depth { get; set; }
		public int Height { get; set; }
		public MaskConvolutionCommandType Type { get; set; }
	}

	public partial class MosaicCommand : RasterCommand
	{
		public MosaicCommand() { }
		public MosaicCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class MotionBlurCommand : RasterCommand
	{
		public MotionBlurCommand() { }
		public MotionBlurCommand(int dimension, int angle, bool uniDirection) { Dimension = dimension; Angle = angle; UniDirection = uniDirection; }
		public int Angle { get; set; }
		public int Dimension { get; set; }
		public bool UniDirection { get; set; }
	}

	public partial class ObjectInformationCommand : RasterCommand
	{
		public ObjectInformationCommand() { }
		public ObjectInformationCommand(bool weighted) { Weighted = weighted; }
		public int Angle { get; internal set; }
		public Point CenterOfMass { get; internal set; }
		public int Roundness { get; internal set; }
		public bool Weighted { get; set; }
	}

	public partial class OffsetCommand : RasterCommand
	{
		public OffsetCommand() { }
		public OffsetCommand(int horizontalShift, int verticalShift, RasterColor backColor, OffsetCommandType type) { HorizontalShift = horizontalShift; VerticalShift = verticalShift; BackColor = backColor; Type = type; }
		public RasterColor BackColor { get; set; }
		public int HorizontalShift { get; set; }
		public OffsetCommandType Type { get; set; }
		public int VerticalShift { get; set; }
	}

	public partial class OilifyCommand : RasterCommand
	{
		public OilifyCommand() { }
		public OilifyCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class PicturizeListCommand : RasterCommand
	{
		public PicturizeListCommand() { }
		public PicturizeListCommand(int cellWidth, int cellHeight, int lightnessFactor) { CellWidth = cellWidth; CellHeight = cellHeight; LightnessFactor = lightnessFactor; }
		public int CellHeight { get; set; }
		public int CellWidth { get; set; }
		public int LightnessFactor { get; set; }
	}

	public partial class PicturizeSingleCommand : RasterCommand
	{
		public PicturizeSingleCommand() { }
		public PicturizeSingleCommand(RasterImage thumbImage, int cellWidth, int cellHeight, int lightnessFactor) { ThumbImage = thumbImage; CellWidth = cellWidth; CellHeight = cellHeight; LightnessFactor = lightnessFactor; }
		public int CellHeight { get; set; }
		public int CellWidth { get; set; }
		public int LightnessFactor { get; set; }
		public RasterImage ThumbImage { get; set; }
	}

	public partial class RegionContourPointsCommand : RasterCommand
	{
		public RegionContourPointsCommand() { }
		public RegionContourPointsCommand(RasterRegionXForm xForm) { XForm = xForm; }
		public RegionContourPointsCommandFlags Flags { get; set; }
		public Point[] Points { get; internal set; }
		public RasterRegionXForm XForm { get; set; }
	}

	public partial class RegionHolesRemovalCommand : RasterCommand
	{
		public RegionHolesRemovalCommand() { }
	}

	public partial class ResizeRegionCommand : RasterCommand
	{
		public ResizeRegionCommand() { }
		public ResizeRegionCommand(int dimension, ResizeRegionCommandType type, bool asFrame) { Dimension = dimension; Type = type; AsFrame = asFrame; }
		public bool AsFrame { get; set; }
		public int Dimension { get; set; }
		public ResizeRegionCommandType Type { get; set; }
	}

	public partial class SharpenCommand : RasterCommand
	{
		public SharpenCommand() { }
		public SharpenCommand(int sharpness) { Sharpness = sharpness; }
		public int Sharpness { get; set; }
	}

	public partial class SkeletonCommand : RasterCommand
	{
		public SkeletonCommand() { }
		public SkeletonCommand(int threshold) { Threshold = threshold; }
		public int Threshold { get; set; }
	}

	public partial class SmoothEdgesCommand : RasterCommand
	{
		public SmoothEdgesCommand() { }
		public SmoothEdgesCommand(int amount, int threshold) { Amount = amount; Threshold = threshold; }
		public int Amount { get; set; }
		public int Threshold { get; set; }
	}

	public partial class SpatialFilterCommand : RasterCommand
	{
		public SpatialFilterCommand() { }
		public SpatialFilterCommand(int divisor, int bias, int[] matrix) { Divisor = divisor; Bias = bias; Matrix = matrix; }
		public SpatialFilterCommand(SpatialFilterCommandPredefined predefined) { Matrix = Convolution.Kernel(predefined); Divisor = 1; }
		public int Bias { get; set; }
		public int Dimension { get { return Matrix == null ? 0 : (int)Math.Sqrt(Matrix.Length); } }
		public int Divisor { get; set; }
		public int[] Matrix { get; set; }
	}

	public partial class StatisticsInformationCommand : RasterCommand
	{
		public StatisticsInformationCommand() { }
		public StatisticsInformationCommand(RasterColorChannel channel, int start, int end) { Channel = channel; Start = start; End = end; }
		public RasterColorChannel Channel { get; set; }
		public int End { get; set; }
		public int Maximum { get; internal set; }
		public double Mean { get; internal set; }
		public int Median { get; internal set; }
		public int Minimum { get; internal set; }
		public double Percent { get; internal set; }
		public int PixelCount { get; internal set; }
		public double StandardDeviation { get; internal set; }
		public int Start { get; set; }
		public int TotalPixelCount { get; internal set; }
	}

	public partial class TextureAlphaBlendCommand : RasterCommand
	{
		public TextureAlphaBlendCommand() { }
		public TextureAlphaBlendCommand(RasterImage sourceImage, Point sourcePoint, Rectangle destinationRectangle, int opacity, RasterImage maskImage, RasterImage underlayImage, Point underlayOffset) { SourceImage = sourceImage; SourcePoint = sourcePoint; DestinationRectangle = destinationRectangle; Opacity = opacity; MaskImage = maskImage; UnderlayImage = underlayImage; UnderlayOffset = underlayOffset; }
		public Rectangle DestinationRectangle { get; set; }
		public RasterImage MaskImage { get; set; }
		public int Opacity { get; set; }
		public RasterImage SourceImage { get; set; }
		public Point SourcePoint { get; set; }
		public RasterImage UnderlayImage { get; set; }
		public Point UnderlayOffset { get; set; }
	}

	public partial class UnsharpMaskCommand : RasterCommand
	{
		public UnsharpMaskCommand() { }
		public UnsharpMaskCommand(int amount, int radius, int threshold, UnsharpMaskCommandColorType colorType) { Amount = amount; Radius = radius; Threshold = threshold; ColorType = colorType; }
		public int Amount { get; set; }
		public UnsharpMaskCommandColorType ColorType { get; set; }
		public int Radius { get; set; }
		public int Threshold { get; set; }
	}

	public partial class UserFilterCommand : RasterCommand
	{
		public UserFilterCommand() { }
		public UserFilterCommand(int filterWidth, int filterHeight, Point centerPoint, int divisor, int offset, UserFilterCommandType type, int[] matrix) { FilterWidth = filterWidth; FilterHeight = filterHeight; CenterPoint = centerPoint; Divisor = divisor; Offset = offset; Type = type; Matrix = matrix; }
		public Point CenterPoint { get; set; }
		public int Divisor { get; set; }
		public int FilterHeight { get; set; }
		public int FilterWidth { get; set; }
		public int[] Matrix { get; set; }
		public int Offset { get; set; }
		public UserFilterCommandType Type { get; set; }
	}
}
