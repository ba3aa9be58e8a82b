// Stands in for the imaging toolkit's image processing (Leadtools.ImageProcessing) enumerations. Each copies the numeric values of the wrapper enum (RalteRex.* / FendeNo.*)
// of the same name that the wrappers cast to and from it (generated from 019_RalteRex; members added for toolkit callers are marked).
using System;

namespace Leadtools.ImageProcessing
{
	public enum ColorResolutionCommandMode
	{
		InPlace = 0,
		CreateDestinationImage = 1,
		OnlyData = 2,
		AllPages = 3
	}

	public enum ColorResolutionCommandPaletteFlags
	{
		None = 0,
		Fixed = 0x0001,
		Optimized = 0x0002,
		Identity = 0x0008,
		UsePalette = 0x0010,
		FastMatch = 0x0020,
		Netscape = 0x0040,
		SlowMatch = 0x0200,
		FavorPureColors = 0x0400
	}

	public enum CombineFastCommandFlags
	{
		None = 0,
		SourceNot = 0x0001,
		Source0 = 0x0002,
		Source1 = 0x0003,
		DestinationNot = 0x0010,
		Destination0 = 0x0020,
		Destination1 = 0x0030,
		OperationOr = 0x0100,
		SourceCopy = OperationOr | Destination0,
		OperationXor = 0x0200,
		OperationAdd = 0x0300,
		OperationSubtractSource = 0x0400,
		OperationSubtractDestination = 0x0500,
		OperationMultiply = 0x0600,
		OperationDivideSource = 0x0700,
		OperationDivideDestination = 0x0800,
		OperationAverage = 0x0900,
		OperationMinimum = 0x0A00,
		OperationMaximum = 0x0B00,
		ResultNot = 0x1000,
		Result0 = 0x2000,
		Result1 = 0x3000
	}

	public enum CombineWarpCommandFlags
	{
		None = 0,
		Bilinear = 0x0001,
		Reserved1 = 0x0002,
		Reserved2 = 0x0004,
		Reserved3 = 0x0008,
		Reserved4 = 0x0010,
		Reserved5 = 0x0020,
		Reserved6 = 0x0040,
		Reserved7 = 0x0080,
		Reserved8 = 0x0100,
		Reserved9 = 0x0200
	}

	public enum RotateCommandFlags
	{
		None = 0,
		Resize = 1,
		Resample = 2,
		Bicubic = 4
	}

	public enum RasterCommandProcessorCancel
	{
		None,
		Command,
		Image,
		All
	}

	public enum RasterColorChannel
	{
		Master = 0,
		Red = 1,
		Green = 2,
		Blue = 3
	}
}
