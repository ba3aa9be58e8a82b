/*
 * Declares the COM contracts for a set of image-effect command objects, so that late-bound clients
 * such as scripts can set up an effect and pass it on. Most of the interfaces share one shape. A
 * Ctor method, overloaded in two of them under separate DispIds, takes every setting in one call.
 * Each setting also has a get/set property, and every effect interface also exposes ToString and a
 * read-only RasterCommand returning a FendeNo.IRasterCommand. List-valued settings are reached
 * through get-only index-property objects, each paired with a separately settable count.
 * ILightCommand links three types together: its Data property yields an
 * ILightCommandDataIndexProperty whose indexer reads and writes LightCommandData values, and
 * ILightCommandData declares the members of such an entry.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	#region Interface IFreeRadialBendCommand ==========================================
	/// <summary>
	/// Dispatch-only interface: COM clients reach its members only through IDispatch, by the DispId
	/// numbers below. Those numbers and the Guid form the binding contract. Reordering the
	/// declarations does not change what a late-bound caller binds to, but renumbering a member or
	/// changing the Guid breaks any caller built against the old values.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e2-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFreeRadialBendCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Creating a COM object passes no constructor arguments, so this method gives a client a
		/// single call that supplies scale, centre point, fill colour and flags after creation. The
		/// properties below carry matching names for setting the values one at a time.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int scale,
			RalteRex.Point centerPoint,
			RalteRex.RasterColor fillColor,
			FreeRadialBendCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		/// <summary>
		/// DispIds need not be contiguous or follow declaration order. The properties here start at
		/// 3 after the Ctor's 1, and ToString later takes 8 while ScaleValue, declared before it,
		/// takes 11. A new member should take an unused number rather than shift the existing ones.
		/// </summary>
		[DispId(3)]
		FreeRadialBendCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int Scale
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		/// <summary>
		/// Curve has only a getter, so a COM client cannot replace the collection object itself.
		/// Entries are read or written through the returned RalteRex.IInt32IndexProperty, and
		/// CurveCount at DispId 9 is a separate settable int with nothing in this interface tying
		/// the two together.
		/// </summary>
		[DispId(7)]
		RalteRex.IInt32IndexProperty Curve
		{
			get;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		int CurveCount
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		/// <summary>
		/// Scale (DispId 6) and ScaleValue (DispId 11) are distinct int properties with their own
		/// numbers, so late-bound code that addresses one by number never reaches the other through
		/// this interface.
		/// </summary>
		[DispId(11)]
		int ScaleValue
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		/// <summary>
		/// Declaring ToString in the interface gives it a DispId, so IDispatch clients, which see
		/// only this interface's members, can call it. A public override of ToString in the
		/// implementing class satisfies this member.
		/// </summary>
		[DispId(8)] 
		string ToString();
		#endregion

		#region DispId(10) =======================================
		/// <summary>
		/// Get-only FendeNo.IRasterCommand. The same member appears in most interfaces in this file
		/// under different numbers (10 here, 16 in IFunctionalLightCommand, 7 in
		/// IGlassEffectCommand), so late-bound code has to resolve it per interface.
		/// </summary>
		[DispId(10)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IFunctionalLightCommand ==========================================
	/// <summary>
	/// Every interface needs its own fixed IID. The Guids in this file differ from one another only
	/// slightly, so one copied from a neighbour must still be made unique, or registration and
	/// casting will confuse the two interfaces.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e3-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFunctionalLightCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Three Ctor overloads share a name but carry DispIds 1, 2 and 3. IDispatch has no
		/// overload resolution by argument types, so a late-bound caller chooses an overload by its
		/// number, or by the distinct decorated name that type-library export gives each overload.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int frequency,
			int redAmplitude,
			int greenAmplitude,
			int blueAmplitude,
			int angle,
			FunctionalLightCommandFlags flags
			);
		#endregion

		#region DispId(2) ========================================
		/// <summary>
		/// This overload extends the first one's list with origin and phaseShift, keeping flags
		/// last. Properties 5 to 13 run through the same names in reverse: Flags is 5 and Frequency
		/// is 13, with Buffer placed at 6 between Flags and PhaseShift.
		/// </summary>
		[DispId(2)]
		void Ctor(
			int frequency,
			int redAmplitude,
			int greenAmplitude,
			int blueAmplitude,
			int angle,
			RalteRex.Point origin,
			int phaseShift,
			FunctionalLightCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		/// <summary>
		/// The shortest overload takes only redAmplitude, origin and flags. Frequency, the other
		/// amplitudes, angle and phase shift are not among its parameters and have to go through
		/// their properties.
		/// </summary>
		[DispId(3)]
		void Ctor(
			int redAmplitude,
			RalteRex.Point origin,
			FunctionalLightCommandFlags flags
			);
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		FunctionalLightCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		/// <summary>
		/// As with Curve in IFreeRadialBendCommand, Buffer is get-only and paired with a settable
		/// BufferCount. BufferCount is declared after DispId 13 but is numbered 15, after
		/// ToString's 14.
		/// </summary>
		[DispId(6)]
		RalteRex.IInt32IndexProperty Buffer
		{
			get;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int PhaseShift
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		RalteRex.Point Origin
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		int Angle
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) =======================================
		[DispId(10)]
		int BlueAmplitude
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		[DispId(11)]
		int GreenAmplitude
		{
			get;
			set;
		}
		#endregion

		#region DispId(12) =======================================
		[DispId(12)]
		int RedAmplitude
		{
			get;
			set;
		}
		#endregion

		#region DispId(13) =======================================
		[DispId(13)]
		int Frequency
		{
			get;
			set;
		}
		#endregion

		#region DispId(15) =======================================
		[DispId(15)]
		int BufferCount
		{
			get;
			set;
		}
		#endregion

		#region DispId(14) ========================================
		/// <summary>
		/// ToString holds DispId 14 although it is declared after BufferCount's 15. Binding is by
		/// number, so its position in the source has no effect on callers.
		/// </summary>
		[DispId(14)] 
		string ToString();
		#endregion

		#region DispId(16) =======================================
		[DispId(16)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IGlassEffectCommand ==========================================
	/// <summary>
	/// Ctor takes cellWidth before cellHeight, while the properties number CellHeight 4 and
	/// CellWidth 5. Code that maps arguments to DispIds by position would swap the two.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e4-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGlassEffectCommand
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			int cellWidth,
			int cellHeight,
			GlassEffectCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		GlassEffectCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int CellHeight
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int CellWidth
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)] 
		string ToString();
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IGlowCommand ==========================================
	/// <summary>
	/// The only effect interface here whose Ctor takes three plain ints and no flags or colour. Its
	/// properties number them in reverse of the parameters: Threshold 3, Brightness 4, Dimension 5.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e5-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGlowCommand
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			int dimension,
			int brightness,
			int threshold
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		int Threshold
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int Brightness
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Dimension
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)] 
		string ToString();
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IImpressionistCommand ==========================================
	/// <summary>
	/// Ctor takes the horizontal value and then the vertical one, yet VerticalDimension gets the
	/// lower DispId (3) and HorizontalDimension gets 4.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e6-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IImpressionistCommand
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			int horizontalDimension,
			int verticalDimension
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		int VerticalDimension
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int HorizontalDimension
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)] 
		string ToString();
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface ILensFlareCommand ==========================================
	/// <summary>
	/// Ctor mixes a RalteRex.Point, an int, the LensFlareCommandType enum and a
	/// RalteRex.RasterColor. The properties reverse that order, so Color is DispId 3 and
	/// CenterPoint is 6.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e7-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ILensFlareCommand
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			RalteRex.Point centerPoint,
			int brightness,
			LensFlareCommandType type,
			RalteRex.RasterColor color
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		RalteRex.RasterColor Color
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		LensFlareCommandType Type
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Brightness
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)] 
		string ToString();
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface ILightCommand ==========================================
	/// <summary>
	/// The one effect interface here whose list-valued member uses an index-property type declared
	/// in this same file. Data returns ILightCommandDataIndexProperty, whose indexer carries
	/// LightCommandData values.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e9-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ILightCommand
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			int bright,
			int ambient,
			RalteRex.RasterColor ambientColor
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		RalteRex.RasterColor AmbientColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int Ambient
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Bright
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		/// <summary>
		/// Get-only, so the returned indexer object is the only path to individual entries.
		/// DataCount at DispId 7 is a separate settable int, and nothing in this interface couples
		/// it to Data, so any link between them rests with the implementing class.
		/// </summary>
		[DispId(6)]
		ILightCommandDataIndexProperty Data
		{
			get;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int DataCount
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)] 
		string ToString();
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface ILightCommandData ==========================================
	/// <summary>
	/// Has a Ctor like the command interfaces but no ToString or RasterCommand. Its property
	/// DispIds start at 2, straight after Ctor, and run in reverse of the nine Ctor parameters:
	/// type is last in the Ctor and Type is DispId 2, centerPoint is first and CenterPoint is
	/// DispId 10.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501e8-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ILightCommandData
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			RalteRex.Point centerPoint,
			int width,
			int height,
			int angle,
			int brightness,
			int edge,
			RalteRex.RasterColor fillColor,
			int opacity,
			LightCommandType type
			);
		#endregion

		#region DispId(2) ========================================
		[DispId(2)]
		LightCommandType Type
		{
			get;
			set;
		}
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		int Opacity
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Edge
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int Brightness
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int Angle
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		int Height
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		int Width
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) =======================================
		[DispId(10)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		/// <summary>
		/// Returns the concrete LightCommandData type, not this interface. It has only a getter, so
		/// COM clients can read it but cannot assign it.
		/// </summary>
		[DispId(11)]
		LightCommandData Empty
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface ILightCommandDataIndexProperty ===========================================
	/// <summary>
	/// Dual rather than dispatch-only. Besides IDispatch, early-bound clients call these members
	/// through a vtable laid out in declaration order. Adding, removing or reordering members here
	/// therefore shifts slots for compiled callers, not just DispIds.
	/// </summary>
	[ComVisible(true)]
	[Guid("01650342-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ILightCommandDataIndexProperty
	{
		#region DispId(1) =======================================
		/// <summary>
		/// An int-indexed read/write property exported to COM as a parameterized property under
		/// DispId 1. That is not DISPID_VALUE (0), so it is not the default member, and late-bound
		/// callers must name it explicitly.
		/// </summary>
		[DispId(1)]
		LightCommandData this[int Index] 
		{
			set;
			get;
		}
		#endregion

		#region DispId(2) =======================================
		/// <summary>
		/// The array is passed by ref, which COM interop marshals as a pointer to a SAFEARRAY. The
		/// three ints follow the Array.Copy order of source index, destination index and length.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref LightCommandData[] source, int sourceIndex, int destinationIndex, int length); 
		#endregion

		#region DispId(3) =======================================
		/// <summary>
		/// The array's element type here is ILightCommandData, while CopyFrom and the indexer use
		/// LightCommandData. A caller moving data both ways must supply arrays of the matching type
		/// for each call.
		/// </summary>
		[DispId(3)]
		void CopyTo(ref ILightCommandData[] destination, int sourceIndex, int destinationIndex, int length);  
		#endregion
	}
	#endregion

	#region Interface IMosaicTilesCommand ==========================================
	[ComVisible(true)]
	[Guid("016501ea-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMosaicTilesCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Ten parameters, including two RasterColors and a ShadowCommandAngle enum. Properties 4
		/// to 13 follow these in reverse, so TileHeight (10) and TileWidth (11) sit in the
		/// positions of the parameters height and width.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int opacity,
			int penWidth,
			RalteRex.Point origin,
			int width,
			int height,
			ShadowCommandAngle shadowAngle,
			int shadowThreshold,
			RalteRex.RasterColor borderColor,
			RalteRex.RasterColor tilesColor,
			MosaicTilesCommandFlags flags
			);
		#endregion

		#region DispId(2) ========================================
		/// <summary>
		/// Same list as DispId 1 without origin. A client choosing by number picks 1 or 2 according
		/// to whether it supplies an origin; properties then start at 4.
		/// </summary>
		[DispId(2)]
		void Ctor(
			int opacity,
			int penWidth,
			int width,
			int height,
			ShadowCommandAngle shadowAngle,
			int shadowThreshold,
			RalteRex.RasterColor borderColor,
			RalteRex.RasterColor tilesColor,
			MosaicTilesCommandFlags flags
			);
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		MosaicTilesCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		RalteRex.RasterColor TilesColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		RalteRex.RasterColor BorderColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int ShadowThreshold
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		ShadowCommandAngle ShadowAngle
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		RalteRex.Point Origin
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) =======================================
		[DispId(10)]
		int TileHeight
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		[DispId(11)]
		int TileWidth
		{
			get;
			set;
		}
		#endregion

		#region DispId(12) =======================================
		[DispId(12)]
		int PenWidth
		{
			get;
			set;
		}
		#endregion

		#region DispId(13) =======================================
		[DispId(13)]
		int Opacity
		{
			get;
			set;
		}
		#endregion

		#region DispId(14) ========================================
		[DispId(14)] 
		string ToString();
		#endregion

		#region DispId(15) =======================================
		[DispId(15)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IOceanCommand ==========================================
	/// <summary>
	/// The one bool in the file. Through IDispatch it is marshalled by default as a VARIANT_BOOL,
	/// where true travels as -1 and false as 0.
	/// </summary>
	[ComVisible(true)]
	[Guid("016501eb-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOceanCommand
	{
		#region DispId(1) ========================================
		[DispId(1)]
		void Ctor(
			int amplitude,
			int frequency,
			bool lowerTransparency
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		bool LowerTransparency
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int Frequency
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Amplitude
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)] 
		string ToString();
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPerlinCommand ==========================================
	[ComVisible(true)]
	[Guid("016501ec-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPerlinCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Eleven parameters ending in the NoiseLayoutType value perlinFlags. Properties 3 to 13
		/// reverse the order, so seed, the first parameter, maps to Seed at DispId 13 and
		/// perlinFlags to PerlinFlags at 3.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int seed,
			int frequency,
			int iteration,
			int opacity,
			RalteRex.RasterColor backColor,
			RalteRex.RasterColor perlinColor,
			int xCircle,
			int yCircle,
			int freqLayout,
			int denLayout,
			NoiseLayoutType perlinFlags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		NoiseLayoutType PerlinFlags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int DenLayout
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int FreqLayout
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int YCircle
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int XCircle
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		RalteRex.RasterColor PerlinColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		/// <summary>
		/// The property is spelled Backcolor, and .NET code and early-bound callers must use
		/// exactly that spelling.
		/// </summary>
		[DispId(9)]
		RalteRex.RasterColor Backcolor
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) =======================================
		[DispId(10)]
		int Opacity
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		[DispId(11)]
		int Iteration
		{
			get;
			set;
		}
		#endregion

		#region DispId(12) =======================================
		[DispId(12)]
		int Frequency
		{
			get;
			set;
		}
		#endregion

		#region DispId(13) =======================================
		[DispId(13)]
		int Seed
		{
			get;
			set;
		}
		#endregion

		#region DispId(14) ========================================
		[DispId(14)] 
		string ToString();
		#endregion

		#region DispId(15) =======================================
		[DispId(15)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPerspectiveCommand ==========================================
	[ComVisible(true)]
	[Guid("016501ed-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPerspectiveCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Ctor sets only the fill colour and the PerspectiveCommandType. Corner points have no
		/// Ctor parameter and are reached through the CornerPoints property below.
		/// </summary>
		[DispId(1)]
		void Ctor(
			RalteRex.RasterColor fillColor,
			PerspectiveCommandType type
			);
		#endregion

		#region DispId(3) ========================================
		/// <summary>
		/// Get-only RalteRex.IPointsIndexProperty. CornerPointsCount is DispId 7 although it is
		/// declared before ToString's 6, and nothing here links the count to the collection.
		/// </summary>
		[DispId(3)]
		RalteRex.IPointsIndexProperty CornerPoints
		{
			get;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		PerspectiveCommandType Type
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int CornerPointsCount
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)] 
		string ToString();
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPixelateCommand ==========================================
	[ComVisible(true)]
	[Guid("016501ee-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPixelateCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Ctor takes cellWidth before cellHeight, yet CellHeight has DispId 6 and CellWidth 7,
		/// matching the reverse-of-parameters numbering of properties 3 to 7.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int cellWidth,
			int cellHeight,
			int opacity,
			RalteRex.Point centerPoint,
			PixelateCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PixelateCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Opacity
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int CellHeight
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int CellWidth
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)] 
		string ToString();
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPlaneBendCommand ==========================================
	[ComVisible(true)]
	[Guid("016501ef-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPlaneBendCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Same parameters as IPlaneCommand plus bendFactor after stretch; both interfaces use
		/// PlaneCommandFlags. Because BendFactor takes DispId 9 here, every later member shifts up
		/// by one against IPlaneCommand: Stretch is 10 versus 9, ZValue 15 versus 14, CenterPoint
		/// 16 versus 15, RasterCommand 18 versus 17. Code switching between the two must re-resolve
		/// every number.
		/// </summary>
		[DispId(1)]
		void Ctor(
			RalteRex.Point centerPoint,
			int zValue,
			int distance,
			int planeOffset,
			int repeat,
			int pyramidAngle,
			int stretch,
			int bendFactor,
			int startBright,
			int endBright,
			int brightLength,
			RalteRex.RasterColor brightColor,
			RalteRex.RasterColor fillColor,
			PlaneCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PlaneCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		RalteRex.RasterColor BrightColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int BrightLength
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int EndBright
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		int StartBright
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		int BendFactor
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) =======================================
		[DispId(10)]
		int Stretch
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		[DispId(11)]
		int PyramidAngle
		{
			get;
			set;
		}
		#endregion

		#region DispId(12) =======================================
		[DispId(12)]
		int Repeat
		{
			get;
			set;
		}
		#endregion

		#region DispId(13) =======================================
		[DispId(13)]
		int PlaneOffset
		{
			get;
			set;
		}
		#endregion

		#region DispId(14) =======================================
		[DispId(14)]
		int Distance
		{
			get;
			set;
		}
		#endregion

		#region DispId(15) =======================================
		[DispId(15)]
		int ZValue
		{
			get;
			set;
		}
		#endregion

		#region DispId(16) =======================================
		[DispId(16)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(17) ========================================
		[DispId(17)] 
		string ToString();
		#endregion

		#region DispId(18) =======================================
		[DispId(18)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPlaneCommand ==========================================
	[ComVisible(true)]
	[Guid("016501f0-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPlaneCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Thirteen parameters, the IPlaneBendCommand list without bendFactor. Properties reverse
		/// them from Flags at 3 to CenterPoint at 15, leaving ToString at 16 and RasterCommand at
		/// 17.
		/// </summary>
		[DispId(1)]
		void Ctor(
			RalteRex.Point centerPoint,
			int zValue,
			int distance,
			int planeOffset,
			int repeat,
			int pyramidAngle,
			int stretch,
			int startBright,
			int endBright,
			int brightLength,
			RalteRex.RasterColor brightColor,
			RalteRex.RasterColor fillColor,
			PlaneCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PlaneCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		RalteRex.RasterColor BrightColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int BrightLength
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int EndBright
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		int StartBright
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		int Stretch
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) =======================================
		[DispId(10)]
		int PyramidAngle
		{
			get;
			set;
		}
		#endregion

		#region DispId(11) =======================================
		[DispId(11)]
		int Repeat
		{
			get;
			set;
		}
		#endregion

		#region DispId(12) =======================================
		[DispId(12)]
		int PlaneOffset
		{
			get;
			set;
		}
		#endregion

		#region DispId(13) =======================================
		[DispId(13)]
		int Distance
		{
			get;
			set;
		}
		#endregion

		#region DispId(14) =======================================
		[DispId(14)]
		int ZValue
		{
			get;
			set;
		}
		#endregion

		#region DispId(15) =======================================
		[DispId(15)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(16) ========================================
		[DispId(16)] 
		string ToString();
		#endregion

		#region DispId(17) =======================================
		[DispId(17)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPlasmaCommand ==========================================
	[ComVisible(true)]
	[Guid("016501f1-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPlasmaCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Unlike most interfaces here, the property numbers do not reverse the Ctor order. Flags,
		/// the last parameter, takes DispId 9, after Shift 3, Size 4, Opacity 5 and the frequencies
		/// from blue at 6 to red at 8.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int opacity,
			int size,
			int shift,
			int redFrequency,
			int greenFrequency,
			int blueFrequency,
			PlasmaCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		int Shift
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		int Size
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Opacity
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int BlueFrequency
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int GreenFrequency
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)]
		int RedFrequency
		{
			get;
			set;
		}
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		PlasmaCommandFlags	Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(10) ========================================
		[DispId(10)] 
		string ToString();
		#endregion

		#region DispId(11) =======================================
		[DispId(11)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPointillistCommand ==========================================
	[ComVisible(true)]
	[Guid("016501f2-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPointillistCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Three settings, size, fill colour and PointillistCommandFlags, numbered in reverse as
		/// properties 5, 4 and 3.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int size,
			RalteRex.RasterColor fillColor,
			PointillistCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PointillistCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Size
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)] 
		string ToString();
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPolarCommand ==========================================
	[ComVisible(true)]
	[Guid("016501f3-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPolarCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Only a fill colour and PolarCommandFlags. Beyond those two properties it has just
		/// ToString and RasterCommand.
		/// </summary>
		[DispId(1)]
		void Ctor(
			RalteRex.RasterColor fillColor,
			PolarCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PolarCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)] 
		string ToString();
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPunchCommand ==========================================
	[ComVisible(true)]
	[Guid("016501f4-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPunchCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// The five parameters value, stress, centerPoint, fillColor and flags map in reverse onto
		/// property DispIds 7 down to 3.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int value,
			int stress,
			RalteRex.Point centerPoint,
			RalteRex.RasterColor fillColor,
			PunchCommandFlags flags
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PunchCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor FillColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		RalteRex.Point CenterPoint
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int Stress
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int Value
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)] 
		string ToString();
		#endregion

		#region DispId(9) ========================================
		[DispId(9)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion

	#region Interface IPuzzleEffectCommand ==========================================
	[ComVisible(true)]
	[Guid("016501f5-b1ba-11ce-abc6-f5b2e79d9e3f")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPuzzleEffectCommand
	{
		#region DispId(1) ========================================
		/// <summary>
		/// Ctor takes xblock, yblock, randomize, flags and then borderColor. The properties number
		/// Flags 3 and BorderColor 4 before Randomize 5, YBlock 6 and XBlock 7, so neither order
		/// can be derived from the other.
		/// </summary>
		[DispId(1)]
		void Ctor(
			int xblock,
			int yblock,
			int randomize,
			PuzzleEffectCommandFlags flags,
			RalteRex.RasterColor borderColor
			);
		#endregion

		#region DispId(3) ========================================
		[DispId(3)]
		PuzzleEffectCommandFlags Flags
		{
			get;
			set;
		}
		#endregion

		#region DispId(4) ========================================
		[DispId(4)]
		RalteRex.RasterColor BorderColor
		{
			get;
			set;
		}
		#endregion

		#region DispId(5) ========================================
		[DispId(5)]
		int Randomize
		{
			get;
			set;
		}
		#endregion

		#region DispId(6) ========================================
		[DispId(6)]
		int YBlock
		{
			get;
			set;
		}
		#endregion

		#region DispId(7) ========================================
		[DispId(7)]
		int XBlock
		{
			get;
			set;
		}
		#endregion

		#region DispId(8) ========================================
		[DispId(8)] 
		string ToString();
		#endregion

		#region DispId(9) ========================================
		/// <summary>
		/// DispId 9 here. As in the other effect interfaces it is get-only and returns a
		/// FendeNo.IRasterCommand.
		/// </summary>
		[DispId(9)]
		FendeNo.IRasterCommand RasterCommand
		{
			get;
		}
		#endregion
	}
	#endregion
}
