namespace AlvoRia
{
	// --- Guid:01652071-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: AdaptiveContrastCommandType */
	/// <summary>
	/// Specifies an adjustment factor.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652071-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AdaptiveContrastCommandType
	{
		/// <summary>
		/// These values cross the COM boundary as plain integers, so COM clients that stored them
		/// depend on the numbers. Renumbering a member breaks those clients even if every managed
		/// caller still compiles.
		/// </summary>
		Exponential = 1,
		Linear = 2,
  	}; // enum AdaptiveContrastCommandType

	// --- Guid:01652072-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: AddCommandType */
	/// <summary>
	/// Specifies the add to type.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652072-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AddCommandType
	{
		/// <summary>
		/// Numbering starts at 1, so default(AddCommandType), which is 0, matches no named member.
		/// An uninitialized field therefore holds a value outside this set.
		/// </summary>
		Average = 1,
		Add = 2,
  	}; // enum AddCommandType

	// --- Guid:01652073-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: AddWeightedCommandType */
	/// <summary>
	/// Specifies a method to calculate new color values.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652073-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum AddWeightedCommandType
	{
		/// <summary>
		/// The weighted members (3 and 4) repeat the plain pair (1 and 2) in the same order, so the
		/// values cannot be combined as bits.
		/// </summary>
		Average = 1,
		Add = 2,
		AverageWeighted = 3,
		AddWeighted = 4,
  	}; // enum AddWeightedCommandType

	// --- Guid:01652074-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: ApplyMathematicalLogicCommandFlags */
	/// <summary>
	/// Specifies the value applies during color operation.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652074-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ApplyMathematicalLogicCommandFlags
	{
		/// <summary>
		/// These four zero members are the default choice of four separate fields packed in one
		/// integer. Because they equal 0, they cannot be tested with HasFlag or with a non-zero
		/// mask check: a field holds its default only when its bits are all clear.
		/// </summary>
		OperationAnd = 0,
		Master = 0,
		ValueDoNothing = 0,
		ResultDoNothing = 0,
		/// <summary>
		/// Bits 0-1 hold the channel as a number (Master 0, Red 1, Green 2, Blue 3), not as
		/// separate bits. Red|Green therefore gives Blue (3), so select exactly one channel.
		/// </summary>
		Red = 1,
		Green = 2,
		Blue = 3,
		/// <summary>
		/// Bits 4-5 hold the treatment of the value as one 2-bit field: 16 Not, 32 Zero, 48 One.
		/// Combining ValueNot and ValueZero with OR gives ValueOne.
		/// </summary>
		ValueNot = 16,
		ValueZero = 32,
		ValueOne = 48,
		/// <summary>
		/// Bits 8-11 hold the operation as a number in steps of 256 (And 0 through Maximum 3072,
		/// twelve operations in all). Combining two operations with OR produces a third one or an
		/// unnamed value. For example, OperationOr|OperationXor is 768, which equals OperationAdd.
		/// </summary>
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
		/// <summary>
		/// Bits 12-13 hold the treatment of the result, in steps of 4096. A full value adds one
		/// member from each field. For example, Green|ValueNot|OperationXor|ResultOne =
		/// 2+16+512+12288 = 12818.
		/// </summary>
		ResultNot = 4096,
		ResultZero = 8192,
		ResultOne = 12288,
  	}; // enum ApplyMathematicalLogicCommandFlags

	// --- Guid:01652076-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: AutoColorLevelCommandFlags */
	/// <summary>
	/// Specifies the execution combining using the OR operator.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("01652076-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum AutoColorLevelCommandFlags
	{
		/// <summary>
		/// NoProcess occupies bit 2 only, so it can be combined by OR with None (0) without
		/// clashing. Other bits are not named here.
		/// </summary>
		None = 0,
		NoProcess = 4,
  	}; // enum AutoColorLevelCommandFlags

	// --- Guid:01652075-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: AutoColorLevelCommandType */
	/// <summary>
	/// Specifies how auto color level changes the image.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("01652075-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum AutoColorLevelCommandType
	{
		/// <summary>
		/// None is 0 and the three methods are 1, 2 and 3. These are numbers, not bits, so choose
		/// only one.
		/// </summary>
		None = 0,
		Level = 1,
		Contrast = 2,
		Intensity = 3,
  	}; // enum AutoColorLevelCommandType

	// --- Guid:01652077-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: ColorLevelCommandFlags */
	/// <summary>
	/// Specifies the color channels to apply.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652077-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ColorLevelCommandFlags
	{
		/// <summary>
		/// Each channel has its own hex digit (0x1, 0x10, 0x100, 0x1000), so channels can be
		/// combined freely with OR.
		/// </summary>
		None = 0,
		Red = 1,
		Green = 16,
		Blue = 256,
		Master = 4096,
		/// <summary>
		/// All is the sum of the four channel bits: 1+16+256+4096 = 4369 (0x1111). Adding a channel
		/// means updating this value too.
		/// </summary>
		All = 4369,
  	}; // enum ColorLevelCommandFlags

	// --- Guid:01652078-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: ColorMergeCommandType */
	/// <summary>
	/// Specifies a color space used for combining color values.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652078-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ColorMergeCommandType
	{
		/// <summary>
		/// The numbering here matches ColorSeparateCommandType member for member, so a value can be
		/// cast between the two. It does not match ColorThresholdCommandType.
		/// </summary>
		Rgb = 0,
		Cmyk = 1,
		Hsv = 2,
		Hls = 3,
		Cmy = 4,
		Yuv = 5,
		Xyz = 6,
		Lab = 7,
		YcrCb = 8,
		Sct = 9,
  	}; // enum ColorMergeCommandType

	// --- Guid:01652079-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: ColorSeparateCommandType */
	/// <summary>
	/// Specifies a color space used for separating an image.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("01652079-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ColorSeparateCommandType
	{
		/// <summary>
		/// This type keeps the same numbers as ColorMergeCommandType, so a merge can undo a
		/// separation of the same type. The member spelled Ycrcb corresponds to YcrCb there.
		/// </summary>
		Rgb = 0,
		Cmyk = 1,
		Hsv = 2,
		Hls = 3,
		Cmy = 4,
		Yuv = 5,
		Xyz = 6,
		Lab = 7,
		Ycrcb = 8,
		Sct = 9,
  	}; // enum ColorSeparateCommandType

	// --- Guid:0165207A-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: ColorThresholdCommandFlags */
	/// <summary>
	/// Specifies the color channels to be adjusted and how to adjust the output signal for the image.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("0165207A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum ColorThresholdCommandFlags
	{
		/// <summary>
		/// Three independent fields share these zero defaults: the channel effect (bit 4), the
		/// output setting (bits 8-9) and the band mode (bit 0). A zero in any of those positions
		/// selects the default member of that field.
		/// </summary>
		EffectChannel = 0,
		SetToMinimum = 0,
		BandBass = 0,
		BandReject = 1,
		EffectAll = 16,
		/// <summary>
		/// SetToMaximum (256) and SetToClamp (512) occupy separate bits. Both set together gives
		/// 768, which has no name here.
		/// </summary>
		SetToMaximum = 256,
		SetToClamp = 512,
  	}; // enum ColorThresholdCommandFlags

	// --- Guid:0165207B-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: ColorThresholdCommandType */
	/// <summary>
	/// Specifies the color method used in applying the threshold.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("0165207B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum ColorThresholdCommandType
	{
		/// <summary>
		/// The order differs from the merge and separate types (for example, Hsv is 1 here but 2
		/// there). Do not cast between them.
		/// </summary>
		Rgb = 0,
		Hsv = 1,
		Hls = 2,
		Xyz = 3,
		YcrCb = 4,
		Yuv = 5,
		Lab = 6,
		Cmy = 7,
  	}; // enum ColorThresholdCommandType

	// --- Guid:0165207E-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: GammaCorrectExtendedCommandType */
	/// <summary>
	/// Specifies the colour space in which gamma correction is applied.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("0165207E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum GammaCorrectExtendedCommandType
	{
		/// <summary>
		/// Numbering starts at 1, so a zero default matches no member.
		/// </summary>
		RgbSpace = 1,
		YuvSpace = 2,
  	}; // enum GammaCorrectExtendedCommandType

	// --- Guid:0165207C-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: GrayScaleToDuotoneCommandMixingType */
	/// <summary>
	/// Specifies how gray-scale to duotone prepares the output image by using colored pixel calculations.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("0165207C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum GrayScaleToDuotoneCommandMixingType
	{
		/// <summary>
		/// Zero is MixWithOldValue, so an unset field selects mixing.
		/// </summary>
		MixWithOldValue = 0,
		ReplaceOldWithNew = 1,
  	}; // enum GrayScaleToDuotoneCommandMixingType

	// --- Guid:0165207F-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: GrayScaleToMultitoneCommandDistributionType */
	/// <summary>
	/// Specifies the pixel distribution type that gray-scale to multitone uses when converting the gray-scale image.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("0165207F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum GrayScaleToMultitoneCommandDistributionType
	{
		/// <summary>
		/// Zero is Linear, so an unset field selects the linear distribution.
		/// </summary>
		Linear = 0,
		UserDefined = 1,
  	}; // enum GrayScaleToMultitoneCommandDistributionType

	// --- Guid:01652080-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: GrayScaleToMultitoneCommandToneType */
	/// <summary>
	/// Specifies the tone type that gray-scale to multitone uses when converting the gray-scale image.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("01652080-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum GrayScaleToMultitoneCommandToneType
	{
		/// <summary>
		/// The values run from 0 to 3 in order of increasing tone count; the tone count is the
		/// value plus one.
		/// </summary>
		Monotone = 0,
		Duotone = 1,
		Tritone = 2,
		Quadtone = 3,
  	}; // enum GrayScaleToMultitoneCommandToneType

	// --- Guid:01652081-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: HistogramCommandFlags */
	/// <summary>
	/// Specifies the indication to the command's internal algorithms if they should use the bits per pixel, or use 8 bits per pixel for performance improvement. 
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("01652081-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public enum HistogramCommandFlags
	{
		/// <summary>
		/// LowHighBits and Master are both 0 but belong to different fields. Bits 0-1 hold the
		/// channel as a number (Master 0 to Blue 3), so do not combine channels with OR.
		/// </summary>
		LowHighBits = 0,
		Master = 0,
		Red = 1,
		Green = 2,
		Blue = 3,
		/// <summary>
		/// AllBits (bit 4) and Force256 (bit 8) are separate bits from the channel field. Either
		/// can be added to a channel value, for example Red|Force256 = 257.
		/// </summary>
		AllBits = 16,
		Force256 = 256,
  	}; // enum HistogramCommandFlags

	// --- Guid:0165207D-B1BA-11CE-ABC6-F5B2E79D9E3F -- .
	/* ENUM_MANAGED: HistogramEqualizeType */
	/// <summary>
	/// Specifies the image's histogram equalization method.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(true)]
	[global::System.Runtime.InteropServices.GuidAttribute("0165207D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum HistogramEqualizeType
	{
		/// <summary>
		/// Each method has its own power of two (1, 2, 4), leaving 3 unused.
		/// </summary>
		None = 0,
		Rgb = 1,
		Yuv = 2,
		Gray = 4,
  	}; // enum HistogramEqualizeType
} // namespace AlvoRia
