/*
 * Declares dispatch-only COM interfaces for a set of image-processing commands, plus the enums
 * those commands take. Because every interface is InterfaceIsIDispatch, late-bound clients reach
 * members by DispId number rather than by vtable order, so the numbers here are the contract. The
 * usual shape is a Ctor at DispId 1 that takes the command's settings, properties that read or
 * replace one setting each or report results, a ToString, and a RasterCommand getter that returns
 * the command as an IRasterCommand. The enums supply the integer codes clients pass for mode and
 * flag arguments.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
	/// <summary>
	/// DispIds jump from 1 to 3, as in most interfaces here; renumbering any member breaks clients
	/// that resolved it by number, even if its name is unchanged.
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IMotionBlurCommand
	{
		/// <summary>
		/// COM activation passes no constructor arguments, so a client supplies all three settings
		/// in one call through this method.
		/// </summary>
		[DispId(1)]
		void Ctor(int dim, int angle, bool uniDirection);
		[DispId(3)]
		bool UniDirection { get; set; }
		[DispId(4)]
		int Angle { get; set; }
		[DispId(5)]
		int Dimension { get; set; }
		/// <summary>
		/// ToString is redeclared so it can be called through IDispatch; its DispId differs from
		/// interface to interface (6 here, 7 in the next), so it cannot be assumed.
		/// </summary>
		[DispId(6)]
		string ToString();
		[DispId(7)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IObjectInformationCommand
	{
		[DispId(1)]
		void Ctor(bool weighted);
		[DispId(3)]
		bool Weighted { get; set; }
		/// <summary>
		/// Only Weighted is settable; Roundness, Angle and CenterOfMass have getters alone and are
		/// values a client reads back.
		/// </summary>
		[DispId(4)]
		int Roundness { get; }
		[DispId(5)]
		int Angle { get; }
		[DispId(6)]
		Point CenterOfMass { get; }
		[DispId(7)]
		string ToString();
		[DispId(8)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IOffsetCommand
	{
		/// <summary>
		/// The argument order (horizontal, vertical, color, type) is the reverse of the property
		/// DispId order (Type 3 through HorizontalShift 6), so match settings by name, not
		/// position.
		/// </summary>
		[DispId(1)]
		void Ctor(int horizontalShift, int verticalShift, RasterColor backColor, OffsetCommandType type);
		[DispId(3)]
		OffsetCommandType Type { get; set; }
		[DispId(4)]
		RasterColor BackColor { get; set; }
		[DispId(5)]
		int VerticalShift { get; set; }
		[DispId(6)]
		int HorizontalShift { get; set; }
		[DispId(7)]
		string ToString();
		[DispId(8)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IOilifyCommand
	{
		[DispId(1)]
		void Ctor(int dimension);
		[DispId(3)]
		int Dimension { get; set; }
		[DispId(4)]
		string ToString();
		[DispId(5)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IPicturizeListCommand
	{
		[DispId(1)]
		void Ctor(int cellWidth, int cellHeight, int lightnessFactor);
		[DispId(3)]
		int LightnessFactor { get; set; }
		[DispId(4)]
		int CellHeight { get; set; }
		[DispId(5)]
		int CellWidth { get; set; }
		[DispId(6)]
		string ToString();
		[DispId(7)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IPicturizeSingleCommand
	{
		/// <summary>
		/// Same settings as IPicturizeListCommand, with a ThumbImage placed first in the Ctor
		/// arguments and exposed as an extra property at DispId 6.
		/// </summary>
		[DispId(1)]
		void Ctor(RasterImage thumbImage, int cellWidth, int cellHeight, int lightnessFactor);
		[DispId(3)]
		int LightnessFactor { get; set; }
		[DispId(4)]
		int CellHeight { get; set; }
		[DispId(5)]
		int CellWidth { get; set; }
		[DispId(6)]
		RasterImage ThumbImage { get; set; }
		[DispId(7)]
		string ToString();
		[DispId(8)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IRegionContourPointsCommand
	{
		/// <summary>
		/// Flags is not a Ctor argument, so it can only be set through its property.
		/// </summary>
		[DispId(1)]
		void Ctor(RasterRegionXForm xForm);
		[DispId(3)]
		IPointsIndexProperty Points { get; }
		[DispId(4)]
		RasterRegionXForm XForm { get; set; }
		[DispId(5)]
		RegionContourPointsCommandFlags Flags { get; set; }
		[DispId(6)]
		string ToString();
		/// <summary>
		/// PointsCount sits beside the Points index property and, like it, has only a getter.
		/// </summary>
		[DispId(7)]
		int PointsCount { get; }
		[DispId(8)]
		IRasterCommand RasterCommand { get; }
	}

	/// <summary>
	/// With no Ctor and no settings, numbering starts at 1 with ToString, and RasterCommand takes
	/// 2.
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IRegionHolesRemovalCommand
	{
		[DispId(1)]
		string ToString();
		[DispId(2)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IResizeRegionCommand
	{
		/// <summary>
		/// The argument named flags is typed ResizeRegionCommandType, the type of the Type
		/// property, whose values start at 1.
		/// </summary>
		[DispId(1)]
		void Ctor(int dimension, ResizeRegionCommandType flags, bool asFrame);
		[DispId(3)]
		ResizeRegionCommandType Type { get; set; }
		[DispId(4)]
		bool AsFrame { get; set; }
		[DispId(5)]
		int Dimension { get; set; }
		[DispId(6)]
		string ToString();
		[DispId(7)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501C9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface ISharpenCommand
	{
		[DispId(1)]
		void Ctor(int sharpness);
		[DispId(3)]
		int Sharpness { get; set; }
		[DispId(4)]
		string ToString();
		[DispId(5)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface ISkeletonCommand
	{
		[DispId(1)]
		void Ctor(int threshold);
		[DispId(3)]
		int Threshold { get; set; }
		[DispId(4)]
		string ToString();
		[DispId(5)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501CB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface ISmoothEdgesCommand
	{
		[DispId(1)]
		void Ctor(int amount, int threshold);
		[DispId(3)]
		int Threshold { get; set; }
		[DispId(4)]
		int Amount { get; set; }
		[DispId(5)]
		string ToString();
		[DispId(6)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface ISpatialFilterCommand
	{
		/// <summary>
		/// Two Ctor overloads share the name but are told apart by DispId 1 and 2, which is why the
		/// remaining ids start at 4.
		/// </summary>
		[DispId(1)]
		void Ctor(int divisor, int bias);
		[DispId(2)]
		void Ctor(SpatialFilterCommandPredefined predefined);
		/// <summary>
		/// Matrix has only a getter, while MatrixCount is settable and Dimension is read-only.
		/// </summary>
		[DispId(4)]
		IInt32IndexProperty Matrix { get; }
		[DispId(5)]
		int Dimension { get; }
		[DispId(6)]
		int Bias { get; set; }
		[DispId(7)]
		int Divisor { get; set; }
		[DispId(8)]
		string ToString();
		[DispId(9)]
		int MatrixCount { get; set; }
		[DispId(10)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IStatisticsInformationCommand
	{
		/// <summary>
		/// Channel, Start and End are the inputs; every member from Percent to StandardDeviation is
		/// a getter, with counts as int and Percent, Mean and StandardDeviation as double.
		/// </summary>
		[DispId(1)]
		void Ctor(RasterColorChannel channel, int start, int end);
		[DispId(3)]
		int End { get; set; }
		[DispId(4)]
		int Start { get; set; }
		[DispId(5)]
		RasterColorChannel Channel { get; set; }
		[DispId(6)]
		double Percent { get; }
		[DispId(7)]
		int TotalPixelCount { get; }
		[DispId(8)]
		int PixelCount { get; }
		[DispId(9)]
		int Minimum { get; }
		[DispId(10)]
		int Maximum { get; }
		[DispId(11)]
		int Median { get; }
		[DispId(12)]
		double Mean { get; }
		[DispId(13)]
		double StandardDeviation { get; }
		[DispId(14)]
		string ToString();
		[DispId(15)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501CE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface ITextureAlphaBlendCommand
	{
		/// <summary>
		/// Seven arguments, three of them images (source, mask, underlay), each also exposed as a
		/// separate settable property.
		/// </summary>
		[DispId(1)]
		void Ctor(RasterImage sourceImage, Point sourcePoint, Rectangle destinationRectangle, int opacity, RasterImage maskImage, RasterImage underlayImage, Point underlayOffset);
		[DispId(3)]
		int Opacity { get; set; }
		[DispId(4)]
		Point UnderlayOffset { get; set; }
		[DispId(5)]
		Point SourcePoint { get; set; }
		[DispId(6)]
		Rectangle DestinationRectangle { get; set; }
		[DispId(7)]
		RasterImage UnderlayImage { get; set; }
		[DispId(8)]
		RasterImage MaskImage { get; set; }
		[DispId(9)]
		RasterImage SourceImage { get; set; }
		[DispId(10)]
		string ToString();
		[DispId(11)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501CF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IUnsharpMaskCommand
	{
		[DispId(1)]
		void Ctor(int amount, int radius, int threshold, UnsharpMaskCommandColorType colorType);
		[DispId(3)]
		UnsharpMaskCommandColorType ColorType { get; set; }
		[DispId(4)]
		int Threshold { get; set; }
		[DispId(5)]
		int Radius { get; set; }
		[DispId(6)]
		int Amount { get; set; }
		[DispId(7)]
		string ToString();
		[DispId(8)]
		IRasterCommand RasterCommand { get; }
	}

	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501D0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IUserFilterCommand
	{
		/// <summary>
		/// Matrix is a read-only index property, paired with a settable MatrixCount as in
		/// ISpatialFilterCommand; FilterWidth, FilterHeight and CenterPoint are set through the
		/// Ctor or their own properties.
		/// </summary>
		[DispId(1)]
		void Ctor(int filterWidth, int _filterHeight, Point centerPoint, int divisor, int offset, UserFilterCommandType type);
		[DispId(3)]
		IInt32IndexProperty Matrix { get; }
		[DispId(4)]
		UserFilterCommandType Type { get; set; }
		[DispId(5)]
		int Offset { get; set; }
		[DispId(6)]
		int Divisor { get; set; }
		[DispId(7)]
		Point CenterPoint { get; set; }
		[DispId(8)]
		int FilterHeight { get; set; }
		[DispId(9)]
		int FilterWidth { get; set; }
		[DispId(10)]
		string ToString();
		[DispId(11)]
		int MatrixCount { get; set; }
		[DispId(12)]
		IRasterCommand RasterCommand { get; }
	}

	/// <summary>
	/// No value is given explicitly, so members are numbered 0 to 3 by position; reordering them
	/// changes the integers clients send.
	/// </summary>
	[ComVisible(true), Guid("016520BF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum MaskConvolutionCommandType
	{
		Emboss,
		EdgeDetection,
		EmbossSplotch,
		Splotch
	}

	[ComVisible(true), Guid("016520C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum OffsetCommandType
	{
		/// <summary>
		/// Values are fixed explicitly at 0 to 3, so they stay the same if members are moved.
		/// </summary>
		Color = 0,
		Repeat = 1,
		NoChange = 2,
		WrapAround = 3,
	}

	[ComVisible(true), Guid("016520C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum RegionContourPointsCommandFlags
	{
		All,
		Outside
	}

	[ComVisible(true), Guid("016520C2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ResizeRegionCommandType
	{
		/// <summary>
		/// ExpandRegion is 1 and ContractRegion follows as 2; no member has the value 0, which a
		/// zero-filled variable of this type holds.
		/// </summary>
		ExpandRegion = 1,
		ContractRegion,
	}

	[ComVisible(true), Guid("016520C3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum SpatialFilterCommandPredefined
	{
		/// <summary>
		/// The 33 members are numbered 0 to 32 by position; for example the eight Emboss entries
		/// take 0–7, the eight GradientEdgeEnhancement entries 8–15, and SobelHorizontal is 22, so
		/// inserting a member renumbers every one after it.
		/// </summary>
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
		LineSegmentRightToLeft,

	}

	[ComVisible(true), Guid("016520C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum UnsharpMaskCommandColorType
	{
		/// <summary>
		/// None, Rgb and Yuv are 0, 1 and 2 by position.
		/// </summary>
		None,
		Rgb,
		Yuv
	}

	[ComVisible(true), Guid("016520C5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum UserFilterCommandType
	{
		/// <summary>
		/// Sum, Maximum and Minimum are 0, 1 and 2 by position.
		/// </summary>
		Sum,
		Maximum,
		Minimum
	}
}
