// Stands in for the imaging toolkit's effects enumerations (Leadtools.ImageProcessing.Effects). Each copies the numeric values
// of the wrapper enum of the same name in 017_VALNODEXImageProcessingEffectsIn that is cast to and from it.
using System;

namespace Leadtools.ImageProcessing.Effects
{
	public enum AntiAliasingCommandType
	{
		Type1 = 0,
		Type2 = 1,
		Type3 = 2,
		Diagonal,
		Horizontal,
		Vertical
	}

	public enum BinaryFilterCommandPredefined
	{
		ErosionOmniDirectional = 0,
		ErosionHorizontal = 1,
		ErosionVertical = 2,
		ErosionDiagonal = 3,
		DilationOmniDirectional = 4,
		DilationHorizontal = 5,
		DilationVertical = 6,
		DilationDiagonal = 7
	}

	[Flags]
	public enum CombineCommandFlags
	{
		ResultMaster = 0x00000000,
		SourceMaster = 0x00000000,
		ResultNop = 0x00000000,
		DestinationNop = 0x00000000,
		SourceNop = 0x00000000,
		DestinationMaster = 0,
		OperationAnd = 0x00000000,
		SourceNot = 0x00000001,
		Source0 = 0x00000002,
		Source1 = 0x00000003,
		DestinationNot = 0x00000010,
		Destination0 = 0x00000020,
		Destination1 = 0x00000030,
		OperationOr = 0x00000100,
		SourceCopy = 0x00000120,
		OperationXor = 0x000000200,
		OperationAdd = 0x00000300,
		OperationSubtractSource = 0x00000400,
		OperationSubtractDestination = 0x00000500,
		OperationMultiply = 0x00000600,
		OperationDivideSource = 0x00000700,
		OperationDivideDestination = 0x00000800,
		OperationAverage = 0x00000900,
		OperationMinimum = 0x00000a00,
		OperationMaximum = 0x00000b00,
		AbsoluteDifference = 0x00000c00,
		ResultNot = 0x00001000,
		Result0 = 0x00002000,
		Result1 = 0x00003000,
		SourceRed = 0x00010000,
		SourceGreen = 0x00020000,
		SourceBlue = 0x00030000,
		DestinationRed = 0x00100000,
		DestinationGreen = 0x00200000,
		DestinationBlue = 0x00300000,
		ResultRed = 0x01000000,
		ResultGreen = 0x02000000,
		ResultBlue = 0x03000000
	}

	public enum ContourFilterCommandType
	{
		Thin = 0,
		LinkBlackWhite = 1,
		LinkGray = 2,
		LinkColor = 3,
		ApproxColor = 4
	}

	[Flags]
	public enum CubismCommandFlags
	{
		None = 0,
		Background = 0x00000001,
		Color = 0x00000002,
		Square = 0x00000010,
		Rectangle = 0x00000020,
		Random = 0x00000100,
		Oriented = 0x00000200
	}

	public enum CurvePointsType
	{
		Curve = 0,
		Linear = 1
	}

	[Flags]
	public enum DeinterlaceCommandFlags
	{
		None = 0x00000000,
		Normal = 0x00000001,
		Smooth = 0x00000002,
		Odd = 0x00000010,
		Even = 0x00000020
	}

	[Flags]
	public enum DisplacementCommandFlags
	{
		Tile = 0,
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		WrapAround = 3,
		StretchToFit = 0x00000010
	}

	public enum EdgeDetectEffectCommandType
	{
		Smooth = 0,
		Solid = 1
	}

	public enum EdgeDetectorCommandType
	{
		SobelVertical = 257,
		SobelHorizontal = 258,
		SobelBoth = 259,
		PrewittVertical = 513,
		PrewittHorizontal = 514,
		PrewittBoth = 515,
		Laplace1 = 769,
		Laplace2 = 770,
		Laplace3 = 771,
		LaplaceDiagonal = 772,
		LaplaceHorizontal = 773,
		LaplaceVertical = 774,
		GradientNorth = 1025,
		GradientNorthEast = 1026,
		GradientEast = 1027,
		GradientSouthEast = 1028,
		GradientSouth = 1029,
		GradientSouthWest = 1030,
		GradientWest = 1031,
		GradientNorthWest = 1032
	}

	public enum EmbossCommandDirection
	{
		North = 0,
		NorthEast,
		East,
		SouthEast,
		South,
		SouthWest,
		West,
		NorthWest
	}

	[Flags]
	public enum FadedMaskCommandFlags
	{
		None = 0x00000000,
		FadeOutsideRegion = 0x00000001,
		FillWithDumpColor = 0x00000002,
		DumpColorStart = 0x00000004,
		FadeWhiteToBlack = 0x00000008,
		NoTransparencyFill = 0x00000010,
		TransparencyAsDump = 0x00000020
	}

	[Flags]
	public enum FunctionalLookupTableFlags
	{
		Exponential = 0,
		Logarithm = 1,
		Linear = 2,
		Sigmoid = 3,
		Signed = 0x00000010
	}

	public enum MaskConvolutionCommandType
	{
		Emboss,
		EdgeDetection,
		EmbossSplotch,
		Splotch
	}

	public enum OffsetCommandType
	{
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		WrapAround = 3
	}

	[Flags]
	public enum RegionContourPointsCommandFlags
	{
		All,
		Outside
	}

	public enum ResizeRegionCommandType
	{
		ExpandRegion = 1,
		ContractRegion
	}

	public enum SpatialFilterCommandPredefined
	{
		EmbossNorth,
		EmbossNorthEast,
		EmbossEast,
		EmbossSouthEast,
		EmbossSouth,
		EmbossSouthWest,
		EmbossWest,
		EmbossNorthWest,
		GradientEdgeEnhancementNorth,
		GradientEdgeEnhancementNorthEast,
		GradientEdgeEnhancementEast,
		GradientEdgeEnhancementSouthEast,
		GradientEdgeEnhancementSouth,
		GradientEdgeEnhancementSouthWest,
		GradientEdgeEnhancementWest,
		GradientEdgeEnhancementNorthWest,
		LaplacianFilter1,
		LaplacianFilter2,
		LaplacianFilter3,
		LaplacianDiagonal,
		LaplacianHorizontal,
		LaplacianVertical,
		SobelHorizontal,
		SobelVertical,
		PrewittHorizontal,
		PrewittVertical,
		ShiftAndDifferenceDiagonal,
		ShiftAndDifferenceHorizontal,
		ShiftAndDifferenceVertical,
		LineSegmentHorizontal,
		LineSegmentVertical,
		LineSegmentLeftToRight,
		LineSegmentRightToLeft
	}

	public enum UnsharpMaskCommandColorType
	{
		None,
		Rgb,
		Yuv
	}

	public enum UserFilterCommandType
	{
		Sum,
		Maximum,
		Minimum
	}
}
