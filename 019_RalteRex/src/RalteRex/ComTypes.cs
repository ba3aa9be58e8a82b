using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
	/// <summary>
	/// Base interface of the metadata wrappers (RasterMetadata and the comment, marker and tag kinds).
	/// </summary>
	[ComVisible(true)]
	[Guid("01650290-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRasterMetadata
	{
	}

	[ComVisible(true)]
	[Guid("0165020A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ILeadtoolsException
	{
	}

	/// <summary>
	/// The standard Windows Forms cursors, as Cursor.Ctor and Cursor.ToCursor take them.
	/// </summary>
	[ComVisible(true)]
	[Guid("0165221A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum Cursors
	{
		AppStarting = 0, Arrow = 1, Cross = 2, Default = 3, Hand = 4, Help = 5, HSplit = 6, IBeam = 7, No = 8, NoMove2D = 9,
		NoMoveHoriz = 10, NoMoveVert = 11, PanEast = 12, PanNE = 13, PanNorth = 14, PanNW = 15, PanSE = 16, PanSouth = 17, PanSW = 18,
		PanWest = 19, SizeAll = 20, SizeNESW = 21, SizeNS = 22, SizeNWSE = 23, SizeWE = 24, UpArrow = 25, VSplit = 26, WaitCursor = 27
	}

	/// <summary>
	/// Hatch patterns, with the values of System.Drawing.Drawing2D.HatchStyle so that a cast keeps the meaning.
	/// </summary>
	[ComVisible(true)]
	[Guid("016520F0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum HatchStyle
	{
		Horizontal = 0, Vertical = 1, ForwardDiagonal = 2, BackwardDiagonal = 3, Cross = 4, LargeGrid = 4, DiagonalCross = 5,
		Percent05 = 6, Percent10 = 7, Percent20 = 8, Percent25 = 9, Percent30 = 10, Percent40 = 11, Percent50 = 12, Percent60 = 13,
		Percent70 = 14, Percent75 = 15, Percent80 = 16, Percent90 = 17, LightDownwardDiagonal = 18, LightUpwardDiagonal = 19,
		DarkDownwardDiagonal = 20, DarkUpwardDiagonal = 21, WideDownwardDiagonal = 22, WideUpwardDiagonal = 23, LightVertical = 24,
		LightHorizontal = 25, NarrowVertical = 26, NarrowHorizontal = 27, DarkVertical = 28, DarkHorizontal = 29,
		DashedDownwardDiagonal = 30, DashedUpwardDiagonal = 31, DashedHorizontal = 32, DashedVertical = 33, SmallConfetti = 34,
		LargeConfetti = 35, ZigZag = 36, Wave = 37, DiagonalBrick = 38, HorizontalBrick = 39, Weave = 40, Plaid = 41, Divot = 42,
		DottedGrid = 43, DottedDiamond = 44, Shingle = 45, Trellis = 46, Sphere = 47, SmallGrid = 48, SmallCheckerBoard = 49,
		LargeCheckerBoard = 50, OutlinedDiamond = 51, SolidDiamond = 52
	}

	/// <summary>
	/// File formats of the codecs (same numbers as the toolkit's RasterImageFormat, to which the wrappers cast).
	/// </summary>
	[ComVisible(true)]
	[Guid("0165211A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum RasterImageFormat
	{
		Unknown = 0, Bmp = 1, Jpeg = 2, Png = 3, Gif = 4, Tif = 5, TifJpeg = 6, Ccitt = 7, CcittGroup4 = 8, Emf = 9, Wmf = 10, Ico = 11,
		Exif = 12, Jpeg422 = 13, Jpeg411 = 14
	}

	/// <summary>
	/// Data types of a tag (TIFF field types).
	/// </summary>
	[ComVisible(true)]
	[Guid("01652129-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum RasterTagMetadataDataType
	{
		Byte = 1, Ascii = 2, UInt16 = 3, UInt32 = 4, URational = 5, SByte = 6, Undefined = 7, Int16 = 8, Int32 = 9, Rational = 10,
		Single = 11, Double = 12, Ifd = 13
	}
}
