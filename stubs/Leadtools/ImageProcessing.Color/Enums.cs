// Stands in for the imaging toolkit's colour enumerations (Leadtools.ImageProcessing.Color). Each copies the numeric values
// of the wrapper enum of the same name in 015_AlvoRia that is cast to and from it.
using System;

namespace Leadtools.ImageProcessing.Color
{
	public enum AdaptiveContrastCommandType
	{
		Exponential = 1,
		Linear = 2
	}

	public enum AddCommandType
	{
		Average = 1,
		Add = 2
	}

	public enum AddWeightedCommandType
	{
		Average = 1,
		Add = 2,
		AverageWeighted = 3,
		AddWeighted = 4
	}

	[Flags]
	public enum ApplyMathematicalLogicCommandFlags
	{
		OperationAnd = 0,
		Master = 0,
		ValueDoNothing = 0,
		ResultDoNothing = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		ValueNot = 16,
		ValueZero = 32,
		ValueOne = 48,
		OperationOr = 256,
		OperationXor = 512,
		OperationAdd = 768,
		OperationSubtractFactor = 1024,
		OperationSubtractValue = 1280,
		OperationAbsoluteDifference = 1536,
		OperationMultiply = 1792,
		OperationDivisionByFactor = 2048,
		OperationDivisionByValue = 2304,
		OperationAverage = 2560,
		OperationMinimum = 2816,
		OperationMaximum = 3072,
		ResultNot = 4096,
		ResultZero = 8192,
		ResultOne = 12288
	}

	[Flags]
	public enum AutoColorLevelCommandFlags
	{
		None = 0,
		NoProcess = 4
	}

	public enum AutoColorLevelCommandType
	{
		None = 0,
		Level = 1,
		Contrast = 2,
		Intensity = 3
	}

	[Flags]
	public enum ColorLevelCommandFlags
	{
		None = 0,
		Red = 1,
		Green = 16,
		Blue = 256,
		Master = 4096,
		All = 4369
	}

	public enum ColorMergeCommandType
	{
		Rgb = 0,
		Cmyk = 1,
		Hsv = 2,
		Hls = 3,
		Cmy = 4,
		Yuv = 5,
		Xyz = 6,
		Lab = 7,
		YcrCb = 8,
		Sct = 9
	}

	public enum ColorSeparateCommandType
	{
		Rgb = 0,
		Cmyk = 1,
		Hsv = 2,
		Hls = 3,
		Cmy = 4,
		Yuv = 5,
		Xyz = 6,
		Lab = 7,
		Ycrcb = 8,
		Sct = 9
	}

	[Flags]
	public enum ColorThresholdCommandFlags
	{
		EffectChannel = 0,
		SetToMinimum = 0,
		BandBass = 0,
		BandReject = 1,
		EffectAll = 16,
		SetToMaximum = 256,
		SetToClamp = 512
	}

	public enum ColorThresholdCommandType
	{
		Rgb = 0,
		Hsv = 1,
		Hls = 2,
		Xyz = 3,
		YcrCb = 4,
		Yuv = 5,
		Lab = 6,
		Cmy = 7
	}

	public enum GammaCorrectExtendedCommandType
	{
		RgbSpace = 1,
		YuvSpace = 2
	}

	public enum GrayScaleToDuotoneCommandMixingType
	{
		MixWithOldValue = 0,
		ReplaceOldWithNew = 1
	}

	public enum GrayScaleToMultitoneCommandDistributionType
	{
		Linear = 0,
		UserDefined = 1
	}

	public enum GrayScaleToMultitoneCommandToneType
	{
		Monotone = 0,
		Duotone = 1,
		Tritone = 2,
		Quadtone = 3
	}

	[Flags]
	public enum HistogramCommandFlags
	{
		LowHighBits = 0,
		Master = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		AllBits = 16,
		Force256 = 256
	}

	public enum HistogramEqualizeType
	{
		None = 0,
		Rgb = 1,
		Yuv = 2,
		Gray = 4
	}

	[Flags]
	public enum IntensityDetectCommandFlags
	{
		Master = 0,
		Red = 1,
		Green = 16,
		Blue = 256
	}

	public enum LightControlCommandType
	{
		Rgb = 1,
		Yuv = 2,
		Gray = 4
	}

	public enum MathematicalFunctionCommandType
	{
		Square = 0,
		Logarithm = 1,
		SquareRoot = 2,
		Sine = 3,
		Cosine = 4
	}

	[Flags]
	public enum RemapIntensityCommandFlags
	{
		Master = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		ChangeHighBit = 16,
		Normal = 256
	}

	[Flags]
	public enum SampleTargetCommandFlags
	{
		None = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		Rgb = 4,
		Low = 16,
		Mid = 32,
		High = 48
	}

	[Flags]
	public enum SegmentCommandFlags
	{
		None = 0,
		Rgb = 1,
		Y = 2,
		U = 3,
		V = 4,
		Uv = 5,
		NgtvUv = 16
	}

	public enum SwapColorsCommandType
	{
		RedGreen = 1,
		RedBlue = 2,
		GreenBlue = 4,
		RedGreenBlueRed = 8,
		RedBlueGreenRed = 16
	}
}
