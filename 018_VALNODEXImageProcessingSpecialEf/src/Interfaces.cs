/*
 * Defines the late-bound COM surface for a set of image effect commands: every interface is
 * dispatch-only, has a fixed IID and follows the same shape. COM creation goes through a
 * parameterless constructor, so a Ctor method at DispId 1 takes every parameter in one call.
 * Read-write properties then expose each parameter singly, ToString is redeclared with its own
 * DispId, and a read-only RasterCommand property closes the list. Point, RasterColor and
 * IRasterCommand come from the two imported namespaces. The option enums are declared alongside in
 * this namespace.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{

   using RalteRex;
   using FendeNo;

   /// <summary>
   /// The IID and every DispId are part of the binary contract. Callers that cached dispatch ids or
   /// were built against the type library break if a value here changes.
   /// </summary>
   [ComVisible(true)]
   [Guid("016501F6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRadialBlurCommand
   {
		/// <summary>
		/// Properties take DispIds from 3 upward in the reverse order of the Ctor parameters, here
		/// CenterPoint, Stress, Dimension. DispId 2 is left unused in every interface except
		/// IVignnetCommand.
		/// </summary>
		[DispId(1)]
		void Ctor(int  dimension, int stress, Point centerPoint);

		[DispId(3)]
		Point CenterPoint {get; set;}

		[DispId(4)]
		int Stress { get; set;}

		[DispId(5)]
		int Dimension { get; set;}

		/// <summary>
		/// The new modifier separates this member from object.ToString so it can carry its own
		/// DispId and be called by name through IDispatch.
		/// </summary>
		[DispId(6)]
		new string ToString(); 

		/// <summary>
		/// Getter only, so clients cannot replace this object through the interface.
		/// </summary>
		[DispId(7)]
		IRasterCommand RasterCommand {get;}
   }


   [ComVisible(true)]
   [Guid("016501F7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRadialWaveCommand
   {
		/// <summary>
		/// Sets all six values in one call. Flags takes one member from each RadialWaveCommandFlags
		/// range, for example Repeat | Frequency = 1 + 16 = 17.
		/// </summary>
		[DispId(1)]
		void Ctor(int amplitude, int waveLength, int phase, Point centerPoint, RasterColor fillColor, RadialWaveCommandFlags flags);

		[DispId(3)]
		RadialWaveCommandFlags Flags { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		Point CenterPoint { get; set;}

		[DispId(6)]
		int Phase   {get; set;}

		[DispId(7)]
		int WaveLength   {get; set;}

		[DispId(8)]
		int Amplitude   {get; set;}
		
		[DispId(9)]
		new string ToString();

		[DispId(10)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("016501F8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRevEffectCommand
   {
		[DispId(1)]
		void Ctor(int lineSpace, int maximumHeight);

		[DispId(3)]
		int MaximumHeight { get; set;}

		[DispId(4)]
		int LineSpace { get; set;}

		[DispId(5)]
		new string ToString();
		
		[DispId(6)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("016501F9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRingEffectCommand
   {
		/// <summary>
		/// Seven arguments map one to one onto the properties with DispIds 9 down to 3, Origin
		/// first and Flags last.
		/// </summary>
		[DispId(1)]
		void Ctor(Point origin, int radius, int ringCount, int randomize, RasterColor color, int angle, RingEffectCommandFlags flags);
 
		[DispId(3)]
		RingEffectCommandFlags Flags { get; set;}

		[DispId(4)]
		int Angle { get; set;}

		[DispId(5)]
		RasterColor Color { get; set;}

		[DispId(6)]
		int Randomize {get; set;}

		[DispId(7)]
		int RingCount { get; set;}

		[DispId(8)]
		int Radius { get; set;}

		[DispId(9)]
		Point Origin { get; set;}

		[DispId(10)]
		new string ToString(); 

		[DispId(11)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("016501FA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRippleCommand
   {
		/// <summary>
		/// The last argument is a RippleCommandType rather than a flag set, so Type holds a single
		/// choice: Color, Repeat or NoChange.
		/// </summary>
		[DispId(1)]
		void Ctor(int amplitude, int frequency, int phase, int attenuation, Point centerPoint, RasterColor fillColor, RippleCommandType type);

		[DispId(3)]
		RippleCommandType Type { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		Point CenterPoint {get; set;}

		[DispId(6)]
		int Attenuation { get; set;}

		[DispId(7)]
		int Phase {get; set;}

		[DispId(8)]
		int Frequency { get; set;}

		[DispId(9)]
		int Amplitude { get; set;}

		[DispId(10)]
		new string ToString();

		[DispId(11)]
		IRasterCommand RasterCommand {get;}
   }

    [ComVisible(true)]
    [Guid("016501FB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRomanMosaicCommand
	{
		/// <summary>
		/// ShadowAngle takes one of the eight ShadowCommandAngle values, 0 to 7. Flags can combine
		/// a tile shape from the low bits with ColoredShadow or GrayShadow, such as Circular |
		/// GrayShadow = 1 + 32 = 33.
		/// </summary>
		[DispId(1)]
		void Ctor(int tileWidth, int tileHeight, int border, ShadowCommandAngle shadowAngle, int shadowThresh, RasterColor color, RomanMosaicCommandFlags flags);

		[DispId(3)]
		RomanMosaicCommandFlags Flags {get; set;}

		[DispId(4)]
		RasterColor Color {get; set;}

		[DispId(5)]
		int ShadowThresh { get; set;}

		[DispId(6)]
		ShadowCommandAngle ShadowAngle {get; set;}

		[DispId(7)]
		int Border { get; set;}

		[DispId(8)]
		int TileHeight { get; set;}

		[DispId(9)]
		int TileWidth {get; set;}

		[DispId(10)]
		new string ToString();

		[DispId(11)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("016501FC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IShadowCommand
   {
		/// <summary>
		/// angle and type are separate enums; type is only 0 or 1 and is not combined with other
		/// bits.
		/// </summary>
		[DispId(1)]
		void Ctor(ShadowCommandAngle angle, int threshold, ShadowCommandType type);

		[DispId(3)]
		ShadowCommandType Type { get; set;}

		[DispId(4)]
		int Threshold { get; set;}

		[DispId(5)]
		ShadowCommandAngle Angle {get; set;}

		[DispId(6)]
		new string ToString(); 

		[DispId(7)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("016501FD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ISphereCommand
   {
		[DispId(1)]
		void Ctor(int value, Point centerPoint, RasterColor fillColor, SphereCommandFlags flags);

		[DispId(3)]
		SphereCommandFlags Flags { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		Point CenterPoint { get; set;}

		[DispId(6)]
		int Value { get; set;}

		[DispId(7)]
		new string ToString(); 

		[DispId(8)]
		IRasterCommand RasterCommand {get;}
   }

	[ComVisible(true)]
	[Guid("016501FE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ISwirlCommand
   {
		[DispId(1)]
		void Ctor(int angle, Point centerPoint);

		[DispId(3)]
		Point CenterPoint { get; set;}

		[DispId(4)]
		int Angle { get; set;}

		[DispId(5)]
		new string ToString(); 

		[DispId(6)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("016501FF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ITunnelCommand
   {
		/// <summary>
		/// The widest constructor here, with thirteen arguments. Each is readable and writable
		/// afterwards through a property, numbered from Flags at 3 to CenterPoint at 15.
		/// </summary>
		[DispId(1)]
		void Ctor(Point centerPoint, int zValue, int distance, int radius, int repeat, int rotationOffset, int stretch, int startBright, int endBright, 
			int brightLength, RasterColor brightColor, RasterColor fillColor, TunnelCommandFlags flags);

		/// <summary>
		/// Combines a low value (Color 1 or NoChange 2) with the WidthAxis and HeightAxis bits, for
		/// example WidthAxis | HeightAxis | NoChange = 16 + 32 + 2 = 50.
		/// </summary>
		[DispId(3)]
		TunnelCommandFlags Flags { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		RasterColor BrightColor { get; set;}

		[DispId(6)]
		int BrightLength { get; set;}

		[DispId(7)]
		int EndBright {get; set;}

		[DispId(8)]
		int StartBright { get; set;}

		[DispId(9)]
		int Stretch {get; set;}

		[DispId(10)]
		int RotationOffset { get; set;}

		[DispId(11)]
		int Repeat { get; set;}

		[DispId(12)]
		int Radius { get; set;}

		[DispId(13)]
		int Distance { get; set;}

		[DispId(14)]
		int ZValue {get; set;}

		[DispId(15)]
		Point CenterPoint { get; set;}

		[DispId(16)]
		new string ToString();

		[DispId(17)]
		IRasterCommand RasterCommand {get;}
   }

   [ComVisible(true)]
   [Guid("01650200-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IVignnetCommand
   {
		/// <summary>
		/// The two Ctor overloads differ only by the height argument and use DispIds 1 and 2, which
		/// shifts every property one id later than in the other interfaces. Type-library export
		/// gives an overloaded name a numeric suffix, so late-bound clients see the second overload
		/// as Ctor_2.
		/// </summary>
		[DispId(1)]
		void Ctor(Point origin, int fading, int fadingRate, int width, RasterColor vignetteColor, VignnetCommandFlags flags);

		[DispId(2)]
		void Ctor(Point origin, int fading, int fadingRate, int width, int height, RasterColor vignetteColor, VignnetCommandFlags flags);

		[DispId(4)]
		VignnetCommandFlags Flags { get; set;}

		[DispId(5)]
		RasterColor VignetteColor { get; set;}

		/// <summary>
		/// Height remains readable and writable even when the overload without a height argument
		/// was used.
		/// </summary>
		[DispId(6)]
		int Height { get; set;}

		[DispId(7)]
		int Width { get; set;}

		[DispId(8)]
		int FadingRate { get; set;}

		[DispId(9)]
		int Fading { get; set;}

		[DispId(10)]
		Point Origin { get; set;}

		[DispId(11)]
		new string ToString(); 

		[DispId(12)]
		IRasterCommand RasterCommand {get;}
   }

	[ComVisible(true)]
	[Guid("01650201-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWaveCommand
	{
		/// <summary>
		/// Flags here can include a wave shape from bits 8 and 9, for example TriangleWave | Repeat
		/// = 768 + 1 = 769.
		/// </summary>
		[DispId(1)]
		void Ctor(int amplitude, int waveLength, int angle, int horizontalFactor, int verticalFactor, RasterColor fillColor, WaveCommandFlags flags);

		[DispId(3)]
		WaveCommandFlags Flags { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		int VerticalFactor { get; set;}

		[DispId(6)]
		int HorizontalFactor { get; set;}

		[DispId(7)]
		int Angle {get; set;}

		[DispId(8)]
		int WaveLength   {get; set;}

		[DispId(9)]
		int Amplitude   {get; set;}

		[DispId(10)]
		new string ToString();

		[DispId(11)]
		IRasterCommand RasterCommand {get;}
	}

	[ComVisible(true)]
	[Guid("01650202-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWindCommand
   {
		/// <summary>
		/// Three plain integers and no enum; properties follow in reverse order as Opacity, Angle,
		/// Dimension.
		/// </summary>
		[DispId(1)]
		void Ctor(int  dimension, int angle, int opacity);

		[DispId(3)]
		int Opacity { get; set;}

		[DispId(4)]
		int Angle { get; set;}

		[DispId(5)]
		int Dimension { get; set;}

		[DispId(6)]
		new string ToString();

		[DispId(7)]
		IRasterCommand RasterCommand {get;}
	}  
 
	[ComVisible(true)]
	[Guid("01650203-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IZigZagCommand
   {
		/// <summary>
		/// The last argument is named type but is a ZigZagCommandFlags value, exposed through the
		/// Flags property.
		/// </summary>
		[DispId(1)]
		void Ctor(int amplitude, int attenuation, int frequency, int phase, Point centerPoint, RasterColor fillColor, ZigZagCommandFlags type);

		[DispId(3)]
		ZigZagCommandFlags Flags { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		Point CenterPoint { get; set;}

		[DispId(6)]
		int Phase {get; set;}

		[DispId(7)]
		int Frequency { get; set;}

		[DispId(8)]
		int Attenuation { get; set;}

		[DispId(9)]
		int Amplitude { get; set;}

		[DispId(10)]
		new string ToString();

		[DispId(11)]
		IRasterCommand RasterCommand {get;}
   }

	[ComVisible(true)]
	[Guid("01650204-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IZoomBlurCommand
   {
		/// <summary>
		/// Same signature and DispId layout as IRadialBlurCommand; the two interfaces differ only
		/// by IID.
		/// </summary>
		[DispId(1)]
		void Ctor(int dimension, int stress, Point centerPoint);

		[DispId(3)]
		Point CenterPoint { get; set;}

		[DispId(4)]
		int Stress { get; set;}

		[DispId(5)]
		int Dimension { get; set;}

		[DispId(6)]
		new string ToString();

		[DispId(7)]
		IRasterCommand RasterCommand {get;}
	}

    [ComVisible(true)]
    [Guid("01650205-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZoomWaveCommand
	{
		/// <summary>
		/// zoomFactor sits between phase and centerPoint in the arguments, so ZoomFactor takes
		/// DispId 6 in the reversed property order.
		/// </summary>
		[DispId(1)]
		void Ctor(int amplitude, int frequency, int phase, int zoomFactor, Point centerPoint, RasterColor fillColor, ZoomWaveCommandType type);

		[DispId(3)]
		ZoomWaveCommandType Type { get; set;}

		[DispId(4)]
		RasterColor FillColor { get; set;}

		[DispId(5)]
		Point CenterPoint { get; set;}

		[DispId(6)]
		int ZoomFactor {get; set;}

		[DispId(7)]
		int Phase { get; set;}

		[DispId(8)]
		int Frequency { get; set;}

		[DispId(9)]
		int Amplitude { get; set;}

		[DispId(10)]
		new string ToString();

		[DispId(11)]
		IRasterCommand RasterCommand {get;}
   }
}
