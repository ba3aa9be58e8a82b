/*
 * Wraps ten special-effect command classes from the Leadtools imaging library as COM-visible
 * classes, one per effect from dice through functional light. Each wrapper holds one library
 * command in _theObject. That object is created with library defaults by the public constructor,
 * taken over from an existing object by the internal constructor, or swapped out by an interface
 * Ctor call. Interface properties forward reads and writes to it, converting enums by numeric cast
 * and colors and points through the RalteRex wrapper types. RasterCommand passes the current
 * object to FendeNo.RasterCommand so it can be used where a raster command is expected. The shear,
 * wave, bend and light commands also expose int arrays through a count property and an
 * index-property wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    /// <summary>
    /// ProgId and Guid identify the class to COM clients. ClassInterfaceType.None means no class
    /// interface is generated, so clients reach members only through IDiceEffectCommand. Those
    /// members are implemented explicitly, so .NET code must also cast to the interface to use
    /// them.
    /// </summary>
    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.DiceEffectCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511CC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class DiceEffectCommand : RalteRex.ObjectSafety, IDiceEffectCommand
    {
        /// <summary>
        /// This is the wrapped library command, and every interface member reads or writes it. Ctor
        /// replaces it with a fresh instance, which discards any property values set before that
        /// call.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommand _theObject;
        /// <summary>
        /// This is the parameterless path that COM activation uses; the command starts with the
        /// library's default settings.
        /// </summary>
        public DiceEffectCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommand();
        }

        /// <summary>
        /// Takes over an object already held by code in this assembly. Anything that is not this
        /// library command type fails the cast with InvalidCastException.
        /// </summary>
        internal DiceEffectCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommand)theObject;
        }

        /// <summary>
        /// Returns the raw library object typed as object so it can cross the COM boundary.
        /// RasterCommand reads it through this virtual getter, so an override changes what
        /// RasterCommand wraps.
        /// </summary>
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommand)value; }
        }
        /// <summary>
        /// COM cannot call parameterized constructors, so this method stands in for one: it builds
        /// a new library command from the arguments and stores it. The arguments are evaluated
        /// before the assignment, so a null borderColor throws NullReferenceException and leaves
        /// the old object in place.
        /// </summary>
        void IDiceEffectCommand.Ctor(int xblock, int yblock, int randomize, 
            DiceEffectCommandFlags flags, RalteRex.RasterColor borderColor)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommand(
                xblock, yblock, randomize, (Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommandFlags)flags, 
                (Leadtools.RasterColor)borderColor.TheObject);
        }
        /// <summary>
        /// The casts keep only the numeric value. Each member of the interop flags enum must
        /// therefore share its underlying value with the matching library member, and bits with no
        /// matching member pass through unchanged.
        /// </summary>
        DiceEffectCommandFlags IDiceEffectCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.DiceEffectCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.DiceEffectCommandFlags)value; }
        }
        /// <summary>
        /// The getter builds a new RalteRex.RasterColor on every read. The setter unwraps
        /// value.TheObject, so assigning null throws NullReferenceException.
        /// </summary>
        RalteRex.RasterColor IDiceEffectCommand.BorderColor
        {
            get { return new RalteRex.RasterColor(_theObject.BorderColor); }
            set { _theObject.BorderColor = (Leadtools.RasterColor)value.TheObject; }
        }
        /// <summary>
        /// The integer settings go straight to the library object with no range checks at this
        /// level; any validation happens in the library's own setters.
        /// </summary>
        int IDiceEffectCommand.Randomize
        {
            get { return _theObject.Randomize; }
            set { _theObject.Randomize = value; }
        }
        int IDiceEffectCommand.YBlock
        {
            get { return _theObject.YBlock; }
            set { _theObject.YBlock = value; }
        }
        int IDiceEffectCommand.XBlock
        {
            get { return _theObject.XBlock; }
            set { _theObject.XBlock = value; }
        }
        /// <summary>
        /// This member is reachable only through the interface, and it returns the wrapped library
        /// command's text rather than text about the wrapper.
        /// </summary>
        string IDiceEffectCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Builds a new FendeNo.RasterCommand from the current library object on each read. An
        /// instance obtained before a later Ctor call was built from the object that Ctor replaced,
        /// so it does not see the new settings.
        /// </summary>
        FendeNo.IRasterCommand IDiceEffectCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }


    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.DiffuseGlowCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class DiffuseGlowCommand : RalteRex.ObjectSafety, IDiffuseGlowCommand
    {
        /// <summary>
        /// This is the library diffuse-glow command; it is replaced whole by Ctor and changed in
        /// place by the property setters.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.DiffuseGlowCommand _theObject;
        public DiffuseGlowCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DiffuseGlowCommand();
        }

        internal DiffuseGlowCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.DiffuseGlowCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.DiffuseGlowCommand)value; }
        }
        /// <summary>
        /// All five values go to the new library command, and nothing carries over from the
        /// previous one. glowColor is unwrapped before the assignment, so a null color leaves
        /// _theObject unchanged and throws.
        /// </summary>
        void IDiffuseGlowCommand.Ctor(int glowAmount, int clearAmount, int spreadAmount, 
            int whiteNoiseRange, RalteRex.RasterColor glowColor)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DiffuseGlowCommand(
                glowAmount, clearAmount, spreadAmount, whiteNoiseRange, (Leadtools.RasterColor)glowColor.TheObject);
        }
        /// <summary>
        /// Each read returns a new color wrapper, so a change to the color has to be written back
        /// through this setter.
        /// </summary>
        RalteRex.RasterColor IDiffuseGlowCommand.GlowColor
        {
            get { return new RalteRex.RasterColor(_theObject.GlowColor); }
            set { _theObject.GlowColor = (Leadtools.RasterColor)value.TheObject; }
        }
        /// <summary>
        /// The noise, spread, clear and glow amounts are forwarded as plain ints with no checks
        /// here.
        /// </summary>
        int IDiffuseGlowCommand.WhiteNoiseRange
        {
            get { return _theObject.WhiteNoiseRange; }
            set { _theObject.WhiteNoiseRange = value; }
        }
        int IDiffuseGlowCommand.SpreadAmount
        {
            get { return _theObject.SpreadAmount; }
            set { _theObject.SpreadAmount = value; }
        }
        int IDiffuseGlowCommand.ClearAmount
        {
            get { return _theObject.ClearAmount; }
            set { _theObject.ClearAmount = value; }
        }
        int IDiffuseGlowCommand.GlowAmount
        {
            get { return _theObject.GlowAmount; }
            set { _theObject.GlowAmount = value; }
        }
        string IDiffuseGlowCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Wraps whatever library object is current when this property is read.
        /// </summary>
        FendeNo.IRasterCommand IDiffuseGlowCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }

    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.DrwStarCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511CE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class DrawStarCommand : RalteRex.ObjectSafety, IDrawStarCommand
    {
        /// <summary>
        /// This is the library star-drawing command; its fifteen settings live only on this object.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.DrawStarCommand _theObject;
        public DrawStarCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DrawStarCommand();
        }

        internal DrawStarCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.DrawStarCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.DrawStarCommand)value; }
        }
        /// <summary>
        /// Passes all fifteen arguments in the library constructor's order. centerPoint is
        /// converted with ToPoint and both fill colors are unwrapped. No earlier property value
        /// survives this call.
        /// </summary>
        void IDrawStarCommand.Ctor(RalteRex.Point centerPoint, int spoke, int starWidth, int starHeight,
            int holeSize, int phase, int angle, int distanceOpacity, int spokeDivision, int angleOpacity, int borderOpacity,
            RalteRex.RasterColor lowerColorFill, RalteRex.RasterColor upperColorFill, int opacity,
            DrawStarCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DrawStarCommand(
                centerPoint.ToPoint(), spoke, starWidth, starHeight, holeSize, phase, angle, distanceOpacity,
                spokeDivision, angleOpacity, borderOpacity, (Leadtools.RasterColor)lowerColorFill.TheObject,
                (Leadtools.RasterColor)upperColorFill.TheObject, opacity, (Leadtools.ImageProcessing.SpecialEffects.DrawStarCommandFlags)flags);
        }
        /// <summary>
        /// The flags round-trip by numeric cast, so the two enums must keep matching values.
        /// </summary>
        DrawStarCommandFlags IDrawStarCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.DrawStarCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.DrawStarCommandFlags)value; }
        }
        int IDrawStarCommand.Opacity
        {
            get { return _theObject.Opacity; }
            set { _theObject.Opacity = value; }
        }
        /// <summary>
        /// The upper and lower fill colors are converted separately on every access; each getter
        /// returns a new RalteRex.RasterColor.
        /// </summary>
        RalteRex.RasterColor IDrawStarCommand.UpperColorFill
        {
            get { return new RalteRex.RasterColor(_theObject.UpperColorFill); }
            set { _theObject.UpperColorFill = (Leadtools.RasterColor)value.TheObject; }
        }
        RalteRex.RasterColor IDrawStarCommand.LowerColorFill
        {
            get { return new RalteRex.RasterColor(_theObject.LowerColorFill); }
            set { _theObject.LowerColorFill = (Leadtools.RasterColor)value.TheObject; }
        }
        /// <summary>
        /// The opacity, division, angle, phase, size and spoke values below are direct int
        /// pass-throughs to the library.
        /// </summary>
        int IDrawStarCommand.BorderOpacity
        {
            get { return _theObject.BorderOpacity; }
            set { _theObject.BorderOpacity = value; }
        }
        int IDrawStarCommand.AngleOpacity
        {
            get { return _theObject.AngleOpacity; }
            set { _theObject.AngleOpacity = value; }
        }
        int IDrawStarCommand.SpokeDivision
        {
            get { return _theObject.SpokeDivision; }
            set { _theObject.SpokeDivision = value; }
        }
        int IDrawStarCommand.DistanceOpacity
        {
            get { return _theObject.DistanceOpacity; }
            set { _theObject.DistanceOpacity = value; }
        }
        int IDrawStarCommand.Angle
        {
            get { return _theObject.Angle; }
            set { _theObject.Angle = value; }
        }
        int IDrawStarCommand.Phase
        {
            get { return _theObject.Phase; }
            set { _theObject.Phase = value; }
        }
        int IDrawStarCommand.HoleSize
        {
            get { return _theObject.HoleSize; }
            set { _theObject.HoleSize = value; }
        }
        int IDrawStarCommand.StarHeight
        {
            get { return _theObject.StarHeight; }
            set { _theObject.StarHeight = value; }
        }
        int IDrawStarCommand.StarWidth
        {
            get { return _theObject.StarWidth; }
            set { _theObject.StarWidth = value; }
        }
        int IDrawStarCommand.Spoke
        {
            get { return _theObject.Spoke; }
            set { _theObject.Spoke = value; }
        }
        /// <summary>
        /// The point is converted on every access: FromPoint builds a new RalteRex.Point on read,
        /// and ToPoint converts on write.
        /// </summary>
        RalteRex.Point IDrawStarCommand.CenterPoint
        {
            get { return RalteRex.Point.FromPoint(_theObject.CenterPoint); }
            set { _theObject.CenterPoint = value.ToPoint(); }
        }
        string IDrawStarCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Built from the current object, so it reflects settings made up to this read.
        /// </summary>
        FendeNo.IRasterCommand IDrawStarCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }

    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.DryCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511CF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class DryCommand : RalteRex.ObjectSafety, IDryCommand
    {
        /// <summary>
        /// This is the library dry command, which has a single dimension setting.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.DryCommand _theObject;
        public DryCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DryCommand();
        }

        internal DryCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.DryCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.DryCommand)value; }
        }
        /// <summary>
        /// Replaces the wrapped command with one built from dimension alone.
        /// </summary>
        void IDryCommand.Ctor(int dimension)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.DryCommand(dimension);
        }
        /// <summary>
        /// Forwarded to the library as is; any limits on the value are enforced there.
        /// </summary>
        int IDryCommand.Dimension
        {
            get { return _theObject.Dimension; }
            set { _theObject.Dimension = value; }
        }
        string IDryCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IDryCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }

    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.FragmentCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511D0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class FragmentCommand : RalteRex.ObjectSafety, IFragmentCommand
    {
        /// <summary>
        /// This is the library fragment command, which has offset and opacity settings.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.FragmentCommand _theObject;
        public FragmentCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FragmentCommand();
        }

        internal FragmentCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.FragmentCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.FragmentCommand)value; }
        }
        /// <summary>
        /// Builds a fresh command from offset and opacity; earlier property changes are dropped.
        /// </summary>
        void IFragmentCommand.Ctor(int offset, int opacity)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FragmentCommand(offset, opacity);
        }
        /// <summary>
        /// Opacity and Offset are plain pass-throughs to the wrapped command.
        /// </summary>
        int IFragmentCommand.Opacity
        {
            get { return _theObject.Opacity; }
            set { _theObject.Opacity = value; }
        }
        int IFragmentCommand.Offset
        {
            get { return _theObject.Offset; }
            set { _theObject.Offset = value; }
        }
        string IFragmentCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IFragmentCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }

    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.FrehndShearCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511D1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class FreeHandShearCommand : RalteRex.ObjectSafety, IFreeHandShearCommand
    {
        /// <summary>
        /// Besides scale, color and flags, this command holds an Amplitudes array. That array is
        /// the one piece of state Ctor carries from the old object to the new one.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommand _theObject;
        public FreeHandShearCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommand();
        }

        internal FreeHandShearCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommand)value; }
        }
        /// <summary>
        /// Unlike most Ctor methods, this one reads _theObject.Amplitudes from the object it is
        /// about to replace and passes that array to the new command, because the interface takes
        /// no amplitude argument. The amplitudes should therefore be prepared first: set
        /// AmplitudesCount to 4, fill entries 0 to 3 through Amplitudes, then call Ctor. Calling
        /// AmplitudesCount after Ctor would give the new command a fresh zero-filled array instead.
        /// </summary>
        void IFreeHandShearCommand.Ctor(int scale, RalteRex.RasterColor fillColor,
            FreeHandShearCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommand(
                _theObject.Amplitudes, scale, (Leadtools.RasterColor)fillColor.TheObject,
                (Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommandFlags)flags);
        }
        FreeHandShearCommandFlags IFreeHandShearCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.FreeHandShearCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.FreeHandShearCommandFlags)value; }
        }
        RalteRex.RasterColor IFreeHandShearCommand.FillColor
        {
            get { return new RalteRex.RasterColor(_theObject.FillColor); }
            set { _theObject.FillColor = (Leadtools.RasterColor)value.TheObject; }
        }
        /// <summary>
        /// Scale and ScaleValue read and write the same library property, so either name gives the
        /// same result.
        /// </summary>
        int IFreeHandShearCommand.Scale
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
        /// <summary>
        /// Builds the index wrapper from the array held at the time of the read. A wrapper taken
        /// before AmplitudesCount is set was built from the old array and does not refer to the new
        /// one.
        /// </summary>
        RalteRex.IInt32IndexProperty IFreeHandShearCommand.Amplitudes
        {
            get { return new RalteRex.Int32IndexProperty(_theObject.Amplitudes); }
        }
        /// <summary>
        /// Both handlers turn an ArgumentException into a new ArgumentException with the same
        /// message and no inner exception. Other exception types pass through unchanged.
        /// </summary>
        int IFreeHandShearCommand.AmplitudesCount
        {
            get
            {
                try
                {
                    return _theObject.Amplitudes.Length;
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            set
            {
                try
                {
                    // Setting the count replaces the whole array with a new zero-filled one, so
                    // setting 3 on a 5-entry array leaves three zeros, not the first three old
                    // values. A negative count throws OverflowException from the array creation,
                    // which these handlers do not catch.
                    _theObject.Amplitudes = new int[value];
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }
        string IFreeHandShearCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IFreeHandShearCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }
        /// <summary>
        /// Second name for Scale; it reads and writes the same library value.
        /// </summary>
        int IFreeHandShearCommand.ScaleValue
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.FrehndWaveCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511D2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class FreeHandWaveCommand : RalteRex.ObjectSafety, IFreeHandWaveCommand
    {
        /// <summary>
        /// This library wave command holds an Amplitudes array that Ctor carries over, in the same
        /// way as the shear wrapper.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommand _theObject;
        public FreeHandWaveCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommand();
        }

        internal FreeHandWaveCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommand)value; }
        }
        /// <summary>
        /// Reuses the replaced object's Amplitudes array and takes scale, waveLength, angle, color
        /// and flags from the arguments. The amplitude count and values must therefore be set
        /// before this call for them to reach the new command.
        /// </summary>
        void IFreeHandWaveCommand.Ctor(int scale, int waveLength, int angle, 
            RalteRex.RasterColor fillColor, FreeHandWaveCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommand(
                _theObject.Amplitudes, scale, waveLength, angle, (Leadtools.RasterColor)fillColor.TheObject,
                (Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommandFlags)flags);
        }
        FreeHandWaveCommandFlags IFreeHandWaveCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.FreeHandWaveCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.FreeHandWaveCommandFlags)value; }
        }
        RalteRex.RasterColor IFreeHandWaveCommand.FillColor
        {
            get { return new RalteRex.RasterColor(_theObject.FillColor); }
            set { _theObject.FillColor = (Leadtools.RasterColor)value.TheObject; }
        }
        /// <summary>
        /// Angle and WaveLength are forwarded unchanged; they are only carried into a later Ctor
        /// call if passed again as arguments.
        /// </summary>
        int IFreeHandWaveCommand.Angle
        {
            get { return _theObject.Angle; }
            set { _theObject.Angle = value; }
        }
        int IFreeHandWaveCommand.WaveLength
        {
            get { return _theObject.WaveLength; }
            set { _theObject.WaveLength = value; }
        }
        int IFreeHandWaveCommand.Scale
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
        /// <summary>
        /// Each read wraps the array held at that moment, so fetch it again after changing
        /// AmplitudesCount.
        /// </summary>
        RalteRex.IInt32IndexProperty IFreeHandWaveCommand.Amplitudes
        {
            get { return new RalteRex.Int32IndexProperty(_theObject.Amplitudes); }
        }
        int IFreeHandWaveCommand.AmplitudesCount
        {
            get
            {
                try
                {
                    return _theObject.Amplitudes.Length;
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            set
            {
                try
                {
                    // Assigns a new zero-filled array of the requested length and discards the old
                    // values. A negative length fails with OverflowException, outside the
                    // ArgumentException handler.
                    _theObject.Amplitudes = new int[value];
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }
        string IFreeHandWaveCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IFreeHandWaveCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }
        /// <summary>
        /// Alias of Scale backed by the same library property.
        /// </summary>
        int IFreeHandWaveCommand.ScaleValue
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.FreePlaneBendCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511D3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class FreePlaneBendCommand : RalteRex.ObjectSafety, IFreePlaneBendCommand
    {
        /// <summary>
        /// This library plane-bend command keeps a Curve array, which Ctor passes on to its
        /// replacement.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommand _theObject;
        public FreePlaneBendCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommand();
        }

        internal FreePlaneBendCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommand)value; }
        }
        /// <summary>
        /// Carries _theObject.Curve from the old command into the new one, since the interface has
        /// no curve parameter. Set CurveCount and fill Curve before calling this.
        /// </summary>
        void IFreePlaneBendCommand.Ctor(int scale, RalteRex.RasterColor fillColor, FreePlaneBendCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommand(
                _theObject.Curve, scale, (Leadtools.RasterColor)fillColor.TheObject,
                (Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommandFlags)flags);
        }
        FreePlaneBendCommandFlags IFreePlaneBendCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.FreePlaneBendCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.FreePlaneBendCommandFlags)value; }
        }
        RalteRex.RasterColor IFreePlaneBendCommand.FillColor
        {
            get { return new RalteRex.RasterColor(_theObject.FillColor); }
            set { _theObject.FillColor = (Leadtools.RasterColor)value.TheObject; }
        }
        int IFreePlaneBendCommand.Scale
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
        /// <summary>
        /// The wrapper is built from the current Curve array. Getting it again after CurveCount
        /// changes picks up the new array.
        /// </summary>
        RalteRex.IInt32IndexProperty IFreePlaneBendCommand.Curve
        {
            get { return new RalteRex.Int32IndexProperty(_theObject.Curve); }
        }
        /// <summary>
        /// The get and set paths both rethrow ArgumentException as a new one with only the original
        /// message.
        /// </summary>
        int IFreePlaneBendCommand.CurveCount
        {
            get
            {
                try
                {
                    return _theObject.Curve.Length;
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            set
            {
                try
                {
                    // Replaces the curve with that many zeros; earlier curve values are lost even
                    // if the length is unchanged.
                    _theObject.Curve = new int[value];
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }
        string IFreePlaneBendCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IFreePlaneBendCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }
        /// <summary>
        /// Same library Scale value as the Scale property.
        /// </summary>
        int IFreePlaneBendCommand.ScaleValue
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.FreeRadialBendCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511D4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class FreeRadialBendCommand : RalteRex.ObjectSafety, IFreeRadialBendCommand
    {
        /// <summary>
        /// This library radial-bend command holds a Curve array plus a center point. Only the curve
        /// is carried over by Ctor.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommand _theObject;
        public FreeRadialBendCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommand();
        }

        internal FreeRadialBendCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommand)value; }
        }
        /// <summary>
        /// Takes the Curve array from the command being replaced and the scale, centerPoint, color
        /// and flags from the arguments. The curve therefore has to be sized and filled before this
        /// call.
        /// </summary>
        void IFreeRadialBendCommand.Ctor(int scale, RalteRex.Point centerPoint,
            RalteRex.RasterColor fillColor, FreeRadialBendCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommand(
                _theObject.Curve, scale, 
				centerPoint.ToPoint(), (Leadtools.RasterColor)fillColor.TheObject,
                (Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommandFlags)flags);
        }
        FreeRadialBendCommandFlags IFreeRadialBendCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.FreeRadialBendCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.FreeRadialBendCommandFlags)value; }
        }
        RalteRex.RasterColor IFreeRadialBendCommand.FillColor
        {
            get { return new RalteRex.RasterColor(_theObject.FillColor); }
            set { _theObject.FillColor = (Leadtools.RasterColor)value.TheObject; }
        }
        /// <summary>
        /// Converted on each access in both directions; a read returns a new RalteRex.Point.
        /// </summary>
        RalteRex.Point IFreeRadialBendCommand.CenterPoint
        {
            get { return RalteRex.Point.FromPoint(_theObject.CenterPoint); }
            set { _theObject.CenterPoint = value.ToPoint(); }
        }
        int IFreeRadialBendCommand.Scale
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
        /// <summary>
        /// Built from the curve array as it is at read time.
        /// </summary>
        RalteRex.IInt32IndexProperty IFreeRadialBendCommand.Curve
        {
            get { return new RalteRex.Int32IndexProperty(_theObject.Curve); }
        }
        int IFreeRadialBendCommand.CurveCount
        {
            get
            {
                try
                {
                    return _theObject.Curve.Length;
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            set
            {
                try
                {
                    // A new zero-filled array replaces the old one, for example CurveCount = 8
                    // gives eight zeros. A negative count throws OverflowException, which is not
                    // converted.
                    _theObject.Curve = new int[value];
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }
        string IFreeRadialBendCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IFreeRadialBendCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }
        /// <summary>
        /// Reads and writes the same library value as Scale.
        /// </summary>
        int IFreeRadialBendCommand.ScaleValue
        {
            get { return _theObject.Scale; }
            set { _theObject.Scale = value; }
        }
    }

    [ComVisible(true), ProgId("VALNODEXImgProcSpecEffcts.FunctionalLightCmd"),
    ClassInterface(ClassInterfaceType.None), Guid("016511D5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class FunctionalLightCommand : RalteRex.ObjectSafety, IFunctionalLightCommand
    {
        /// <summary>
        /// This library light command holds a Buffer array and origin and phase settings. Which of
        /// these the new object keeps depends on the Ctor overload used.
        /// </summary>
        Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand _theObject;
        public FunctionalLightCommand()
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand();
        }

        internal FunctionalLightCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand)theObject;
        }

        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand)value; }
        }
        /// <summary>
        /// This overload passes the replaced object's Buffer to the new command along with the five
        /// numeric arguments. Set BufferCount and fill Buffer first if this overload is used.
        /// </summary>
        void IFunctionalLightCommand.Ctor(int frequency, int redAmplitude, int greenAmplitude, int blueAmplitude,
            int angle, FunctionalLightCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand(
                frequency, redAmplitude, greenAmplitude, blueAmplitude, angle, _theObject.Buffer,
                (Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommandFlags)flags);
        }
        /// <summary>
        /// This overload takes origin and phaseShift in place of a buffer, so no array is carried
        /// over from the previous object.
        /// </summary>
        void IFunctionalLightCommand.Ctor(int frequency, int redAmplitude, int greenAmplitude, int blueAmplitude,
            int angle, RalteRex.Point origin, int phaseShift, FunctionalLightCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand(
                frequency, redAmplitude, greenAmplitude, blueAmplitude, angle, 
				origin.ToPoint(), phaseShift,
                (Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommandFlags)flags);
        }
        /// <summary>
        /// Takes only redAmplitude, origin and flags. All other settings on the new command come
        /// from this library constructor, not from the object being replaced.
        /// </summary>
        void IFunctionalLightCommand.Ctor(int redAmplitude, RalteRex.Point origin, FunctionalLightCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommand(
                redAmplitude, 
				origin.ToPoint(),
                (Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommandFlags)flags);
        }
        FunctionalLightCommandFlags IFunctionalLightCommand.Flags
        {
            get { return (VALNODEXImageProcessingSpecialEffectsInterop.FunctionalLightCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.FunctionalLightCommandFlags)value; }
        }
        /// <summary>
        /// Wraps the current Buffer on each read. An ArgumentException raised while building the
        /// wrapper is rethrown with only its message.
        /// </summary>
        RalteRex.IInt32IndexProperty IFunctionalLightCommand.Buffer
        {
            get
            {
                try
                {
                    return new RalteRex.Int32IndexProperty(_theObject.Buffer);
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }
        /// <summary>
        /// The length of the current Buffer, read directly from the library object.
        /// </summary>
        int IFunctionalLightCommand.BufferCount
        {
            get
            {
                try
                {
                    return _theObject.Buffer.Length;
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
            set
            {
                try
                {
                    // Replaces Buffer with a new zero-filled array of the given length and drops
                    // any earlier entries. A negative length throws OverflowException, which the
                    // handler does not catch.
                    _theObject.Buffer = new int[value];
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(ex.Message);
                }
            }
        }
        /// <summary>
        /// PhaseShift and Origin correspond to the arguments of the second Ctor overload and can be
        /// changed afterwards through these properties.
        /// </summary>
        int IFunctionalLightCommand.PhaseShift
        {
            get { return _theObject.PhaseShift; }
            set { _theObject.PhaseShift = value; }
        }
        /// <summary>
        /// Converted with FromPoint on read and ToPoint on write on each access.
        /// </summary>
        RalteRex.Point IFunctionalLightCommand.Origin
        {
            get { return RalteRex.Point.FromPoint(_theObject.Origin); }
            set { _theObject.Origin = value.ToPoint(); }
        }
        int IFunctionalLightCommand.Angle
        {
            get { return _theObject.Angle; }
            set { _theObject.Angle = value; }
        }
        /// <summary>
        /// The blue, green and red amplitudes and the frequency are plain int pass-throughs with no
        /// checks here.
        /// </summary>
        int IFunctionalLightCommand.BlueAmplitude
        {
            get { return _theObject.BlueAmplitude; }
            set { _theObject.BlueAmplitude = value; }
        }
        int IFunctionalLightCommand.GreenAmplitude
        {
            get { return _theObject.GreenAmplitude; }
            set { _theObject.GreenAmplitude = value; }
        }
        int IFunctionalLightCommand.RedAmplitude
        {
            get { return _theObject.RedAmplitude; }
            set { _theObject.RedAmplitude = value; }
        }
        int IFunctionalLightCommand.Frequency
        {
            get { return _theObject.Frequency; }
            set { _theObject.Frequency = value; }
        }
        string IFunctionalLightCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Built from whichever library object the latest Ctor overload or constructor left in
        /// place.
        /// </summary>
        FendeNo.IRasterCommand IFunctionalLightCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(this.TheObject); }
        }
    }
}
