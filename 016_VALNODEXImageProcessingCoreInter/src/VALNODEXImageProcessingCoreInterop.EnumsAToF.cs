/*
 * Declares the flag and option enumerations and two callback delegate types that the
 * image-processing interop layer exchanges with callers. Each enum is exposed to COM with a fixed
 * GUID and an explicit int base type. Some enums are bit sets meant to be ORed, others are plain
 * selectors whose values must not be combined, and a few mix both. The delegates pass a status by
 * reference, so a value the handler assigns is seen by whoever invokes it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
	[ComVisible(true)]
	[Guid("0165208A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ApplyTransformationParametersCommandFlags : int
	{
		// ApplyTransformationParameters flags values
		None = 0x00000000,
		/// <summary>
		/// Normal, Resample and Bicubic form a choice in the low two bits, not separate bits:
		/// Bicubic (3) equals Normal|Resample. FavorBlack and FavorWhite are separate bits, so
		/// Resample|FavorWhite is 0x22.
		/// </summary>
		Normal = 0x00000001,
		Resample = 0x00000002,
		Bicubic = 0x00000003,
		FavorBlack = 0x00000010,
		FavorWhite = 0x00000020,
	}

	[ComVisible(true)]
	[Guid("0165208B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum BorderRemoveBorderFlags : int
	{
		None = 0x0000000,
		Left = 0x00000001,
		Right = 0x00000002,
		Top = 0x00000004,
		Bottom = 0x00000008,
		/// <summary>
		/// Equals Left|Right|Top|Bottom: 1+2+4+8 = 0xF.
		/// </summary>
		All = 0x0000000F,
	}

	/// <summary>
	/// Rectangle is qualified with RalteRex because System.Drawing, also imported, declares a
	/// Rectangle too, and an unqualified name would be ambiguous.
	/// </summary>
	public delegate void BorderRemoveCommandDelegate(
		ref RemoveStatus status,
		RalteRex.Rectangle boundingRectangle,
		BorderRemoveBorderFlags border,
		int region,
		RalteRex.RasterImage image);

	[ComVisible(true)]
	[Guid("01652212-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum BorderRemoveCommandEventsIDs : int
	{
		OnBorderRemove = 0x00000000,
	}

	[ComVisible(true)]
	[Guid("0165208C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum BorderRemoveCommandFlags : int
	{
		None = 0x00000000,
		SingleRegion = 0x00000002,
		LeadRegion = 0x00000004,
		CallBackRegion = 0x00000008,
		ImageUnchanged = 0x00000010,
		UseVariance = 0x00000800,
	}

	[ComVisible(true)]
	[Guid("0165208D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ConvertSignedToUnsignedCommandType : int
	{
		/// <summary>
		/// Consecutive values 0 to 4, each naming one mode; they are not bits.
		/// </summary>
		ShiftZeroToCenter = 0,
		ShiftMinimumToZero = 1,
		ShiftNegativeToZero = 2,
		ShiftRangeOnly = 3,
		ShiftRangeProcessOutSide = 4,
	}

	/// <summary>
	/// No member has the value 0, and the same holds for CountLookupTableColorsType below, so a
	/// default or zeroed value of either type matches no name.
	/// </summary>
	[ComVisible(true)]
	[Guid("0165208E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ConvertUnsignedToSignedCommandType : int
	{
		// UnsignedSigned flags
		ProcessRangeOnly = 0x00000001,
		ProcessOutSideRange = 0x00000002,
	}

	[ComVisible(true)]
	[Guid("0165208F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum CountLookupTableColorsType : int
	{
		// Type
		Unsigned = 0x00000001,
		Signed = 0x00000002
	}

	[ComVisible(true)]
	[Guid("01652266-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DeskewCheckCommandFlags : int
	{
		/// <summary>
		/// Seven names here equal 0 and label the default choice of each option. A test such as
		/// (flags &amp; RotateLinear) != 0 is always false, and HasFlag with any of them is always
		/// true, so test the opposite bit instead, such as RotateResample or RotateBicubic.
		/// </summary>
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
		UseLineDetectionToDeskewCheck = 0x02000000,
	}

	[ComVisible(true)]
	[Guid("01652090-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DeskewCommandFlags : int
	{
		// Deskew flags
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
		DocumentAndPictures = 0x00010000,
	}

	[ComVisible(true)]
	[Guid("01652091-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DeskewExtendedCommandFlags : int
	{
		// Extended Deskew Flags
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
		/// <summary>
		/// Same value as DocumentAndPictures in the other two deskew enums, under a different name.
		/// </summary>
		DocumentAndTextImage = 0x00010000,
	}

	[ComVisible(true)]
	[Guid("01652092-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DigitalSubtractCommandFlags : int
	{
		None = 0x00000000,
		ContrastEnhancement = 0x00000001,
		OptimizeRange = 0x00000002,
	}

	[ComVisible(true)]
	[Guid("01652093-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DiscreteFourierTransformCommandFlags : int
	{
		None = 0,
		DiscreteFourierTransform = 1,
		InverseDiscreteFourierTransform = 2,
		/// <summary>
		/// The channel is a value held in bits 0x70, not independent bits: Red (48) equals
		/// Blue|Green, so compare (flags &amp; 0x70) against the wanted channel. Example:
		/// DiscreteFourierTransform|Gray|Both|Scale = 1+64+768+8192 = 9025.
		/// </summary>
		Blue = 16,
		Green = 32,
		Red = 48,
		Gray = 64,
		Magnitude = 256,
		Phase = 512,
		/// <summary>
		/// Both equals Magnitude|Phase: 256+512.
		/// </summary>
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

	public delegate void DotRemoveCommandDelegate(
		ref RemoveStatus status,
		int blackCount,
		int whiteCount,
		RalteRex.Rectangle boundingRectangle,
		int region,
		RalteRex.RasterImage image);

	[ComVisible(true)]
	[Guid("01652213-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DotRemoveCommandEventsIDs : int
	{
		OnDotRemove = 0x00000000,
	}

	[ComVisible(true)]
	[Guid("01652094-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum DotRemoveCommandFlags : int
	{
		None = 0x00000000,
		UseDpi = 0x00000001,
		SingleRegion = 0x00000002,
		LeadRegion = 0x00000004,
		CallBackRegion = 0x00000008,
		ImageUnchanged = 0x00000010,
		UseSize = 0x00000020,
		UseDiagonals = 0x00001000,
	}

	[ComVisible(true)]
	[Guid("01652099-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum FastFourierTransformCommandFlags : int
	{
		/// <summary>
		/// Uses the same values as the matching names in DiscreteFourierTransformCommandFlags, but
		/// has no All, Range or Inside/Outside members.
		/// </summary>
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
		Scale = 8192,
	}
}
