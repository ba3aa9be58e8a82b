/*
 * Exposes Leadtools special-effect commands to COM clients. Each class owns one Leadtools command
 * instance and forwards every property read and write to it. Values are converted at the boundary:
 * points go through RalteRex.Point.ToPoint and FromPoint, colors are unwrapped from or rewrapped
 * in RalteRex.RasterColor, and enums are cast by numeric value between this namespace and the
 * Leadtools one. A client creates a wrapper with its parameterless constructor, may rebuild the
 * inner command through Ctor with a full argument set, adjusts properties, and then reads
 * RasterCommand to get the configured command as a FendeNo.IRasterCommand. All state of a wrapper
 * lives in its single _theObject field, which Ctor and the internal TheObject setter replace
 * outright.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
namespace VALNODEXImageProcessingSpecialEffectsInterop
{
	/// <summary>
	/// The fixed Guid is the COM class ID and ProgId is the registered name clients create the
	/// object by. ClassInterfaceType.None means COM sees only the implemented IRingEffectCommand
	/// interface and no automatic class interface, so any member a COM caller needs must be
	/// declared on that interface.
	/// </summary>
	[Guid("016511EB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.RingEffectCmd")]
	[ComVisible(true)]
	public class RingEffectCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand
	{
		/// <summary>
		/// The one Leadtools command this wrapper configures. Every interface property reads and
		/// writes it directly, so the wrapper keeps no separate copy of any setting.
		/// </summary>
		private Leadtools.ImageProcessing.SpecialEffects.RingEffectCommand _theObject;
		/// <summary>
		/// COM activation calls this parameterless constructor, so a newly created object starts
		/// from the Leadtools default settings until Ctor or the property setters change them.
		/// </summary>
		public RingEffectCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RingEffectCommand();
		}
		
		/// <summary>
		/// Lets other .NET code in this assembly wrap an existing Leadtools command. The cast
		/// throws InvalidCastException when theObject is any other type. A null argument passes the
		/// cast and leaves every later member call to fail with NullReferenceException.
		/// </summary>
		internal RingEffectCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.RingEffectCommand)theObject;
		}
		
		/// <summary>
		/// Returns the inner Leadtools command as a plain Object, so COM callers never need the
		/// Leadtools type. The setter is internal, so only this assembly can swap the instance, and
		/// it applies the same cast as the internal constructor.
		/// </summary>
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.RingEffectCommand)value;
			}
			
		}
		/// <summary>
		/// COM activation cannot pass constructor arguments, so this method takes their place. It
		/// builds a new Leadtools command from the arguments and replaces _theObject, which
		/// discards any values set through properties before the call. The origin is converted with
		/// ToPoint, the color is unwrapped from its TheObject, and flags are cast by number.
		/// </summary>
		void VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Ctor(RalteRex.Point origin, Int32 radius, Int32 ringCount, Int32 randomize, RalteRex.RasterColor color, Int32 angle, VALNODEXImageProcessingSpecialEffectsInterop.RingEffectCommandFlags flags)
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RingEffectCommand(origin.ToPoint(), radius, ringCount, randomize, (Leadtools.RasterColor)color.TheObject, angle, (Leadtools.ImageProcessing.SpecialEffects.RingEffectCommandFlags)flags);
		}
		
		/// <summary>
		/// Flag enums are cast by underlying number, not by name, so this enum and the Leadtools
		/// one must keep identical values. A combination of bits passes through unchanged in either
		/// direction.
		/// </summary>
		VALNODEXImageProcessingSpecialEffectsInterop.RingEffectCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.RingEffectCommandFlags)_theObject.Flags;
			}
			
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.RingEffectCommandFlags)value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
			
			set
			{
				_theObject.Angle = value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Color
		{
			get
			{
				// Each read builds a new RalteRex.RasterColor around the current Leadtools value,
				// so two reads return two different wrapper objects.
				return new RalteRex.RasterColor(_theObject.Color);
			}
			
			set
			{
				// Unwraps value.TheObject. This throws InvalidCastException if it holds anything
				// other than a Leadtools.RasterColor, and it throws NullReferenceException if
				// value itself is null.
				_theObject.Color = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		/// <summary>
		/// Integer properties such as this one pass straight through. No range check happens here,
		/// so an out-of-range number reaches the Leadtools command exactly as given.
		/// </summary>
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Randomize
		{
			get
			{
				return _theObject.Randomize;
			}
			
			set
			{
				_theObject.Randomize = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.RingCount
		{
			get
			{
				return _theObject.RingCount;
			}
			
			set
			{
				_theObject.RingCount = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Radius
		{
			get
			{
				return _theObject.Radius;
			}
			
			set
			{
				_theObject.Radius = value;
			}
			
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.Origin
		{
			get
			{
				// The getter converts with FromPoint and the setter with ToPoint, so the inner
				// command only ever stores its own point type.
				return RalteRex.Point.FromPoint(_theObject.Origin);
			}
			
			set
			{
				_theObject.Origin = value.ToPoint();
			}
			
		}
		/// <summary>
		/// Because this is implemented explicitly, it is reachable only through the
		/// IRingEffectCommand interface, which is how COM sees it. Calling ToString on a
		/// RingEffectCommand class reference in .NET runs the inherited version instead.
		/// </summary>
		String VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		/// <summary>
		/// Wraps the current TheObject in a new FendeNo.RasterCommand on each read. Ctor replaces
		/// the inner instance, so read this after the last Ctor call; the wrapper then receives the
		/// instance that holds the intended settings.
		/// </summary>
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IRingEffectCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Follows the same COM pattern as the ring wrapper, with its own class ID and ProgId, around a
	/// Leadtools ripple command.
	/// </summary>
	[Guid("016511EC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.RippleCmd")]
	[ComVisible(true)]
	public class RippleCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.RippleCommand _theObject;
		public RippleCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RippleCommand();
		}
		
		internal RippleCommand(Object theObject)
		{
			// Throws InvalidCastException for any object that is not a Leadtools ripple command,
			// so callers must pass the matching type.
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.RippleCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.RippleCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.Ctor(Int32 amplitude, Int32 frequency, Int32 phase, Int32 attenuation, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.RippleCommandType type)
		{
			// Arguments are forwarded by position in the order amplitude, frequency, phase,
			// attenuation. The zigzag Ctor further down takes the same four integers in a
			// different order. All four are Int32, so the compiler will not catch two swapped
			// positions when this call is edited.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RippleCommand(amplitude, frequency, phase, attenuation, centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.RippleCommandType)type);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.RippleCommandType VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.Type
		{
			get
			{
				// Type holds a single enum value, not a flag set. The cast maps it by number, so a
				// value with no counterpart in the Leadtools enum still passes through as that
				// number.
				return (VALNODEXImageProcessingSpecialEffectsInterop.RippleCommandType)_theObject.Type;
			}
			
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.RippleCommandType)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.FillColor
		{
			get
			{
				// Like the other color getters, this creates a fresh RalteRex.RasterColor wrapper
				// on each read.
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			
			set
			{
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.CenterPoint
		{
			get
			{
				// Point conversion runs on every access, in both directions, so the stored center
				// is always a Leadtools point.
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			
			set
			{
				_theObject.CenterPoint = value.ToPoint();
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.Attenuation
		{
			get
			{
				// Attenuation, phase, frequency and amplitude are forwarded without validation, so
				// zero or negative numbers reach the Leadtools command unchanged.
				return _theObject.Attenuation;
			}
			
			set
			{
				_theObject.Attenuation = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.Phase
		{
			get
			{
				return _theObject.Phase;
			}
			
			set
			{
				_theObject.Phase = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.Frequency
		{
			get
			{
				return _theObject.Frequency;
			}
			
			set
			{
				_theObject.Frequency = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.Amplitude
		{
			get
			{
				return _theObject.Amplitude;
			}
			
			set
			{
				_theObject.Amplitude = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IRippleCommand.RasterCommand
		{
			get
			{
				// Builds a FendeNo.RasterCommand around whichever ripple instance _theObject holds
				// at the moment of the read.
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools Roman mosaic command. It is the only class here besides the shadow wrapper
	/// that uses the ShadowCommandAngle enum, which both of them cast to the same Leadtools type.
	/// </summary>
	[Guid("016511ED-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.RomanMosaommand")]
	[ComVisible(true)]
	public class RomanMosaicCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommand _theObject;
		public RomanMosaicCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommand();
		}
		
		internal RomanMosaicCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.Ctor(Int32 tileWidth, Int32 tileHeight, Int32 border, VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle shadowAngle, Int32 shadowThresh, RalteRex.RasterColor color, VALNODEXImageProcessingSpecialEffectsInterop.RomanMosaicCommandFlags flags)
		{
			// Forwards seven arguments by position. The shadow angle and the flags are both cast
			// by number, and the color is unwrapped through TheObject, which throws if that color
			// wrapper is null.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommand(tileWidth, tileHeight, border, (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)shadowAngle, shadowThresh, (Leadtools.RasterColor)color.TheObject, (Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommandFlags)flags);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.RomanMosaicCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.RomanMosaicCommandFlags)_theObject.Flags;
			}
			
			set
			{
				// Mosaic flags cross as raw numbers, so a bit defined only on one side still
				// passes through unchanged.
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.RomanMosaicCommandFlags)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.Color
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.Color);
			}
			
			set
			{
				_theObject.Color = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.ShadowThresh
		{
			get
			{
				return _theObject.ShadowThresh;
			}
			
			set
			{
				// The threshold is passed on without a range check. Any limit on it is left to the
				// Leadtools command.
				_theObject.ShadowThresh = value;
			}
			
		}
		VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.ShadowAngle
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle)_theObject.ShadowAngle;
			}
			
			set
			{
				// Shares its enum with the shadow wrapper's Angle property, so a change to the
				// numbering of ShadowCommandAngle affects both classes.
				_theObject.ShadowAngle = (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.Border
		{
			get
			{
				return _theObject.Border;
			}
			
			set
			{
				_theObject.Border = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.TileHeight
		{
			get
			{
				return _theObject.TileHeight;
			}
			
			set
			{
				// Tile height and width are independent integers with no check here that they are
				// positive.
				_theObject.TileHeight = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.TileWidth
		{
			get
			{
				return _theObject.TileWidth;
			}
			
			set
			{
				_theObject.TileWidth = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IRomanMosaicCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools shadow command. It has no point or color members, so no value needs
	/// unwrapping; only enum casts and one integer pass through it.
	/// </summary>
	[Guid("016511EE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.ShadowCmd")]
	[ComVisible(true)]
	public class ShadowCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.ShadowCommand _theObject;
		public ShadowCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ShadowCommand();
		}
		
		internal ShadowCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.ShadowCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.ShadowCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand.Ctor(VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle angle, Int32 threshold, VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandType type)
		{
			// Builds the command from two enum values cast by number and one integer threshold.
			// The previous instance is dropped.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ShadowCommand((Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)angle, threshold, (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandType)type);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandType VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand.Type
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandType)_theObject.Type;
			}
			
			set
			{
				// The shadow type is cast by number in both directions, the same way as Angle
				// below.
				_theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandType)value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand.Threshold
		{
			get
			{
				return _theObject.Threshold;
			}
			
			set
			{
				// The threshold is forwarded unchanged with no range check.
				_theObject.Threshold = value;
			}
			
		}
		VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand.Angle
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle)_theObject.Angle;
			}
			
			set
			{
				_theObject.Angle = (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IShadowCommand.RasterCommand
		{
			get
			{
				// Read this after Ctor so the command it wraps is the one holding the chosen
				// angle, threshold and type.
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools sphere command, combining one integer strength value with a center point,
	/// a fill color and flags.
	/// </summary>
	[Guid("016511EF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.SphereCmd")]
	[ComVisible(true)]
	public class SphereCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.SphereCommand _theObject;
		public SphereCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.SphereCommand();
		}
		
		internal SphereCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.SphereCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.SphereCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.Ctor(Int32 value, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.SphereCommandFlags flags)
		{
			// Here value is an ordinary Ctor parameter passed first to the Leadtools constructor.
			// It is not the implicit value keyword of a property setter.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.SphereCommand(value, centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.SphereCommandFlags)flags);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.SphereCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.SphereCommandFlags)_theObject.Flags;
			}
			
			set
			{
				// Sphere flags are cast by underlying number, so this enum and the Leadtools one
				// must keep matching values.
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.SphereCommandFlags)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			
			set
			{
				// Throws if value is null or if its TheObject is not a Leadtools.RasterColor. The
				// previous fill color stays in place in that case.
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			
			set
			{
				_theObject.CenterPoint = value.ToPoint();
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.Value
		{
			get
			{
				return _theObject.Value;
			}
			
			set
			{
				// Inside this setter, value is the implicit setter argument, stored directly into
				// the inner command's Value.
				_theObject.Value = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.ISphereCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools swirl command, the simplest wrapper here that still takes a point: just an
	/// angle and a center, with no color or flags.
	/// </summary>
	[Guid("016511F0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.SwirlCmd")]
	[ComVisible(true)]
	public class SwirlCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.SwirlCommand _theObject;
		public SwirlCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.SwirlCommand();
		}
		
		internal SwirlCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.SwirlCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.SwirlCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand.Ctor(Int32 angle, RalteRex.Point centerPoint)
		{
			// Builds a new swirl command from the angle and the converted center. Any earlier
			// property changes are discarded.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.SwirlCommand(angle, centerPoint.ToPoint());
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			
			set
			{
				_theObject.CenterPoint = value.ToPoint();
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
			
			set
			{
				// The angle is stored as given, with no normalisation into a range.
				_theObject.Angle = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.ISwirlCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools tunnel command. It has the largest parameter set in this file: a center,
	/// ten integers, two colors and flags.
	/// </summary>
	[Guid("016511F1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.TunnelCmd")]
	[ComVisible(true)]
	public class TunnelCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.TunnelCommand _theObject;
		public TunnelCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.TunnelCommand();
		}
		
		internal TunnelCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.TunnelCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.TunnelCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.Ctor(RalteRex.Point centerPoint, Int32 zValue, Int32 distance, Int32 radius, Int32 repeat, Int32 rotationOffset, Int32 stretch, Int32 startBright, Int32 endBright, Int32 brightLength, RalteRex.RasterColor brightColor, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.TunnelCommandFlags flags)
		{
			// Passes thirteen arguments by position. Ten of them are Int32 in a fixed order, from
			// zValue through brightLength, so a reordering slip still compiles. Both colors are
			// unwrapped separately, and either one being null makes the call throw before any
			// replacement happens.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.TunnelCommand(centerPoint.ToPoint(), zValue, distance, radius, repeat, rotationOffset, stretch, startBright, endBright, brightLength, (Leadtools.RasterColor)brightColor.TheObject, (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.TunnelCommandFlags)flags);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.TunnelCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.TunnelCommandFlags)_theObject.Flags;
			}
			
			set
			{
				// Tunnel flags are cast by number between the two enum definitions.
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.TunnelCommandFlags)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			
			set
			{
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.BrightColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.BrightColor);
			}
			
			set
			{
				// BrightColor and FillColor are unwrapped and stored independently. Setting one
				// leaves the other untouched.
				_theObject.BrightColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.BrightLength
		{
			get
			{
				return _theObject.BrightLength;
			}
			
			set
			{
				_theObject.BrightLength = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.EndBright
		{
			get
			{
				return _theObject.EndBright;
			}
			
			set
			{
				// StartBright and EndBright are forwarded separately, with no check of how they
				// relate to each other or to BrightLength.
				_theObject.EndBright = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.StartBright
		{
			get
			{
				return _theObject.StartBright;
			}
			
			set
			{
				_theObject.StartBright = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.Stretch
		{
			get
			{
				return _theObject.Stretch;
			}
			
			set
			{
				_theObject.Stretch = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.RotationOffset
		{
			get
			{
				return _theObject.RotationOffset;
			}
			
			set
			{
				_theObject.RotationOffset = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.Repeat
		{
			get
			{
				return _theObject.Repeat;
			}
			
			set
			{
				// Repeat, radius, distance and ZValue are plain pass-throughs. Zero or negative
				// values are not rejected here.
				_theObject.Repeat = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.Radius
		{
			get
			{
				return _theObject.Radius;
			}
			
			set
			{
				_theObject.Radius = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.Distance
		{
			get
			{
				return _theObject.Distance;
			}
			
			set
			{
				_theObject.Distance = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.ZValue
		{
			get
			{
				return _theObject.ZValue;
			}
			
			set
			{
				_theObject.ZValue = value;
			}
			
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			
			set
			{
				_theObject.CenterPoint = value.ToPoint();
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.ITunnelCommand.RasterCommand
		{
			get
			{
				// Wraps whatever tunnel instance _theObject currently holds, so call it only once
				// configuration is finished.
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools command whose type name is VignnetCommand. Its two Ctor overloads differ
	/// only in whether a height is supplied.
	/// </summary>
	[Guid("016511F2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.VignnetCmd")]
	[ComVisible(true)]
	public class VignnetCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.VignnetCommand _theObject;
		public VignnetCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.VignnetCommand();
		}
		
		internal VignnetCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.VignnetCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.VignnetCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Ctor(RalteRex.Point origin, Int32 fading, Int32 fadingRate, Int32 width, RalteRex.RasterColor vignetteColor, VALNODEXImageProcessingSpecialEffectsInterop.VignnetCommandFlags flags)
		{
			// The overload without a height leaves the Leadtools constructor to decide the Height
			// value. Read Height afterwards if the exact value matters.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.VignnetCommand(origin.ToPoint(), fading, fadingRate, width, (Leadtools.RasterColor)vignetteColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.VignnetCommandFlags)flags);
		}
		
		void VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Ctor(RalteRex.Point origin, Int32 fading, Int32 fadingRate, Int32 width, Int32 height, RalteRex.RasterColor vignetteColor, VALNODEXImageProcessingSpecialEffectsInterop.VignnetCommandFlags flags)
		{
			// Same as the overload above, but the extra height argument is passed right after
			// width, so both sizes are set explicitly.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.VignnetCommand(origin.ToPoint(), fading, fadingRate, width, height, (Leadtools.RasterColor)vignetteColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.VignnetCommandFlags)flags);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.VignnetCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.VignnetCommandFlags)_theObject.Flags;
			}
			
			set
			{
				// Vignette flags are cast by underlying number in both directions.
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.VignnetCommandFlags)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.VignetteColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.VignetteColor);
			}
			
			set
			{
				// Unwraps the incoming color wrapper. A null value throws before anything is
				// stored.
				_theObject.VignetteColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Height
		{
			get
			{
				return _theObject.Height;
			}
			
			set
			{
				// Width and height are stored independently, with no check that they are positive.
				_theObject.Height = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Width
		{
			get
			{
				return _theObject.Width;
			}
			
			set
			{
				_theObject.Width = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.FadingRate
		{
			get
			{
				return _theObject.FadingRate;
			}
			
			set
			{
				_theObject.FadingRate = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Fading
		{
			get
			{
				return _theObject.Fading;
			}
			
			set
			{
				// Fading and FadingRate are forwarded unchanged. Any range rules apply only inside
				// the Leadtools command.
				_theObject.Fading = value;
			}
			
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.Origin
		{
			get
			{
				// Converts the stored origin to a RalteRex.Point on each read. The setter converts
				// back with ToPoint.
				return RalteRex.Point.FromPoint(_theObject.Origin);
			}
			
			set
			{
				_theObject.Origin = value.ToPoint();
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IVignnetCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools wave command: five integers, a fill color and flags.
	/// </summary>
	[Guid("016511F3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.WaveCmd")]
	[ComVisible(true)]
	public class WaveCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.WaveCommand _theObject;
		public WaveCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.WaveCommand();
		}
		
		internal WaveCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.WaveCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.WaveCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.Ctor(Int32 amplitude, Int32 waveLength, Int32 angle, Int32 horizontalFactor, Int32 verticalFactor, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.WaveCommandFlags flags)
		{
			// The five integers are forwarded in the order amplitude, waveLength, angle,
			// horizontalFactor, verticalFactor. Since they share one type, keep that positional
			// order when editing this call.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.WaveCommand(amplitude, waveLength, angle, horizontalFactor, verticalFactor, (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.WaveCommandFlags)flags);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.WaveCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.WaveCommandFlags)_theObject.Flags;
			}
			
			set
			{
				// Wave flags are cast by number, so the two enum definitions must stay aligned.
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.WaveCommandFlags)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			
			set
			{
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.VerticalFactor
		{
			get
			{
				return _theObject.VerticalFactor;
			}
			
			set
			{
				// The vertical and horizontal factors are separate integers with no combined
				// check.
				_theObject.VerticalFactor = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.HorizontalFactor
		{
			get
			{
				return _theObject.HorizontalFactor;
			}
			
			set
			{
				_theObject.HorizontalFactor = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
			
			set
			{
				_theObject.Angle = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.WaveLength
		{
			get
			{
				return _theObject.WaveLength;
			}
			
			set
			{
				_theObject.WaveLength = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.Amplitude
		{
			get
			{
				return _theObject.Amplitude;
			}
			
			set
			{
				// Amplitude is forwarded as given. Zero is passed through like any other value.
				_theObject.Amplitude = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IWaveCommand.RasterCommand
		{
			get
			{
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools wind command. It has only three integer settings and no point, color or
	/// enum conversion.
	/// </summary>
	[Guid("016511F4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.WindCmd")]
	[ComVisible(true)]
	public class WindCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.WindCommand _theObject;
		public WindCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.WindCommand();
		}
		
		internal WindCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.WindCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.WindCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand.Ctor(Int32 dimension, Int32 angle, Int32 opacity)
		{
			// Rebuilds the command from dimension, angle and opacity in that order, replacing the
			// previous instance and any property changes made to it.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.WindCommand(dimension, angle, opacity);
		}
		
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand.Opacity
		{
			get
			{
				return _theObject.Opacity;
			}
			
			set
			{
				// Opacity is stored without a range check.
				_theObject.Opacity = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand.Angle
		{
			get
			{
				return _theObject.Angle;
			}
			
			set
			{
				_theObject.Angle = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand.Dimension
		{
			get
			{
				return _theObject.Dimension;
			}
			
			set
			{
				_theObject.Dimension = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IWindCommand.RasterCommand
		{
			get
			{
				// Returns a new FendeNo.RasterCommand around the current wind instance on every
				// read.
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
	/// <summary>
	/// Wraps a Leadtools zigzag command. Its members mirror the ripple wrapper's, but its mode is a
	/// flags enum instead of a type enum.
	/// </summary>
	[Guid("016511F5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("VALNODEXImgProcSpecEffcts.ZigZagCmd")]
	[ComVisible(true)]
	public class ZigZagCommand : RalteRex.ObjectSafety, VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand
	{
		private Leadtools.ImageProcessing.SpecialEffects.ZigZagCommand _theObject;
		public ZigZagCommand()
		{
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ZigZagCommand();
		}
		
		internal ZigZagCommand(Object theObject)
		{
			this._theObject = (Leadtools.ImageProcessing.SpecialEffects.ZigZagCommand)theObject;
		}
		
		public virtual Object TheObject
		{
			get
			{
				return _theObject;
			}
			
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.SpecialEffects.ZigZagCommand)value;
			}
			
		}
		void VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.Ctor(Int32 amplitude, Int32 attenuation, Int32 frequency, Int32 phase, RalteRex.Point centerPoint, RalteRex.RasterColor fillColor, VALNODEXImageProcessingSpecialEffectsInterop.ZigZagCommandFlags type)
		{
			// The parameter is named type, but it carries ZigZagCommandFlags and is cast to the
			// Leadtools flags enum. The four integers go in the order amplitude, attenuation,
			// frequency, phase, which differs from the ripple Ctor, so copying arguments between
			// the two needs care.
			_theObject = new Leadtools.ImageProcessing.SpecialEffects.ZigZagCommand(amplitude, attenuation, frequency, phase, centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.ZigZagCommandFlags)type);
		}
		
		VALNODEXImageProcessingSpecialEffectsInterop.ZigZagCommandFlags VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingSpecialEffectsInterop.ZigZagCommandFlags)_theObject.Flags;
			}
			
			set
			{
				// The flags are cast by number, so a combination of bits passes through unchanged.
				_theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.ZigZagCommandFlags)value;
			}
			
		}
		RalteRex.RasterColor VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.FillColor
		{
			get
			{
				return new RalteRex.RasterColor(_theObject.FillColor);
			}
			
			set
			{
				// Throws if value is null or holds the wrong inner type. The previous fill color
				// stays in place in that case.
				_theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
			}
			
		}
		
		/// <summary>
		/// Returns an object of type : <see href="RalteRex.Point"/>
		/// </summary>
		RalteRex.Point VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.CenterPoint
		{
			get
			{
				return RalteRex.Point.FromPoint(_theObject.CenterPoint);
			}
			
			set
			{
				// Converts the incoming point with ToPoint before storing it in the inner command.
				_theObject.CenterPoint = value.ToPoint();
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.Phase
		{
			get
			{
				return _theObject.Phase;
			}
			
			set
			{
				_theObject.Phase = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.Frequency
		{
			get
			{
				return _theObject.Frequency;
			}
			
			set
			{
				_theObject.Frequency = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.Attenuation
		{
			get
			{
				return _theObject.Attenuation;
			}
			
			set
			{
				// Attenuation, frequency, phase and amplitude are pass-throughs with no
				// validation.
				_theObject.Attenuation = value;
			}
			
		}
		Int32 VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.Amplitude
		{
			get
			{
				return _theObject.Amplitude;
			}
			
			set
			{
				_theObject.Amplitude = value;
			}
			
		}
		String VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.ToString()
		{
			return _theObject.ToString();
		}
		
		FendeNo.IRasterCommand VALNODEXImageProcessingSpecialEffectsInterop.IZigZagCommand.RasterCommand
		{
			get
			{
				// Read this last, after Ctor and the setters, so the wrapper is built around the
				// fully configured zigzag instance.
				return new FendeNo.RasterCommand(this.TheObject);
			}
		}
		
	}
}
