// Stands in for the imaging toolkit's colour commands and their option types (Leadtools.ImageProcessing.Color), written from
// the calls of 015_AlvoRia. Declarations only: options are plain properties that keep what is set; the work of the commands
// is in ColorCommands.Run.cs (its header lists which commands change pixels and which leave the image as it is).
using System;
using System.Drawing;

namespace Leadtools.ImageProcessing.Color
{
	public partial class AdaptiveContrastCommand : RasterCommand
	{
		public AdaptiveContrastCommand() { }
		public AdaptiveContrastCommand(int dimension, int amount, AdaptiveContrastCommandType type) { Dimension = dimension; Amount = amount; Type = type; }
		public int Amount { get; set; }
		public int Dimension { get; set; }
		public AdaptiveContrastCommandType Type { get; set; }
	}

	public partial class AddCommand : RasterCommand
	{
		public AddCommand() { }
		public AddCommand(AddCommandType type) { Type = type; }
		public RasterImage DestinationImage { get; internal set; }
		public AddCommandType Type { get; set; }
	}

	public partial class AddWeightedCommand : RasterCommand
	{
		public AddWeightedCommand() { }
		public AddWeightedCommand(AddWeightedCommandType type, int[] factor) { Type = type; Factor = factor; }
		public RasterImage DestinationImage { get; internal set; }
		public int[] Factor { get; set; }
		public AddWeightedCommandType Type { get; set; }
	}

	public partial class AdjustTintCommand : RasterCommand
	{
		public AdjustTintCommand() { }
		public AdjustTintCommand(int angleA, int angleB) { AngleA = angleA; AngleB = angleB; }
		public int AngleA { get; set; }
		public int AngleB { get; set; }
	}

	public partial class ApplyMathematicalLogicCommand : RasterCommand
	{
		public ApplyMathematicalLogicCommand() { }
		public ApplyMathematicalLogicCommand(int factor, ApplyMathematicalLogicCommandFlags flags) { Factor = factor; Flags = flags; }
		public int Factor { get; set; }
		public ApplyMathematicalLogicCommandFlags Flags { get; set; }
	}

	public partial class AutoBinaryCommand : RasterCommand
	{
		public AutoBinaryCommand() { }
	}

	public partial class AutoColorLevelCommand : RasterCommand
	{
		public AutoColorLevelCommand() { }
		public AutoColorLevelCommand(int blackClip, int whiteClip, AutoColorLevelCommandType type, AutoColorLevelCommandFlags flag) { BlackClip = blackClip; WhiteClip = whiteClip; Type = type; Flag = flag; }
		public AutoColorLevelCommand(AutoColorLevelCommandType type, AutoColorLevelCommandFlags flag) { Type = type; Flag = flag; }
		public int BlackClip { get; set; }
		public ColorLevelCommandData Blue { get; internal set; }
		public AutoColorLevelCommandFlags Flag { get; set; }
		public ColorLevelCommandData Green { get; internal set; }
		public ColorLevelCommandData Master { get; internal set; }
		public ColorLevelCommandData Red { get; internal set; }
		public AutoColorLevelCommandType Type { get; set; }
		public int WhiteClip { get; set; }
	}

	public partial class BalanceColorCommandFactor
	{
		public BalanceColorCommandFactor() { }
		public BalanceColorCommandFactor(double toRed, double toGreen, double toBlue) { ToRed = toRed; ToGreen = toGreen; ToBlue = toBlue; }
		public static BalanceColorCommandFactor Default { get { return new BalanceColorCommandFactor(); } }
		public static BalanceColorCommandFactor Empty { get { return new BalanceColorCommandFactor(); } }
		public double ToBlue { get; set; }
		public double ToGreen { get; set; }
		public double ToRed { get; set; }
	}

	public partial class BalanceColorsCommand : RasterCommand
	{
		public BalanceColorsCommand() { }
		public BalanceColorsCommand(BalanceColorCommandFactor redFactor, BalanceColorCommandFactor greenFactor, BalanceColorCommandFactor blueFactor) { RedFactor = redFactor; GreenFactor = greenFactor; BlueFactor = blueFactor; }
		public BalanceColorCommandFactor BlueFactor { get; set; }
		public BalanceColorCommandFactor GreenFactor { get; set; }
		public BalanceColorCommandFactor RedFactor { get; set; }
	}

	public partial class ChangeContrastCommand : RasterCommand
	{
		public ChangeContrastCommand() { }
		public ChangeContrastCommand(int contrast) { Contrast = contrast; }
		public int Contrast { get; set; }
	}

	public partial class ChangeHueCommand : RasterCommand
	{
		public ChangeHueCommand() { }
		public ChangeHueCommand(int angle) { Angle = angle; }
		public int Angle { get; set; }
	}

	public partial class ChangeHueSaturationIntensityCommand : RasterCommand
	{
		public ChangeHueSaturationIntensityCommand() { }
		public ChangeHueSaturationIntensityCommand(int hue, int saturation, int intensity, ChangeHueSaturationIntensityCommandData[] data) { Hue = hue; Saturation = saturation; Intensity = intensity; Data = data; }
		public ChangeHueSaturationIntensityCommandData[] Data { get; set; }
		public int Hue { get; set; }
		public int Intensity { get; set; }
		public int Saturation { get; set; }
	}

	public partial class ChangeHueSaturationIntensityCommandData
	{
		public ChangeHueSaturationIntensityCommandData() { }
		public ChangeHueSaturationIntensityCommandData(int hue, int saturation, int intensity, int outerLow, int outerHigh, int innerLow, int innerHigh) { Hue = hue; Saturation = saturation; Intensity = intensity; OuterLow = outerLow; OuterHigh = outerHigh; InnerLow = innerLow; InnerHigh = innerHigh; }
		public static ChangeHueSaturationIntensityCommandData Default { get { return new ChangeHueSaturationIntensityCommandData(); } }
		public static ChangeHueSaturationIntensityCommandData Empty { get { return new ChangeHueSaturationIntensityCommandData(); } }
		public int Hue { get; set; }
		public int InnerHigh { get; set; }
		public int InnerLow { get; set; }
		public int Intensity { get; set; }
		public int OuterHigh { get; set; }
		public int OuterLow { get; set; }
		public int Saturation { get; set; }
	}

	public partial class ChangeIntensityCommand : RasterCommand
	{
		public ChangeIntensityCommand() { }
		public ChangeIntensityCommand(int brightness) { Brightness = brightness; }
		public int Brightness { get; set; }
	}

	public partial class ChangeSaturationCommand : RasterCommand
	{
		public ChangeSaturationCommand() { }
		public ChangeSaturationCommand(int change) { Change = change; }
		public int Change { get; set; }
	}

	public partial class ChannelMixerCommand : RasterCommand
	{
		public ChannelMixerCommand() { }
		public ChannelMixerCommand(ChannelMixerCommandFactor redFactor, ChannelMixerCommandFactor greenFactor, ChannelMixerCommandFactor blueFactor) { RedFactor = redFactor; GreenFactor = greenFactor; BlueFactor = blueFactor; }
		public ChannelMixerCommandFactor BlueFactor { get; set; }
		public ChannelMixerCommandFactor GreenFactor { get; set; }
		public ChannelMixerCommandFactor RedFactor { get; set; }
	}

	public partial class ChannelMixerCommandFactor
	{
		public ChannelMixerCommandFactor() { }
		public ChannelMixerCommandFactor(int red, int green, int blue, int constant) { Red = red; Green = green; Blue = blue; Constant = constant; }
		public int Blue { get; set; }
		public int Constant { get; set; }
		public static ChannelMixerCommandFactor Default { get { return new ChannelMixerCommandFactor(); } }
		public static ChannelMixerCommandFactor Empty { get { return new ChannelMixerCommandFactor(); } }
		public int Green { get; set; }
		public int Red { get; set; }
	}

	public partial class ColorCountCommand : RasterCommand
	{
		public ColorCountCommand() { }
		public int ColorCount { get; internal set; }
	}

	public partial class ColorIntensityBalanceCommand : RasterCommand
	{
		public ColorIntensityBalanceCommand() { }
		public ColorIntensityBalanceCommand(ColorIntensityBalanceCommandData shadows, ColorIntensityBalanceCommandData midTone, ColorIntensityBalanceCommandData highLight, bool luminance) { Shadows = shadows; MidTone = midTone; HighLight = highLight; Luminance = luminance; }
		public ColorIntensityBalanceCommandData HighLight { get; set; }
		public bool Luminance { get; set; }
		public ColorIntensityBalanceCommandData MidTone { get; set; }
		public ColorIntensityBalanceCommandData Shadows { get; set; }
	}

	public partial class ColorIntensityBalanceCommandData
	{
		public ColorIntensityBalanceCommandData() { }
		public ColorIntensityBalanceCommandData(int red, int green, int blue) { Red = red; Green = green; Blue = blue; }
		public int Blue { get; set; }
		public static ColorIntensityBalanceCommandData Empty { get { return new ColorIntensityBalanceCommandData(); } }
		public int Green { get; set; }
		public int Red { get; set; }
	}

	public partial class ColorLevelCommand : RasterCommand
	{
		public ColorLevelCommand() { }
		public ColorLevelCommand(ColorLevelCommandData master, ColorLevelCommandData red, ColorLevelCommandData green, ColorLevelCommandData blue, ColorLevelCommandFlags flags) { Master = master; Red = red; Green = green; Blue = blue; Flags = flags; }
		public ColorLevelCommand(ColorLevelCommandFlags flags) { Flags = flags; }
		public ColorLevelCommandData Blue { get; set; }
		public ColorLevelCommandFlags Flags { get; set; }
		public ColorLevelCommandData Green { get; set; }
		public ColorLevelCommandData Master { get; set; }
		public ColorLevelCommandData Red { get; set; }
	}

	public partial class ColorLevelCommandData
	{
		public ColorLevelCommandData() { }
		public ColorLevelCommandData(int minimumInput, int maximumInput, int minimumOutput, int maximumOutput, int gamma) { MinimumInput = minimumInput; MaximumInput = maximumInput; MinimumOutput = minimumOutput; MaximumOutput = maximumOutput; Gamma = gamma; }
		public int Gamma { get; set; }
		public int MaximumInput { get; set; }
		public int MaximumOutput { get; set; }
		public int MinimumInput { get; set; }
		public int MinimumOutput { get; set; }
	}

	public partial class ColorMergeCommand : RasterCommand
	{
		public ColorMergeCommand() { }
		public ColorMergeCommand(ColorMergeCommandType type) { Type = type; }
		public RasterImage DestinationImage { get; internal set; }
		public ColorMergeCommandType Type { get; set; }
	}

	public partial class ColorReplaceCommand : RasterCommand
	{
		public ColorReplaceCommand() { }
		public ColorReplaceCommand(ColorReplaceCommandColor[] colors, int hue, int saturation, int brightness) { Colors = colors; Hue = hue; Saturation = saturation; Brightness = brightness; }
		public int Brightness { get; set; }
		public ColorReplaceCommandColor[] Colors { get; set; }
		public int Hue { get; set; }
		public int Saturation { get; set; }
	}

	public partial class ColorReplaceCommandColor
	{
		public ColorReplaceCommandColor() { }
		public ColorReplaceCommandColor(RasterColor color, int fuzziness) { Color = color; Fuzziness = fuzziness; }
		public RasterColor Color { get; set; }
		public static ColorReplaceCommandColor Default { get { return new ColorReplaceCommandColor(); } }
		public static ColorReplaceCommandColor Empty { get { return new ColorReplaceCommandColor(); } }
		public int Fuzziness { get; set; }
	}

	public partial class ColorSeparateCommand : RasterCommand
	{
		public ColorSeparateCommand() { }
		public ColorSeparateCommand(ColorSeparateCommandType type) { Type = type; }
		public RasterImage DestinationImage { get; internal set; }
		public ColorSeparateCommandType Type { get; set; }
	}

	public partial class ColorThresholdCommand : RasterCommand
	{
		public ColorThresholdCommand() { }
		public ColorThresholdCommand(ColorThresholdCommandType colorSpace, ColorThresholdCommandComponent[] components) { ColorSpace = colorSpace; Components = components; }
		public ColorThresholdCommandType ColorSpace { get; set; }
		public ColorThresholdCommandComponent[] Components { get; set; }
	}

	public partial class ColorThresholdCommandComponent
	{
		public ColorThresholdCommandComponent() { }
		public ColorThresholdCommandComponent(int minimumRange, int maximumRange, ColorThresholdCommandFlags flags) { MinimumRange = minimumRange; MaximumRange = maximumRange; Flags = flags; }
		public static ColorThresholdCommandComponent Default { get { return new ColorThresholdCommandComponent(); } }
		public static ColorThresholdCommandComponent Empty { get { return new ColorThresholdCommandComponent(); } }
		public ColorThresholdCommandFlags Flags { get; set; }
		public int MaximumRange { get; set; }
		public int MinimumRange { get; set; }
	}

	public partial class ContrastBrightnessIntensityCommand : RasterCommand
	{
		public ContrastBrightnessIntensityCommand() { }
		public ContrastBrightnessIntensityCommand(int contrast, int brightness, int intensity) { Contrast = contrast; Brightness = brightness; Intensity = intensity; }
		public int Brightness { get; set; }
		public int Contrast { get; set; }
		public int Intensity { get; set; }
	}

	public partial class ConvertToColoredGrayCommand : RasterCommand
	{
		public ConvertToColoredGrayCommand() { }
		public ConvertToColoredGrayCommand(int redFactor, int greenFactor, int blueFactor, int redGrayFactor, int greenGrayFactor, int blueGrayFactor) { RedFactor = redFactor; GreenFactor = greenFactor; BlueFactor = blueFactor; RedGrayFactor = redGrayFactor; GreenGrayFactor = greenGrayFactor; BlueGrayFactor = blueGrayFactor; }
		public int BlueFactor { get; set; }
		public int BlueGrayFactor { get; set; }
		public int GreenFactor { get; set; }
		public int GreenGrayFactor { get; set; }
		public int RedFactor { get; set; }
		public int RedGrayFactor { get; set; }
	}

	public partial class DesaturateCommand : RasterCommand
	{
		public DesaturateCommand() { }
	}

	public partial class DynamicBinaryCommand : RasterCommand
	{
		public DynamicBinaryCommand() { }
		public DynamicBinaryCommand(int dimension, int localContrast) { Dimension = dimension; LocalContrast = localContrast; }
		public int Dimension { get; set; }
		public int LocalContrast { get; set; }
	}

	public partial class GammaCorrectCommand : RasterCommand
	{
		public GammaCorrectCommand() { }
		public GammaCorrectCommand(int gamma) { Gamma = gamma; }
		public int Gamma { get; set; }
	}

	public partial class GammaCorrectExtendedCommand : RasterCommand
	{
		public GammaCorrectExtendedCommand() { }
		public GammaCorrectExtendedCommand(int gamma, GammaCorrectExtendedCommandType type) { Gamma = gamma; Type = type; }
		public int Gamma { get; set; }
		public GammaCorrectExtendedCommandType Type { get; set; }
	}

	public partial class GrayScaleExtendedCommand : RasterCommand
	{
		public GrayScaleExtendedCommand() { }
		public GrayScaleExtendedCommand(int redFactor, int greenFactor, int blueFactor) { RedFactor = redFactor; GreenFactor = greenFactor; BlueFactor = blueFactor; }
		public int BlueFactor { get; set; }
		public int GreenFactor { get; set; }
		public int RedFactor { get; set; }
	}

	public partial class GrayScaleToDuotoneCommand : RasterCommand
	{
		public GrayScaleToDuotoneCommand() { }
		public GrayScaleToDuotoneCommand(RasterColor[] newColor, RasterColor color, GrayScaleToDuotoneCommandMixingType type) { NewColor = newColor; Color = color; Type = type; }
		public RasterColor Color { get; set; }
		public RasterColor[] NewColor { get; set; }
		public GrayScaleToDuotoneCommandMixingType Type { get; set; }
	}

	public partial class GrayScaleToMultitoneCommand : RasterCommand
	{
		public GrayScaleToMultitoneCommand() { }
		public RasterColor[] Colors { get; set; }
		public GrayScaleToMultitoneCommandDistributionType Distribution { get; set; }
		public RasterColor[,] Gradient { get; set; }
		public GrayScaleToMultitoneCommandToneType Tone { get; set; }
		public GrayScaleToDuotoneCommandMixingType Type { get; set; }
	}

	public partial class HistogramCommand : RasterCommand
	{
		public HistogramCommand() { }
		public HistogramCommand(HistogramCommandFlags channel) { Channel = channel; }
		public HistogramCommandFlags Channel { get; set; }
		public int[] Histogram { get; internal set; }
	}

	public partial class HistogramContrastCommand : RasterCommand
	{
		public HistogramContrastCommand() { }
		public HistogramContrastCommand(int contrast) { Contrast = contrast; }
		public int Contrast { get; set; }
	}

	public partial class HistogramEqualizeCommand : RasterCommand
	{
		public HistogramEqualizeCommand() { }
		public HistogramEqualizeCommand(HistogramEqualizeType type) { Type = type; }
		public HistogramEqualizeType Type { get; set; }
	}

	public partial class IntensityDetectCommand : RasterCommand
	{
		public IntensityDetectCommand() { }
		public IntensityDetectCommand(int lowThreshold, int highThreshold, RasterColor inColor, RasterColor outColor, IntensityDetectCommandFlags channel) { LowThreshold = lowThreshold; HighThreshold = highThreshold; InColor = inColor; OutColor = outColor; Channel = channel; }
		public IntensityDetectCommandFlags Channel { get; set; }
		public int HighThreshold { get; set; }
		public RasterColor InColor { get; set; }
		public int LowThreshold { get; set; }
		public RasterColor OutColor { get; set; }
	}

	public partial class InvertCommand : RasterCommand
	{
		public InvertCommand() { }
	}

	public partial class LightControlCommand : RasterCommand
	{
		public LightControlCommand() { }
		public LightControlCommand(int[] lowerAverage, int[] average, int[] upperAverage, LightControlCommandType type) { LowerAverage = lowerAverage; Average = average; UpperAverage = upperAverage; Type = type; }
		public int[] Average { get; set; }
		public int[] LowerAverage { get; set; }
		public LightControlCommandType Type { get; set; }
		public int[] UpperAverage { get; set; }
	}

	public partial class LineProfileCommand : RasterCommand
	{
		public LineProfileCommand() { }
		public LineProfileCommand(Point firstPoint, Point secondPoint) { FirstPoint = firstPoint; SecondPoint = secondPoint; }
		public int[] BlueBuffer { get; internal set; }
		public Point FirstPoint { get; set; }
		public int[] GreenBuffer { get; internal set; }
		public int[] RedBuffer { get; internal set; }
		public Point SecondPoint { get; set; }
	}

	public partial class LocalHistogramEqualizeCommand : RasterCommand
	{
		public LocalHistogramEqualizeCommand() { }
		public LocalHistogramEqualizeCommand(int width, int height, int widthExtension, int heightExtension, int smooth, HistogramEqualizeType type) { Width = width; Height = height; WidthExtension = widthExtension; HeightExtension = heightExtension; Smooth = smooth; Type = type; }
		public int Height { get; set; }
		public int HeightExtension { get; set; }
		public int Smooth { get; set; }
		public HistogramEqualizeType Type { get; set; }
		public int Width { get; set; }
		public int WidthExtension { get; set; }
	}

	public partial class MathematicalFunctionCommand : RasterCommand
	{
		public MathematicalFunctionCommand() { }
		public MathematicalFunctionCommand(MathematicalFunctionCommandType type, int factor) { Type = type; Factor = factor; }
		public int Factor { get; set; }
		public MathematicalFunctionCommandType Type { get; set; }
	}

	public partial class MultiplyCommand : RasterCommand
	{
		public MultiplyCommand() { }
		public MultiplyCommand(int factor) { Factor = factor; }
		public int Factor { get; set; }
	}

	public partial class PosterizeCommand : RasterCommand
	{
		public PosterizeCommand() { }
		public PosterizeCommand(int levels) { Levels = levels; }
		public int Levels { get; set; }
	}

	public partial class RemapHueCommand : RasterCommand
	{
		public RemapHueCommand() { }
		public RemapHueCommand(int[] mask, int[] hueTable, int[] saturationTable, int[] valueTable, int lookUpTableLength) { Mask = mask; HueTable = hueTable; SaturationTable = saturationTable; ValueTable = valueTable; LookUpTableLength = lookUpTableLength; }
		public int[] HueTable { get; set; }
		public int LookUpTableLength { get; set; }
		public int[] Mask { get; set; }
		public int[] SaturationTable { get; set; }
		public int[] ValueTable { get; set; }
	}

	public partial class RemapIntensityCommand : RasterCommand
	{
		public RemapIntensityCommand() { }
		public RemapIntensityCommand(RemapIntensityCommandFlags flags, int[] lookupTable) { Flags = flags; LookupTable = lookupTable; }
		public RemapIntensityCommandFlags Flags { get; set; }
		public int[] LookupTable { get; set; }
	}

	public partial class RemoveRedEyeCommand : RasterCommand
	{
		public RemoveRedEyeCommand() { }
		public RemoveRedEyeCommand(RasterColor newColor, int threshold, int lightness) { NewColor = newColor; Threshold = threshold; Lightness = lightness; }
		public int Lightness { get; set; }
		public RasterColor NewColor { get; set; }
		public int Threshold { get; set; }
	}

	public partial class SampleTargetCommand : RasterCommand
	{
		public SampleTargetCommand() { }
		public SampleTargetCommand(RasterColor sampleColor, RasterColor targetColor, SampleTargetCommandFlags flags) { SampleColor = sampleColor; TargetColor = targetColor; Flags = flags; }
		public SampleTargetCommandFlags Flags { get; set; }
		public RasterColor SampleColor { get; set; }
		public RasterColor TargetColor { get; set; }
	}

	public partial class SegmentCommand : RasterCommand
	{
		public SegmentCommand() { }
		public SegmentCommand(int threshold, SegmentCommandFlags flags) { Threshold = threshold; Flags = flags; }
		public SegmentCommandFlags Flags { get; set; }
		public int Threshold { get; set; }
	}

	public partial class SelectiveColorCommand : RasterCommand
	{
		public SelectiveColorCommand() { }
		public SelectiveColorCommandData[] ColorsData { get; set; }
	}

	public partial class SelectiveColorCommandData
	{
		public SelectiveColorCommandData() { }
		public SelectiveColorCommandData(int cyan, int magenta, int yellow, int black) { Cyan = cyan; Magenta = magenta; Yellow = yellow; Black = black; }
		public int Black { get; set; }
		public int Cyan { get; set; }
		public static SelectiveColorCommandData Empty { get { return new SelectiveColorCommandData(); } }
		public int Magenta { get; set; }
		public int Yellow { get; set; }
	}

	public partial class SolarizeCommand : RasterCommand
	{
		public SolarizeCommand() { }
		public SolarizeCommand(int threshold) { Threshold = threshold; }
		public int Threshold { get; set; }
	}

	public partial class StretchIntensityCommand : RasterCommand
	{
		public StretchIntensityCommand() { }
	}

	public partial class SwapColorsCommand : RasterCommand
	{
		public SwapColorsCommand() { }
		public SwapColorsCommand(SwapColorsCommandType type) { Type = type; }
		public SwapColorsCommandType Type { get; set; }
	}
}
