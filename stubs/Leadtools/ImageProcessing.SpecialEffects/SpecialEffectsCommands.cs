// Stands in for the imaging toolkit's special-effects commands and their option types (Leadtools.ImageProcessing.SpecialEffects), written from
// the calls of 018_VALNODEXImageProcessingSpecialEf. Declarations only: options are plain properties that keep what is set; the work of the commands
// is in SpecialEffectsCommands.Run.cs (its header lists which commands change pixels and which leave the image as it is).
using System;
using System.Drawing;

namespace Leadtools.ImageProcessing.SpecialEffects
{
	public partial class AgingCommand : RasterCommand
	{
		public AgingCommand() { }
		public AgingCommand(int horizontalScratchCount, int verticalScratchCount, int maximumScratchLength, int dustDensity, int pitsDensity, int maximumPitSize, RasterColor scratchColor, RasterColor dustColor, RasterColor pitsColor, AgingCommandFlags flags) { HorizontalScratchCount = horizontalScratchCount; VerticalScratchCount = verticalScratchCount; MaximumScratchLength = maximumScratchLength; DustDensity = dustDensity; PitsDensity = pitsDensity; MaximumPitSize = maximumPitSize; ScratchColor = scratchColor; DustColor = dustColor; PitsColor = pitsColor; Flags = flags; }
		public RasterColor DustColor { get; set; }
		public int DustDensity { get; set; }
		public AgingCommandFlags Flags { get; set; }
		public int HorizontalScratchCount { get; set; }
		public int MaximumPitSize { get; set; }
		public int MaximumScratchLength { get; set; }
		public RasterColor PitsColor { get; set; }
		public int PitsDensity { get; set; }
		public RasterColor ScratchColor { get; set; }
		public int VerticalScratchCount { get; set; }
	}

	public partial class BendCommand : RasterCommand
	{
		public BendCommand() { }
		public BendCommand(int value, Point centerPoint, RasterColor fillColor, BendCommandFlags flags) { Value = value; CenterPoint = centerPoint; FillColor = fillColor; Flags = flags; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public BendCommandFlags Flags { get; set; }
		public int Value { get; set; }
	}

	public partial class BricksTextureCommand : RasterCommand
	{
		public BricksTextureCommand() { }
		public BricksTextureCommand(int bricksWidth, int bricksHeight, int edgeWidth, int mortarWidth, int mortarRoughness, int mortarRoughnessEevenness, int bricksRoughness, int bricksRoughnessEevenness, int shadeAngle, RasterColor mortarColor, BricksTextureCommandFlags flags, int offsetX, int offsetY, int rowDifference) { BricksWidth = bricksWidth; BricksHeight = bricksHeight; EdgeWidth = edgeWidth; MortarWidth = mortarWidth; MortarRoughness = mortarRoughness; MortarRoughnessEvenness = mortarRoughnessEevenness; BricksRoughness = bricksRoughness; BricksRoughnessEvenness = bricksRoughnessEevenness; ShadeAngle = shadeAngle; MortarColor = mortarColor; Flags = flags; OffsetX = offsetX; OffsetY = offsetY; RowDifference = rowDifference; }
		public BricksTextureCommand(int bricksWidth, int bricksHeight, int edgeWidth, int mortarWidth, int mortarRoughness, int mortarRoughnessEevenness, int bricksRoughness, int bricksRoughnessEevenness, int shadeAngle, RasterColor mortarColor, BricksTextureCommandFlags flags) { BricksWidth = bricksWidth; BricksHeight = bricksHeight; EdgeWidth = edgeWidth; MortarWidth = mortarWidth; MortarRoughness = mortarRoughness; MortarRoughnessEvenness = mortarRoughnessEevenness; BricksRoughness = bricksRoughness; BricksRoughnessEvenness = bricksRoughnessEevenness; ShadeAngle = shadeAngle; MortarColor = mortarColor; Flags = flags; }
		public BricksTextureCommand(int bricksWidth, int bricksHeight, int edgeWidth, int mortarWidth) { BricksWidth = bricksWidth; BricksHeight = bricksHeight; EdgeWidth = edgeWidth; MortarWidth = mortarWidth; }
		public int BricksHeight { get; set; }
		public int BricksRoughness { get; set; }
		public int BricksRoughnessEvenness { get; set; }
		public int BricksWidth { get; set; }
		public int EdgeWidth { get; set; }
		public BricksTextureCommandFlags Flags { get; set; }
		public RasterColor MortarColor { get; set; }
		public int MortarRoughness { get; set; }
		public int MortarRoughnessEvenness { get; set; }
		public int MortarWidth { get; set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
		public int RowDifference { get; set; }
		public int ShadeAngle { get; set; }
	}

	public partial class BumpMapCommand : RasterCommand
	{
		public BumpMapCommand() { }
		public BumpMapCommand(RasterImage bumpImage, int azimuth, int elevation, int depth, Point bumpPoint, Point destinationPoint, bool tile, int brightness, int intensity, int[] lookupTable) { BumpImage = bumpImage; Azimuth = azimuth; Elevation = elevation; Depth = depth; BumpPoint = bumpPoint; DestinationPoint = destinationPoint; Tile = tile; Brightness = brightness; Intensity = intensity; LookupTable = lookupTable; }
		public int Azimuth { get; set; }
		public int Brightness { get; set; }
		public RasterImage BumpImage { get; set; }
		public Point BumpPoint { get; set; }
		public int Depth { get; set; }
		public Point DestinationPoint { get; set; }
		public int Elevation { get; set; }
		public int Intensity { get; set; }
		public int[] LookupTable { get; set; }
		public bool Tile { get; set; }
	}

	public partial class CanvasCommand : RasterCommand
	{
		public CanvasCommand() { }
		public CanvasCommand(RasterImage canvasImage, int transparency, int emboss, int xOffset, int yOffset, int tileOffset, CanvasCommandFlags flags) { CanvasImage = canvasImage; Transparency = transparency; Emboss = emboss; XOffset = xOffset; YOffset = yOffset; TileOffset = tileOffset; Flags = flags; }
		public CanvasCommand(RasterImage canvasImage, int transparency, int emboss) { CanvasImage = canvasImage; Transparency = transparency; Emboss = emboss; }
		public RasterImage CanvasImage { get; set; }
		public int Emboss { get; set; }
		public CanvasCommandFlags Flags { get; set; }
		public int TileOffset { get; set; }
		public int Transparency { get; set; }
		public int XOffset { get; set; }
		public int YOffset { get; set; }
	}

	public partial class CloudsCommand : RasterCommand
	{
		public CloudsCommand() { }
		public CloudsCommand(int seed, int frequency, int density, int opacity, RasterColor backColor, RasterColor cloudsColor, CloudsCommandType type) { Seed = seed; Frequency = frequency; Density = density; Opacity = opacity; BackColor = backColor; CloudsColor = cloudsColor; Type = type; }
		public RasterColor BackColor { get; set; }
		public RasterColor CloudsColor { get; set; }
		public int Density { get; set; }
		public int Frequency { get; set; }
		public int Opacity { get; set; }
		public int Seed { get; set; }
		public CloudsCommandType Type { get; set; }
	}

	public partial class ColoredBallsCommand : RasterCommand
	{
		public ColoredBallsCommand() { }
		public ColoredBallsCommand(int numberOfBalls, int size, int sizeVariation, int highLightAngle, RasterColor highLightColor, RasterColor backGroundColor, RasterColor shadingColor, int ripple, RasterColor[] ballColors, int ballColorOpacity, int ballColorOpacityVariation, ColoredBallsCommandFlags flags) { NumberOfBalls = numberOfBalls; Size = size; SizeVariation = sizeVariation; HighLightAngle = highLightAngle; HighLightColor = highLightColor; BackGroundColor = backGroundColor; ShadingColor = shadingColor; Ripple = ripple; BallColors = ballColors; BallColorOpacity = ballColorOpacity; BallColorOpacityVariation = ballColorOpacityVariation; Flags = flags; }
		public RasterColor BackGroundColor { get; set; }
		public int BallColorOpacity { get; set; }
		public int BallColorOpacityVariation { get; set; }
		public RasterColor[] BallColors { get; set; }
		public ColoredBallsCommandFlags Flags { get; set; }
		public int HighLightAngle { get; set; }
		public RasterColor HighLightColor { get; set; }
		public int NumberOfBalls { get; set; }
		public int Ripple { get; set; }
		public RasterColor ShadingColor { get; set; }
		public int Size { get; set; }
		public int SizeVariation { get; set; }
	}

	public partial class ColoredPencilCommand : RasterCommand
	{
		public ColoredPencilCommand() { }
		public ColoredPencilCommand(int ratio, int dimension) { Ratio = ratio; Dimension = dimension; }
		public int Dimension { get; set; }
		public int Ratio { get; set; }
	}

	public partial class CylinderCommand : RasterCommand
	{
		public CylinderCommand() { }
		public CylinderCommand(int value, CylinderCommandType type) { Value = value; Type = type; }
		public CylinderCommandType Type { get; set; }
		public int Value { get; set; }
	}

	public partial class DiceEffectCommand : RasterCommand
	{
		public DiceEffectCommand() { }
		public DiceEffectCommand(int xBlock, int yBlock, int randomize, DiceEffectCommandFlags flags, RasterColor borderColor) { XBlock = xBlock; YBlock = yBlock; Randomize = randomize; Flags = flags; BorderColor = borderColor; }
		public RasterColor BorderColor { get; set; }
		public DiceEffectCommandFlags Flags { get; set; }
		public int Randomize { get; set; }
		public int XBlock { get; set; }
		public int YBlock { get; set; }
	}

	public partial class DiffuseGlowCommand : RasterCommand
	{
		public DiffuseGlowCommand() { }
		public DiffuseGlowCommand(int glowAmount, int clearAmount, int spreadAmount, int whiteNoiseRange, RasterColor glowColor) { GlowAmount = glowAmount; ClearAmount = clearAmount; SpreadAmount = spreadAmount; WhiteNoiseRange = whiteNoiseRange; GlowColor = glowColor; }
		public int ClearAmount { get; set; }
		public int GlowAmount { get; set; }
		public RasterColor GlowColor { get; set; }
		public int SpreadAmount { get; set; }
		public int WhiteNoiseRange { get; set; }
	}

	public partial class DrawStarCommand : RasterCommand
	{
		public DrawStarCommand() { }
		public DrawStarCommand(Point centerPoint, int spoke, int starWidth, int starHeight, int holeSize, int phase, int angle, int distanceOpacity, int spokeDivision, int angleOpacity, int borderOpacity, RasterColor lowerColorFill, RasterColor upperColorFill, int opacity, DrawStarCommandFlags flags) { CenterPoint = centerPoint; Spoke = spoke; StarWidth = starWidth; StarHeight = starHeight; HoleSize = holeSize; Phase = phase; Angle = angle; DistanceOpacity = distanceOpacity; SpokeDivision = spokeDivision; AngleOpacity = angleOpacity; BorderOpacity = borderOpacity; LowerColorFill = lowerColorFill; UpperColorFill = upperColorFill; Opacity = opacity; Flags = flags; }
		public int Angle { get; set; }
		public int AngleOpacity { get; set; }
		public int BorderOpacity { get; set; }
		public Point CenterPoint { get; set; }
		public int DistanceOpacity { get; set; }
		public DrawStarCommandFlags Flags { get; set; }
		public int HoleSize { get; set; }
		public RasterColor LowerColorFill { get; set; }
		public int Opacity { get; set; }
		public int Phase { get; set; }
		public int Spoke { get; set; }
		public int SpokeDivision { get; set; }
		public int StarHeight { get; set; }
		public int StarWidth { get; set; }
		public RasterColor UpperColorFill { get; set; }
	}

	public partial class DryCommand : RasterCommand
	{
		public DryCommand() { }
		public DryCommand(int dimension) { Dimension = dimension; }
		public int Dimension { get; set; }
	}

	public partial class FragmentCommand : RasterCommand
	{
		public FragmentCommand() { }
		public FragmentCommand(int offset, int opacity) { Offset = offset; Opacity = opacity; }
		public int Offset { get; set; }
		public int Opacity { get; set; }
	}

	public partial class FreeHandShearCommand : RasterCommand
	{
		public FreeHandShearCommand() { }
		public FreeHandShearCommand(int[] amplitudes, int scale, RasterColor fillColor, FreeHandShearCommandFlags flags) { Amplitudes = amplitudes; Scale = scale; FillColor = fillColor; Flags = flags; }
		public int[] Amplitudes { get; set; }
		public RasterColor FillColor { get; set; }
		public FreeHandShearCommandFlags Flags { get; set; }
		public int Scale { get; set; }
	}

	public partial class FreeHandWaveCommand : RasterCommand
	{
		public FreeHandWaveCommand() { }
		public FreeHandWaveCommand(int[] amplitudes, int scale, int waveLength, int angle, RasterColor fillColor, FreeHandWaveCommandFlags flags) { Amplitudes = amplitudes; Scale = scale; WaveLength = waveLength; Angle = angle; FillColor = fillColor; Flags = flags; }
		public int[] Amplitudes { get; set; }
		public int Angle { get; set; }
		public RasterColor FillColor { get; set; }
		public FreeHandWaveCommandFlags Flags { get; set; }
		public int Scale { get; set; }
		public int WaveLength { get; set; }
	}

	public partial class FreePlaneBendCommand : RasterCommand
	{
		public FreePlaneBendCommand() { }
		public FreePlaneBendCommand(int[] curve, int scale, RasterColor fillColor, FreePlaneBendCommandFlags flags) { Curve = curve; Scale = scale; FillColor = fillColor; Flags = flags; }
		public int[] Curve { get; set; }
		public RasterColor FillColor { get; set; }
		public FreePlaneBendCommandFlags Flags { get; set; }
		public int Scale { get; set; }
	}

	public partial class FreeRadialBendCommand : RasterCommand
	{
		public FreeRadialBendCommand() { }
		public FreeRadialBendCommand(int[] curve, int scale, Point centerPoint, RasterColor fillColor, FreeRadialBendCommandFlags flags) { Curve = curve; Scale = scale; CenterPoint = centerPoint; FillColor = fillColor; Flags = flags; }
		public Point CenterPoint { get; set; }
		public int[] Curve { get; set; }
		public RasterColor FillColor { get; set; }
		public FreeRadialBendCommandFlags Flags { get; set; }
		public int Scale { get; set; }
	}

	public partial class FunctionalLightCommand : RasterCommand
	{
		public FunctionalLightCommand() { }
		public FunctionalLightCommand(int frequency, int redAmplitude, int greenAmplitude, int blueAmplitude, int angle, int[] buffer, FunctionalLightCommandFlags flags) { Frequency = frequency; RedAmplitude = redAmplitude; GreenAmplitude = greenAmplitude; BlueAmplitude = blueAmplitude; Angle = angle; Buffer = buffer; Flags = flags; }
		public FunctionalLightCommand(int frequency, int redAmplitude, int greenAmplitude, int blueAmplitude, int angle, Point origin, int phaseShift, FunctionalLightCommandFlags flags) { Frequency = frequency; RedAmplitude = redAmplitude; GreenAmplitude = greenAmplitude; BlueAmplitude = blueAmplitude; Angle = angle; Origin = origin; PhaseShift = phaseShift; Flags = flags; }
		public FunctionalLightCommand(int redAmplitude, Point origin, FunctionalLightCommandFlags flags) { RedAmplitude = redAmplitude; Origin = origin; Flags = flags; }
		public int Angle { get; set; }
		public int BlueAmplitude { get; set; }
		public int[] Buffer { get; set; }
		public FunctionalLightCommandFlags Flags { get; set; }
		public int Frequency { get; set; }
		public int GreenAmplitude { get; set; }
		public Point Origin { get; set; }
		public int PhaseShift { get; set; }
		public int RedAmplitude { get; set; }
	}

	public partial class GlassEffectCommand : RasterCommand
	{
		public GlassEffectCommand() { }
		public GlassEffectCommand(int cellWidth, int cellHeight, GlassEffectCommandFlags flags) { CellWidth = cellWidth; CellHeight = cellHeight; Flags = flags; }
		public int CellHeight { get; set; }
		public int CellWidth { get; set; }
		public GlassEffectCommandFlags Flags { get; set; }
	}

	public partial class GlowCommand : RasterCommand
	{
		public GlowCommand() { }
		public GlowCommand(int dimension, int brightness, int threshold) { Dimension = dimension; Brightness = brightness; Threshold = threshold; }
		public int Brightness { get; set; }
		public int Dimension { get; set; }
		public int Threshold { get; set; }
	}

	public partial class ImpressionistCommand : RasterCommand
	{
		public ImpressionistCommand() { }
		public ImpressionistCommand(int horizontalDimension, int verticalDimension) { HorizontalDimension = horizontalDimension; VerticalDimension = verticalDimension; }
		public int HorizontalDimension { get; set; }
		public int VerticalDimension { get; set; }
	}

	public partial class LensFlareCommand : RasterCommand
	{
		public LensFlareCommand() { }
		public LensFlareCommand(Point centerPoint, int brightness, LensFlareCommandType type, RasterColor color) { CenterPoint = centerPoint; Brightness = brightness; Type = type; Color = color; }
		public int Brightness { get; set; }
		public Point CenterPoint { get; set; }
		public RasterColor Color { get; set; }
		public LensFlareCommandType Type { get; set; }
	}

	public partial class LightCommand : RasterCommand
	{
		public LightCommand() { }
		public LightCommand(LightCommandData[] data, int bright, int ambient, RasterColor ambientColor) { Data = data; Bright = bright; Ambient = ambient; AmbientColor = ambientColor; }
		public int Ambient { get; set; }
		public RasterColor AmbientColor { get; set; }
		public int Bright { get; set; }
		public LightCommandData[] Data { get; set; }
	}

	public partial class LightCommandData
	{
		public LightCommandData() { }
		public LightCommandData(Point centerPoint, int width, int height, int angle, int brightness, int edge, RasterColor fillColor, int opacity, LightCommandType type) { CenterPoint = centerPoint; Width = width; Height = height; Angle = angle; Brightness = brightness; Edge = edge; FillColor = fillColor; Opacity = opacity; Type = type; }
		public int Angle { get; set; }
		public int Brightness { get; set; }
		public Point CenterPoint { get; set; }
		public int Edge { get; set; }
		public static LightCommandData Empty { get { return new LightCommandData(); } }
		public RasterColor FillColor { get; set; }
		public int Height { get; set; }
		public int Opacity { get; set; }
		public LightCommandType Type { get; set; }
		public int Width { get; set; }
	}

	public partial class MosaicTilesCommand : RasterCommand
	{
		public MosaicTilesCommand() { }
		public MosaicTilesCommand(int opacity, int penWidth, Point origin, int tileWidth, int tileHeight, ShadowCommandAngle shadowAngle, int shadowThreshold, RasterColor borderColor, RasterColor tilesColor, MosaicTilesCommandFlags flags) { Opacity = opacity; PenWidth = penWidth; Origin = origin; TileWidth = tileWidth; TileHeight = tileHeight; ShadowAngle = shadowAngle; ShadowThreshold = shadowThreshold; BorderColor = borderColor; TilesColor = tilesColor; Flags = flags; }
		public MosaicTilesCommand(int opacity, int penWidth, int tileWidth, int tileHeight, ShadowCommandAngle shadowAngle, int shadowThreshold, RasterColor borderColor, RasterColor tilesColor, MosaicTilesCommandFlags flags) { Opacity = opacity; PenWidth = penWidth; TileWidth = tileWidth; TileHeight = tileHeight; ShadowAngle = shadowAngle; ShadowThreshold = shadowThreshold; BorderColor = borderColor; TilesColor = tilesColor; Flags = flags; }
		public RasterColor BorderColor { get; set; }
		public MosaicTilesCommandFlags Flags { get; set; }
		public int Opacity { get; set; }
		public Point Origin { get; set; }
		public int PenWidth { get; set; }
		public ShadowCommandAngle ShadowAngle { get; set; }
		public int ShadowThreshold { get; set; }
		public int TileHeight { get; set; }
		public int TileWidth { get; set; }
		public RasterColor TilesColor { get; set; }
	}

	public partial class OceanCommand : RasterCommand
	{
		public OceanCommand() { }
		public OceanCommand(int amplitude, int frequency, bool lowerTransparency) { Amplitude = amplitude; Frequency = frequency; LowerTransparency = lowerTransparency; }
		public int Amplitude { get; set; }
		public int Frequency { get; set; }
		public bool LowerTransparency { get; set; }
	}

	public partial class PerlinCommand : RasterCommand
	{
		public PerlinCommand() { }
		public PerlinCommand(int seed, int frequency, int iteration, int opacity, RasterColor backcolor, RasterColor perlinColor, int xCircle, int yCircle, int freqLayout, int denLayout, NoiseLayoutType perlinFlags) { Seed = seed; Frequency = frequency; Iteration = iteration; Opacity = opacity; Backcolor = backcolor; PerlinColor = perlinColor; XCircle = xCircle; YCircle = yCircle; FreqLayout = freqLayout; DenLayout = denLayout; PerlinFlags = perlinFlags; }
		public RasterColor Backcolor { get; set; }
		public int DenLayout { get; set; }
		public int FreqLayout { get; set; }
		public int Frequency { get; set; }
		public int Iteration { get; set; }
		public int Opacity { get; set; }
		public RasterColor PerlinColor { get; set; }
		public NoiseLayoutType PerlinFlags { get; set; }
		public int Seed { get; set; }
		public int XCircle { get; set; }
		public int YCircle { get; set; }
	}

	public partial class PerspectiveCommand : RasterCommand
	{
		public PerspectiveCommand() { }
		public PerspectiveCommand(Point[] cornerPoints, RasterColor fillColor, PerspectiveCommandType type) { CornerPoints = cornerPoints; FillColor = fillColor; Type = type; }
		public Point[] CornerPoints { get; set; }
		public RasterColor FillColor { get; set; }
		public PerspectiveCommandType Type { get; set; }
	}

	public partial class PixelateCommand : RasterCommand
	{
		public PixelateCommand() { }
		public PixelateCommand(int cellWidth, int cellHeight, int opacity, Point centerPoint, PixelateCommandFlags flags) { CellWidth = cellWidth; CellHeight = cellHeight; Opacity = opacity; CenterPoint = centerPoint; Flags = flags; }
		public int CellHeight { get; set; }
		public int CellWidth { get; set; }
		public Point CenterPoint { get; set; }
		public PixelateCommandFlags Flags { get; set; }
		public int Opacity { get; set; }
	}

	public partial class PlaneBendCommand : RasterCommand
	{
		public PlaneBendCommand() { }
		public PlaneBendCommand(Point centerPoint, int zValue, int distance, int planeOffset, int repeat, int pyramidAngle, int stretch, int bendFactor, int startBright, int endBright, int brightLength, RasterColor brightColor, RasterColor fillColor, PlaneCommandFlags flags) { CenterPoint = centerPoint; ZValue = zValue; Distance = distance; PlaneOffset = planeOffset; Repeat = repeat; PyramidAngle = pyramidAngle; Stretch = stretch; BendFactor = bendFactor; StartBright = startBright; EndBright = endBright; BrightLength = brightLength; BrightColor = brightColor; FillColor = fillColor; Flags = flags; }
		public int BendFactor { get; set; }
		public RasterColor BrightColor { get; set; }
		public int BrightLength { get; set; }
		public Point CenterPoint { get; set; }
		public int Distance { get; set; }
		public int EndBright { get; set; }
		public RasterColor FillColor { get; set; }
		public PlaneCommandFlags Flags { get; set; }
		public int PlaneOffset { get; set; }
		public int PyramidAngle { get; set; }
		public int Repeat { get; set; }
		public int StartBright { get; set; }
		public int Stretch { get; set; }
		public int ZValue { get; set; }
	}

	public partial class PlaneCommand : RasterCommand
	{
		public PlaneCommand() { }
		public PlaneCommand(Point centerPoint, int zValue, int distance, int planeOffset, int repeat, int pyramidAngle, int stretch, int startBright, int endBright, int brightLength, RasterColor brightColor, RasterColor fillColor, PlaneCommandFlags flags) { CenterPoint = centerPoint; ZValue = zValue; Distance = distance; PlaneOffset = planeOffset; Repeat = repeat; PyramidAngle = pyramidAngle; Stretch = stretch; StartBright = startBright; EndBright = endBright; BrightLength = brightLength; BrightColor = brightColor; FillColor = fillColor; Flags = flags; }
		public RasterColor BrightColor { get; set; }
		public int BrightLength { get; set; }
		public Point CenterPoint { get; set; }
		public int Distance { get; set; }
		public int EndBright { get; set; }
		public RasterColor FillColor { get; set; }
		public PlaneCommandFlags Flags { get; set; }
		public int PlaneOffset { get; set; }
		public int PyramidAngle { get; set; }
		public int Repeat { get; set; }
		public int StartBright { get; set; }
		public int Stretch { get; set; }
		public int ZValue { get; set; }
	}

	public partial class PlasmaCommand : RasterCommand
	{
		public PlasmaCommand() { }
		public PlasmaCommand(int opacity, int size, int shift, int redFrequency, int greenFrequency, int blueFrequency, PlasmaCommandFlags flags) { Opacity = opacity; Size = size; Shift = shift; RedFrequency = redFrequency; GreenFrequency = greenFrequency; BlueFrequency = blueFrequency; Flags = flags; }
		public int BlueFrequency { get; set; }
		public PlasmaCommandFlags Flags { get; set; }
		public int GreenFrequency { get; set; }
		public int Opacity { get; set; }
		public int RedFrequency { get; set; }
		public int Shift { get; set; }
		public int Size { get; set; }
	}

	public partial class PointillistCommand : RasterCommand
	{
		public PointillistCommand() { }
		public PointillistCommand(int size, RasterColor fillColor, PointillistCommandFlags flags) { Size = size; FillColor = fillColor; Flags = flags; }
		public RasterColor FillColor { get; set; }
		public PointillistCommandFlags Flags { get; set; }
		public int Size { get; set; }
	}

	public partial class PolarCommand : RasterCommand
	{
		public PolarCommand() { }
		public PolarCommand(RasterColor fillColor, PolarCommandFlags flags) { FillColor = fillColor; Flags = flags; }
		public RasterColor FillColor { get; set; }
		public PolarCommandFlags Flags { get; set; }
	}

	public partial class PunchCommand : RasterCommand
	{
		public PunchCommand() { }
		public PunchCommand(int value, int stress, Point centerPoint, RasterColor fillColor, PunchCommandFlags flags) { Value = value; Stress = stress; CenterPoint = centerPoint; FillColor = fillColor; Flags = flags; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public PunchCommandFlags Flags { get; set; }
		public int Stress { get; set; }
		public int Value { get; set; }
	}

	public partial class PuzzleEffectCommand : RasterCommand
	{
		public PuzzleEffectCommand() { }
		public PuzzleEffectCommand(int xBlock, int yBlock, int randomize, PuzzleEffectCommandFlags flags, RasterColor borderColor) { XBlock = xBlock; YBlock = yBlock; Randomize = randomize; Flags = flags; BorderColor = borderColor; }
		public RasterColor BorderColor { get; set; }
		public PuzzleEffectCommandFlags Flags { get; set; }
		public int Randomize { get; set; }
		public int XBlock { get; set; }
		public int YBlock { get; set; }
	}

	public partial class RadialBlurCommand : RasterCommand
	{
		public RadialBlurCommand() { }
		public RadialBlurCommand(int dimension, int stress, Point centerPoint) { Dimension = dimension; Stress = stress; CenterPoint = centerPoint; }
		public Point CenterPoint { get; set; }
		public int Dimension { get; set; }
		public int Stress { get; set; }
	}

	public partial class RadialWaveCommand : RasterCommand
	{
		public RadialWaveCommand() { }
		public RadialWaveCommand(int amplitude, int waveLength, int phase, Point centerPoint, RasterColor fillColor, RadialWaveCommandFlags flags) { Amplitude = amplitude; WaveLength = waveLength; Phase = phase; CenterPoint = centerPoint; FillColor = fillColor; Flags = flags; }
		public int Amplitude { get; set; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public RadialWaveCommandFlags Flags { get; set; }
		public int Phase { get; set; }
		public int WaveLength { get; set; }
	}

	public partial class RevEffectCommand : RasterCommand
	{
		public RevEffectCommand() { }
		public RevEffectCommand(int lineSpace, int maximumHeight) { LineSpace = lineSpace; MaximumHeight = maximumHeight; }
		public int LineSpace { get; set; }
		public int MaximumHeight { get; set; }
	}

	public partial class RingEffectCommand : RasterCommand
	{
		public RingEffectCommand() { }
		public RingEffectCommand(Point origin, int radius, int ringCount, int randomize, RasterColor color, int angle, RingEffectCommandFlags flags) { Origin = origin; Radius = radius; RingCount = ringCount; Randomize = randomize; Color = color; Angle = angle; Flags = flags; }
		public int Angle { get; set; }
		public RasterColor Color { get; set; }
		public RingEffectCommandFlags Flags { get; set; }
		public Point Origin { get; set; }
		public int Radius { get; set; }
		public int Randomize { get; set; }
		public int RingCount { get; set; }
	}

	public partial class RippleCommand : RasterCommand
	{
		public RippleCommand() { }
		public RippleCommand(int amplitude, int frequency, int phase, int attenuation, Point centerPoint, RasterColor fillColor, RippleCommandType type) { Amplitude = amplitude; Frequency = frequency; Phase = phase; Attenuation = attenuation; CenterPoint = centerPoint; FillColor = fillColor; Type = type; }
		public int Amplitude { get; set; }
		public int Attenuation { get; set; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public int Frequency { get; set; }
		public int Phase { get; set; }
		public RippleCommandType Type { get; set; }
	}

	public partial class RomanMosaicCommand : RasterCommand
	{
		public RomanMosaicCommand() { }
		public RomanMosaicCommand(int tileWidth, int tileHeight, int border, ShadowCommandAngle shadowAngle, int shadowThresh, RasterColor color, RomanMosaicCommandFlags flags) { TileWidth = tileWidth; TileHeight = tileHeight; Border = border; ShadowAngle = shadowAngle; ShadowThresh = shadowThresh; Color = color; Flags = flags; }
		public int Border { get; set; }
		public RasterColor Color { get; set; }
		public RomanMosaicCommandFlags Flags { get; set; }
		public ShadowCommandAngle ShadowAngle { get; set; }
		public int ShadowThresh { get; set; }
		public int TileHeight { get; set; }
		public int TileWidth { get; set; }
	}

	public partial class ShadowCommand : RasterCommand
	{
		public ShadowCommand() { }
		public ShadowCommand(ShadowCommandAngle angle, int threshold, ShadowCommandType type) { Angle = angle; Threshold = threshold; Type = type; }
		public ShadowCommandAngle Angle { get; set; }
		public int Threshold { get; set; }
		public ShadowCommandType Type { get; set; }
	}

	public partial class SphereCommand : RasterCommand
	{
		public SphereCommand() { }
		public SphereCommand(int value, Point centerPoint, RasterColor fillColor, SphereCommandFlags flags) { Value = value; CenterPoint = centerPoint; FillColor = fillColor; Flags = flags; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public SphereCommandFlags Flags { get; set; }
		public int Value { get; set; }
	}

	public partial class SwirlCommand : RasterCommand
	{
		public SwirlCommand() { }
		public SwirlCommand(int angle, Point centerPoint) { Angle = angle; CenterPoint = centerPoint; }
		public int Angle { get; set; }
		public Point CenterPoint { get; set; }
	}

	public partial class TunnelCommand : RasterCommand
	{
		public TunnelCommand() { }
		public TunnelCommand(Point centerPoint, int zValue, int distance, int radius, int repeat, int rotationOffset, int stretch, int startBright, int endBright, int brightLength, RasterColor brightColor, RasterColor fillColor, TunnelCommandFlags flags) { CenterPoint = centerPoint; ZValue = zValue; Distance = distance; Radius = radius; Repeat = repeat; RotationOffset = rotationOffset; Stretch = stretch; StartBright = startBright; EndBright = endBright; BrightLength = brightLength; BrightColor = brightColor; FillColor = fillColor; Flags = flags; }
		public RasterColor BrightColor { get; set; }
		public int BrightLength { get; set; }
		public Point CenterPoint { get; set; }
		public int Distance { get; set; }
		public int EndBright { get; set; }
		public RasterColor FillColor { get; set; }
		public TunnelCommandFlags Flags { get; set; }
		public int Radius { get; set; }
		public int Repeat { get; set; }
		public int RotationOffset { get; set; }
		public int StartBright { get; set; }
		public int Stretch { get; set; }
		public int ZValue { get; set; }
	}

	public partial class VignnetCommand : RasterCommand
	{
		public VignnetCommand() { }
		public VignnetCommand(Point origin, int fading, int fadingRate, int width, RasterColor vignetteColor, VignnetCommandFlags flags) { Origin = origin; Fading = fading; FadingRate = fadingRate; Width = width; VignetteColor = vignetteColor; Flags = flags; }
		public VignnetCommand(Point origin, int fading, int fadingRate, int width, int height, RasterColor vignetteColor, VignnetCommandFlags flags) { Origin = origin; Fading = fading; FadingRate = fadingRate; Width = width; Height = height; VignetteColor = vignetteColor; Flags = flags; }
		public int Fading { get; set; }
		public int FadingRate { get; set; }
		public VignnetCommandFlags Flags { get; set; }
		public int Height { get; set; }
		public Point Origin { get; set; }
		public RasterColor VignetteColor { get; set; }
		public int Width { get; set; }
	}

	public partial class WaveCommand : RasterCommand
	{
		public WaveCommand() { }
		public WaveCommand(int amplitude, int waveLength, int angle, int horizontalFactor, int verticalFactor, RasterColor fillColor, WaveCommandFlags flags) { Amplitude = amplitude; WaveLength = waveLength; Angle = angle; HorizontalFactor = horizontalFactor; VerticalFactor = verticalFactor; FillColor = fillColor; Flags = flags; }
		public int Amplitude { get; set; }
		public int Angle { get; set; }
		public RasterColor FillColor { get; set; }
		public WaveCommandFlags Flags { get; set; }
		public int HorizontalFactor { get; set; }
		public int VerticalFactor { get; set; }
		public int WaveLength { get; set; }
	}

	public partial class WindCommand : RasterCommand
	{
		public WindCommand() { }
		public WindCommand(int dimension, int angle, int opacity) { Dimension = dimension; Angle = angle; Opacity = opacity; }
		public int Angle { get; set; }
		public int Dimension { get; set; }
		public int Opacity { get; set; }
	}

	public partial class ZigZagCommand : RasterCommand
	{
		public ZigZagCommand() { }
		public ZigZagCommand(int amplitude, int attenuation, int frequency, int phase, Point centerPoint, RasterColor fillColor, ZigZagCommandFlags flags) { Amplitude = amplitude; Attenuation = attenuation; Frequency = frequency; Phase = phase; CenterPoint = centerPoint; FillColor = fillColor; Flags = flags; }
		public int Amplitude { get; set; }
		public int Attenuation { get; set; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public ZigZagCommandFlags Flags { get; set; }
		public int Frequency { get; set; }
		public int Phase { get; set; }
	}

	public partial class ZoomBlurCommand : RasterCommand
	{
		public ZoomBlurCommand() { }
		public ZoomBlurCommand(int dimension, int stress, Point centerPoint) { Dimension = dimension; Stress = stress; CenterPoint = centerPoint; }
		public Point CenterPoint { get; set; }
		public int Dimension { get; set; }
		public int Stress { get; set; }
	}

	public partial class ZoomWaveCommand : RasterCommand
	{
		public ZoomWaveCommand() { }
		public ZoomWaveCommand(int amplitude, int frequency, int phase, int zoomFactor, Point centerPoint, RasterColor fillColor, ZoomWaveCommandType type) { Amplitude = amplitude; Frequency = frequency; Phase = phase; ZoomFactor = zoomFactor; CenterPoint = centerPoint; FillColor = fillColor; Type = type; }
		public int Amplitude { get; set; }
		public Point CenterPoint { get; set; }
		public RasterColor FillColor { get; set; }
		public int Frequency { get; set; }
		public int Phase { get; set; }
		public ZoomWaveCommandType Type { get; set; }
		public int ZoomFactor { get; set; }
	}
}
