// Stands in for the imaging toolkit's core and document-cleanup enumerations (Leadtools.ImageProcessing.Core). Each copies the numeric values
// of the wrapper enum of the same name in 016_VALNODEXImageProcessingCoreInter that is cast to and from it.
using System;

namespace Leadtools.ImageProcessing.Core
{
	[Flags]
	public enum ApplyTransformationParametersCommandFlags
	{
		None = 0x00000000,
		Normal = 0x00000001,
		Resample = 0x00000002,
		Bicubic = 0x00000003,
		FavorBlack = 0x00000010,
		FavorWhite = 0x00000020
	}

	[Flags]
	public enum BorderRemoveBorderFlags
	{
		None = 0x0000000,
		Left = 0x00000001,
		Right = 0x00000002,
		Top = 0x00000004,
		Bottom = 0x00000008,
		All = 0x0000000F
	}

	[Flags]
	public enum BorderRemoveCommandFlags
	{
		None = 0x00000000,
		SingleRegion = 0x00000002,
		LeadRegion = 0x00000004,
		CallBackRegion = 0x00000008,
		ImageUnchanged = 0x00000010,
		UseVariance = 0x00000800
	}

	public enum ConvertSignedToUnsignedCommandType
	{
		ShiftZeroToCenter = 0,
		ShiftMinimumToZero = 1,
		ShiftNegativeToZero = 2,
		ShiftRangeOnly = 3,
		ShiftRangeProcessOutSide = 4
	}

	[Flags]
	public enum ConvertUnsignedToSignedCommandType
	{
		ProcessRangeOnly = 0x00000001,
		ProcessOutSideRange = 0x00000002
	}

	[Flags]
	public enum CountLookupTableColorsType
	{
		Unsigned = 0x00000001,
		Signed = 0x00000002
	}

	[Flags]
	public enum DeskewCheckCommandFlags
	{
		DeskewImage = 0x00000000,
		RotateLinear = 0x00000000,
		DocumentImage = 0x00000000,
		UseNormalRotate = 0x00000000,
		DoNotUseCheckDeskew = 0x00000000,
		FillExposedArea = 0x00000000,
		NoThreshold = 0x00000000,
		ReturnAngleOnly = 0x00000001,
		DoNotFillExposedArea = 0x00000010,
		Threshold = 0x00000100,
		RotateResample = 0x00001000,
		RotateBicubic = 0x00002000,
		DocumentAndPictures = 0x00010000,
		UseHighSpeedRotate = 0x00100000,
		UseNormalCheckDeskew = 0x01000000,
		UseLineDetectionToDeskewCheck = 0x02000000
	}

	[Flags]
	public enum DeskewCommandFlags
	{
		DeskewImage = 0x00000000,
		RotateLinear = 0x00000000,
		DocumentImage = 0x00000000,
		NoThreshold = 0x00000000,
		FillExposedArea = 0x00000000,
		ReturnAngleOnly = 0x00000001,
		DoNotFillExposedArea = 0x00000010,
		Threshold = 0x00000100,
		RotateResample = 0x00001000,
		RotateBicubic = 0x00002000,
		DocumentAndPictures = 0x00010000
	}

	[Flags]
	public enum DeskewExtendedCommandFlags
	{
		DeskewImage = 0x00000000,
		RotateLinear = 0x00000000,
		DocumentImage = 0x00000000,
		NoThreshold = 0x00000000,
		FillExposedArea = 0x00000000,
		ReturnAngleOnly = 0x00000001,
		DoNotFillExposedArea = 0x00000010,
		Threshold = 0x00000100,
		RotateResample = 0x00001000,
		RotateBicubic = 0x00002000,
		DocumentAndTextImage = 0x00010000
	}

	[Flags]
	public enum DigitalSubtractCommandFlags
	{
		None = 0x00000000,
		ContrastEnhancement = 0x00000001,
		OptimizeRange = 0x00000002
	}

	[Flags]
	public enum DiscreteFourierTransformCommandFlags
	{
		None = 0,
		DiscreteFourierTransform = 1,
		InverseDiscreteFourierTransform = 2,
		Blue = 16,
		Green = 32,
		Red = 48,
		Gray = 64,
		Magnitude = 256,
		Phase = 512,
		Both = 768,
		Clip = 4096,
		Scale = 8192,
		All = 65536,
		Range = 131072,
		InsideX = 1048576,
		OutsideX = 2097152,
		InsideY = 16777216,
		OutsideY = 33554432
	}

	[Flags]
	public enum DotRemoveCommandFlags
	{
		None = 0x00000000,
		UseDpi = 0x00000001,
		SingleRegion = 0x00000002,
		LeadRegion = 0x00000004,
		CallBackRegion = 0x00000008,
		ImageUnchanged = 0x00000010,
		UseSize = 0x00000020,
		UseDiagonals = 0x00001000
	}

	[Flags]
	public enum FastFourierTransformCommandFlags
	{
		None = 0,
		FastFourierTransform = 1,
		InverseFastFourierTransform = 2,
		Blue = 16,
		Green = 32,
		Red = 48,
		Gray = 64,
		Magnitude = 256,
		Phase = 512,
		Both = 768,
		Clip = 4096,
		Scale = 8192
	}

	[Flags]
	public enum FourierTransformDisplayCommandFlags
	{
		None = 0x00000000,
		Magnitude = 0x00000001,
		Phase = 0x00000002,
		Normal = 0x00000010,
		Log = 0x00000020
	}

	[Flags]
	public enum FrequencyFilterCommandFlags
	{
		None = 0x00000000,
		InsideX = 0x00000001,
		OutsideX = 0x00000002,
		InsideY = 0x00000010,
		OutsideY = 0x00000020
	}

	[Flags]
	public enum GetLinearVoiLookupTableCommandFlags
	{
		None = 0x00000000
	}

	public enum HalfToneCommandType
	{
		Print = 0,
		View = 1,
		Rectangular = 2,
		Circular = 3,
		Elliptical = 4,
		Random = 5,
		Linear = 6,
		UserDefined = 7
	}

	public enum HalfTonePatternCommandType
	{
		None = 0,
		Dot = 1,
		Line = 2,
		Circle = 3,
		Ellipse = 4
	}

	[Flags]
	public enum HolePunchRemoveCommandFlags
	{
		None = 0x00000000,
		UseDpi = 0x00000001,
		SingleRegion = 0x00000002,
		LeadRegion = 0x00000004,
		CallBackRegion = 0x00000008,
		ImageUnchanged = 0x00000010,
		UseSize = 0x00000020,
		UseCount = 0x00000040,
		UseLocation = 0x00000080
	}

	[Flags]
	public enum HolePunchRemoveCommandLocation
	{
		Left = 0x00000001,
		Right = 0x00000002,
		Top = 0x00000003,
		Bottom = 0x00000004
	}

	[Flags]
	public enum InvertedTextCommandFlags
	{
		None = 0,
		UseDpi = 0x0001,
		SingleRegion = 0x0002,
		LeadRegion = 0x0004,
		CallBackRegion = 0x0008,
		ImageUnchanged = 0x0010,
		UseDiagonals = 0x1000
	}

	[Flags]
	public enum LineRemoveCommandFlags
	{
		None = 0,
		UseDpi = 0x0001,
		SingleRegion = 0x0002,
		LeadRegion = 0x0004,
		CallBackRegion = 0x0008,
		ImageUnchanged = 0x0010,
		RemoveEntire = 0x0200,
		UseGap = 0x0400,
		UseVariance = 0x0800
	}

	public enum LineRemoveCommandType
	{
		Horizontal = 1,
		Vertical = 2
	}

	[Flags]
	public enum ModalityLookupTableCommandFlags
	{
		None = 0,
		SignedLookupTable = 0x0001,
		UpdateMinMax = 0x0002,
		UseFullRange = 0x0004,
		AllowRangeExpansion = 0x0008
	}

	[Flags]
	public enum MultiscaleEnhancementCommandFlags
	{
		None = 0,
		EdgeEnhancement = 0x0010,
		LatitudeReduction = 0x0020
	}

	public enum MultiscaleEnhancementCommandType
	{
		Gaussian,
		Resample,
		Bicubic,
		Normal
	}

	public enum RegistrationMarkCommandType
	{
		TShape
	}

	[Flags]
	public enum RemoveStatus
	{
		Remove = 0x0001,
		NoRemove = 0x0002,
		Cancel = -100
	}

	public enum ResizeInterpolateCommandType
	{
		// No caller names a value (the wrapper passes its own value by number); the stand-in resizes by nearest neighbour for any.
		Normal = 0
	}

	[Flags]
	public enum SliceCommandFlags
	{
		Normal = 0,
		DeskewImage = 0,
		WithoutCut = 0,
		WithoutDeskewImage = 0x0001,
		Resample = 0x0010,
		Bicubic = 0x0020,
		CutSlices = 0x0100
	}

	public enum SmoothCommandBumpNickType
	{
		Bump = 0,
		Nick = 1
	}

	public enum SmoothCommandDirectionType
	{
		Horizontal = 0,
		Vertical = 1
	}

	[Flags]
	public enum SmoothCommandFlags
	{
		None = 0,
		SingleRegion = 0x0002,
		LeadRegion = 0x0004,
		ImageUnchanged = 0x0010,
		FavorLong = 0x0100
	}

	[Flags]
	public enum SubtractBackgroundCommandFlags
	{
		BackgroundIsDarker = 0x0000,
		SubtractedImage = BackgroundIsDarker,
		BackgroundIsBrighter = 0x0001,
		TheBackground = 0x0010
	}

	public enum SubtractBackgroundCommandType
	{
		DependOnRollingBallSize = 0,
		NoShrinking = 1,
		OneToTwo = 2,
		OneToFour = 3,
		OneToEight = 4
	}

	[Flags]
	public enum VoiLookupTableCommandFlags
	{
		None = 0,
		UpdateMinMax = 0x0001,
		ReverseOrder = 0x0002
	}
}
