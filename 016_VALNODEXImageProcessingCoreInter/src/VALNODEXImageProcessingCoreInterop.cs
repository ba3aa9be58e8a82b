/*
 * Exposes a set of Leadtools image-processing core commands to COM clients by wrapping each one in
 * a COM-visible class with a fixed Guid and ProgId, all deriving from RalteRex.ObjectSafety. Each
 * wrapper holds one Leadtools object in _theObject. That object is created by the public
 * parameterless constructor, adopted by the internal constructor, or replaced by an interface Ctor
 * method that takes the place of a Leadtools constructor with arguments. Interface members are
 * implemented explicitly and forward to the wrapped object, casting between this namespace's enums
 * and the Leadtools ones and converting rectangles, colors, points and images through RalteRex
 * types. The command wrappers hand their object to a FendeNo.RasterCommand wrapper,
 * SearchRegistrationMarksCommand carries an array of SearchRegistrationMarksCommandData entries,
 * and SliceCommand relays the Leadtools Slice event to COM subscribers once EnableEvent has been
 * called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing.Core;

namespace VALNODEXImageProcessingCoreInterop
{
    /// <summary>
    /// COM-creatable wrapper around a Leadtools MinimumCommand, and the layout every class below
    /// repeats: a single private field holding the Leadtools object, a public parameterless
    /// constructor for COM activation, an internal constructor that adopts an existing instance,
    /// and explicit interface members that forward to the field. With ClassInterfaceType.None no
    /// class interface is generated, so COM clients work through the implemented IMinimumCommand
    /// interface.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("01651187-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.MinimumCmd")]
    public class MinimumCommand : RalteRex.ObjectSafety, IMinimumCommand
    {
        /// <summary>
        /// The wrapped Leadtools command; the wrapper keeps no cached copy of any setting, so each
        /// property read or write goes straight to this object.
        /// </summary>
        Leadtools.ImageProcessing.Core.MinimumCommand _theObject;
        /// <summary>
        /// COM activation uses this constructor, so a new wrapper starts with a default-configured
        /// Leadtools command; Ctor is the way to start from a given dimension instead.
        /// </summary>
        public MinimumCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.MinimumCommand();
        }
        /// <summary>
        /// Adopts an existing Leadtools object by reference without touching its settings; an
        /// object of any other type makes the cast throw InvalidCastException, while null passes
        /// the cast and leaves the field null.
        /// </summary>
        internal MinimumCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.MinimumCommand)theObject;
        }
        /// <summary>
        /// Typed as object; the internal setter applies the same cast as the internal constructor,
        /// so assigning another type throws InvalidCastException. RasterCommand reads this virtual
        /// property rather than the field, so an override in a subclass changes what gets wrapped.
        /// </summary>
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.MinimumCommand)value; }
        }

        #region IMinimumCommand Members


        /// <summary>
        /// Takes the place of the Leadtools constructor that accepts a dimension: the current
        /// object is discarded and a new one built, so a Dimension set before this call is lost,
        /// and anything holding the old TheObject still refers to the replaced instance.
        /// </summary>
        void IMinimumCommand.Ctor(int dimension)
        {
            _theObject = new Leadtools.ImageProcessing.Core.MinimumCommand(dimension);
        }

        int IMinimumCommand.Dimension
        {
            get { return _theObject.Dimension; }
            set { _theObject.Dimension = value; }
        }

        /// <summary>
        /// Explicit interface member, so a COM client calling ToString gets the Leadtools command's
        /// text; a .NET caller using the class type directly still gets the inherited
        /// Object.ToString.
        /// </summary>
        string IMinimumCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Builds a new FendeNo.RasterCommand from the current TheObject on every read, so a value
        /// read before a Ctor call was built from the object that Ctor replaced; read it again
        /// afterwards.
        /// </summary>
        FendeNo.IRasterCommand IMinimumCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }
        #endregion
    }


    /// <summary>
    /// Same wrapper layout around a Leadtools MinimumToZeroCommand; its interface has no Ctor
    /// method, so COM clients start from the default-constructed command.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("01651188-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.MinimumToZeroCmd")]
    public class MinimumToZeroCommand : RalteRex.ObjectSafety, IMinimumToZeroCommand
    {
        Leadtools.ImageProcessing.Core.MinimumToZeroCommand _theObject;
        public MinimumToZeroCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.MinimumToZeroCommand();
        }
        internal MinimumToZeroCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.MinimumToZeroCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.MinimumToZeroCommand)value; }
        }

        #region IMinimumToZeroCommand Members

        /// <summary>
        /// Read-only through the interface: no setter exists, so the value comes from the Leadtools
        /// command itself.
        /// </summary>
        int IMinimumToZeroCommand.ShiftAmount
        {
            get { return _theObject.ShiftAmount; }
        }

        string IMinimumToZeroCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IMinimumToZeroCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools MinMaxBitsCommand; both interface properties are read-only forwards, so
    /// COM clients cannot change its settings through this interface.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("01651189-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.MinMaxBitsCmd")]
    public class MinMaxBitsCommand : RalteRex.ObjectSafety, IMinMaxBitsCommand
    {
        Leadtools.ImageProcessing.Core.MinMaxBitsCommand _theObject;
        public MinMaxBitsCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.MinMaxBitsCommand();
        }
        internal MinMaxBitsCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.MinMaxBitsCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.MinMaxBitsCommand)value; }
        }

        #region IMinMaxBitsCommand Members

        int IMinMaxBitsCommand.MaximumBit
        {
            get { return _theObject.MaximumBit; }
        }

        int IMinMaxBitsCommand.MinimumBit
        {
            get { return _theObject.MinimumBit; }
        }

        string IMinMaxBitsCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IMinMaxBitsCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools MinMaxValuesCommand with the same read-only shape as MinMaxBitsCommand:
    /// both values are only read from the wrapped command.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("0165118A-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.MinMaxValuesCmd")]
    public class MinMaxValuesCommand : RalteRex.ObjectSafety, IMinMaxValuesCommand
    {
        Leadtools.ImageProcessing.Core.MinMaxValuesCommand _theObject;
        public MinMaxValuesCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.MinMaxValuesCommand();
        }
        internal MinMaxValuesCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.MinMaxValuesCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.MinMaxValuesCommand)value; }
        }

        #region IMinMaxValuesCommand Members

        int IMinMaxValuesCommand.MaximumValue
        {
            get { return _theObject.MaximumValue; }
        }

        int IMinMaxValuesCommand.MinimumValue
        {
            get { return _theObject.MinimumValue; }
        }

        string IMinMaxValuesCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IMinMaxValuesCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools MultiscaleEnhancementCommand; its three Ctor variants map to Leadtools
    /// constructors taking all settings, contrast with type and flags, or contrast alone.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("0165118B-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.MultiscaleEnhancementCmd")]
    public class MultiscaleEnhancementCommand : RalteRex.ObjectSafety, IMultiscaleEnhancementCommand
    {
        Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand _theObject;
        public MultiscaleEnhancementCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand();
        }
        internal MultiscaleEnhancementCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand)value; }
        }

        #region IMultiscaleEnhancementCommand Members

        /// <summary>
        /// Replaces the wrapped command with one built from all seven settings; type and flags are
        /// cast numerically to the Leadtools enums, so an integer with no matching Leadtools member
        /// still passes through unchanged.
        /// </summary>
        void IMultiscaleEnhancementCommand.Ctor(int contrast, int edgeLevels, int edgeCoefficient, int latitudeLevels, int latitudeCoefficient, MultiscaleEnhancementCommandType type, MultiscaleEnhancementCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand(contrast, edgeLevels, edgeCoefficient, latitudeLevels, latitudeCoefficient, (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommandType)type, (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommandFlags)flags);
        }

        /// <summary>
        /// The edge and latitude settings come from whatever this Leadtools constructor supplies;
        /// values set through the properties before this call are discarded along with the old
        /// object.
        /// </summary>
        void IMultiscaleEnhancementCommand.Ctor(int contrast, MultiscaleEnhancementCommandType type, MultiscaleEnhancementCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand(contrast, (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommandType)type, (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommandFlags)flags);
        }

        /// <summary>
        /// Contrast-only form; every other setting is taken from the Leadtools constructor, and
        /// earlier property changes are lost as in the other Ctor variants.
        /// </summary>
        void IMultiscaleEnhancementCommand.Ctor(int contrast)
        {
            _theObject = new Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommand(contrast);
        }

        /// <summary>
        /// Flags and Type convert by numeric cast in both directions, which maps correctly only
        /// while each interop enum member has the same numeric value as its Leadtools counterpart;
        /// a combination such as A|B crosses as the same integer.
        /// </summary>
        MultiscaleEnhancementCommandFlags IMultiscaleEnhancementCommand.Flags
        {
            get { return (VALNODEXImageProcessingCoreInterop.MultiscaleEnhancementCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommandFlags)value; }
        }

        MultiscaleEnhancementCommandType IMultiscaleEnhancementCommand.Type
        {
            get { return (VALNODEXImageProcessingCoreInterop.MultiscaleEnhancementCommandType)_theObject.Type; }
            set { _theObject.Type = (Leadtools.ImageProcessing.Core.MultiscaleEnhancementCommandType)value; }
        }

        int IMultiscaleEnhancementCommand.LatitudeCoefficient
        {
            get { return _theObject.LatitudeCoefficient; }
            set { _theObject.LatitudeCoefficient = value; }
        }

        int IMultiscaleEnhancementCommand.LatitudeLevels
        {
            get { return _theObject.LatitudeLevels; }
            set { _theObject.LatitudeLevels = value; }
        }

        int IMultiscaleEnhancementCommand.EdgeCoefficient
        {
            get { return _theObject.EdgeCoefficient; }
            set { _theObject.EdgeCoefficient = value; }
        }

        int IMultiscaleEnhancementCommand.EdgeLevels
        {
            get { return _theObject.EdgeLevels; }
            set { _theObject.EdgeLevels = value; }
        }

        int IMultiscaleEnhancementCommand.Contrast
        {
            get { return _theObject.Contrast; }
            set { _theObject.Contrast = value; }
        }

        string IMultiscaleEnhancementCommand.ToString()
        {
            return _theObject.ToString();
        }


        FendeNo.IRasterCommand IMultiscaleEnhancementCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools ResizeInterpolateCommand; unlike the enum members of the other wrappers,
    /// ResizeType is passed and returned without a cast, in the Ctor call and in both accessors.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("0165118C-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.ResizeInterpolateCmd")]
    public class ResizeInterpolateCommand : RalteRex.ObjectSafety, IResizeInterpolateCommand
    {
        Leadtools.ImageProcessing.Core.ResizeInterpolateCommand _theObject;
        public ResizeInterpolateCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ResizeInterpolateCommand();
        }
        internal ResizeInterpolateCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ResizeInterpolateCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.ResizeInterpolateCommand)value; }
        }

        #region IResizeInterpolateCommand Members

        /// <summary>
        /// Replaces the wrapped command; width, height and resizeType go to the Leadtools
        /// constructor without checks in this wrapper, and earlier property changes are lost.
        /// </summary>
        void IResizeInterpolateCommand.Ctor(int width, int height, ResizeInterpolateCommandType resizeType)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ResizeInterpolateCommand(width, height, resizeType);
        }

        ResizeInterpolateCommandType IResizeInterpolateCommand.ResizeType
        {
            get { return _theObject.ResizeType; }
            set { _theObject.ResizeType = value; }
        }

        int IResizeInterpolateCommand.Height
        {
            get { return _theObject.Height; }
            set { _theObject.Height = value; }
        }

        int IResizeInterpolateCommand.Width
        {
            get { return _theObject.Width; }
            set { _theObject.Width = value; }
        }

        string IResizeInterpolateCommand.ToString()
        {
            return _theObject.ToString();
        }


        FendeNo.IRasterCommand IResizeInterpolateCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        #endregion
    }

    /// <summary>
    /// Wraps one Leadtools SearchRegistrationMarksCommandData entry holding search settings (size,
    /// scale range, rectangle, mark count, type) plus point arrays. It is not a command, so it has
    /// no RasterCommand member, and it forwards Dispose and raw data pointer access to the
    /// Leadtools object.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("0165118D-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.SearchRegMarksCmdData")]
    public class SearchRegistrationMarksCommandData : RalteRex.ObjectSafety, ISearchRegistrationMarksCommandData
    {
        Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData _theObject;
        public SearchRegistrationMarksCommandData()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData();
        }
        internal SearchRegistrationMarksCommandData(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData)value; }
        }

        #region ISearchRegistrationMarksCommandData Members

        /// <summary>
        /// Takes the place of the Leadtools constructor, but passes along the MarkDetectedPoints
        /// array of the current object. Size that array with MarkDetectedCount before calling,
        /// since everything else comes only from the arguments. The rectangle is converted with
        /// ToRectangle and type is cast numerically to the Leadtools enum.
        /// </summary>
        void ISearchRegistrationMarksCommandData.Ctor(int width, int height, int minimumScale, int maximumScale, RalteRex.Rectangle rectangle, int searchMarkCount, RegistrationMarkCommandType type)
        {
            _theObject = new Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData(width, height, minimumScale, maximumScale, rectangle.ToRectangle(), searchMarkCount, _theObject.MarkDetectedPoints, (Leadtools.ImageProcessing.Core.RegistrationMarkCommandType)type);
        }


        /// <summary>
        /// Builds a new RalteRex.Points around the current MarkDetectedPoints array on each read;
        /// read it again after setting MarkDetectedCount, which puts a new array in place.
        /// </summary>
        RalteRex.IPointsIndexProperty ISearchRegistrationMarksCommandData.MarkDetectedPoints
        {
            get { return new RalteRex.Points(_theObject.MarkDetectedPoints); }
        }

        int ISearchRegistrationMarksCommandData.MarkDetectedCount
        {
            get { return _theObject.MarkDetectedCount; }
            // Setting the count also replaces MarkDetectedPoints with a new array of that length,
            // every point at (0,0), so earlier points are dropped; setting 4 gives four empty
            // slots that a following Ctor passes on. A negative value makes the allocation throw
            // OverflowException after the count has already been assigned.
            set { _theObject.MarkDetectedCount = value; _theObject.MarkDetectedPoints = new System.Drawing.Point[value]; }
        }

        int ISearchRegistrationMarksCommandData.SearchMarkCount
        {
            get { return _theObject.SearchMarkCount; }
            set { _theObject.SearchMarkCount = value; }
        }

        /// <summary>
        /// Converted through RalteRex.Rectangle.FromRectangle on read and ToRectangle on write; the
        /// setter is the only path here that writes the search rectangle.
        /// </summary>
        RalteRex.Rectangle ISearchRegistrationMarksCommandData.Rectangle
        {
            get { return RalteRex.Rectangle.FromRectangle(_theObject.Rectangle); }
            set { _theObject.Rectangle = value.ToRectangle(); }
        }

        int ISearchRegistrationMarksCommandData.MaximumScale
        {
            get { return _theObject.MaximumScale; }
            set { _theObject.MaximumScale = value; }
        }

        int ISearchRegistrationMarksCommandData.MinimumScale
        {
            get { return _theObject.MinimumScale; }
            set { _theObject.MinimumScale = value; }
        }

        int ISearchRegistrationMarksCommandData.Height
        {
            get { return _theObject.Height; }
            set { _theObject.Height = value; }
        }

        int ISearchRegistrationMarksCommandData.Width
        {
            get { return _theObject.Width; }
            set { _theObject.Width = value; }
        }

        /// <summary>
        /// Wraps the Leadtools static Empty value through the internal constructor, creating a new
        /// wrapper on each read; the result does not depend on this instance's settings.
        /// </summary>
        SearchRegistrationMarksCommandData ISearchRegistrationMarksCommandData.Empty
        {
            get { return new SearchRegistrationMarksCommandData(Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData.Empty); }
        }

        /// <summary>
        /// Builds a new RalteRex.Points around the current Data array on each read; the DataCount
        /// setter replaces that array, so read it again afterwards.
        /// </summary>
        RalteRex.IPointsIndexProperty ISearchRegistrationMarksCommandData.Data
        {
            get { return new RalteRex.Points(_theObject.Data); }
        }

        /// <summary>
        /// Forwarded unchanged from the Leadtools object, like DataSize below; the wrapper does no
        /// pointer handling of its own.
        /// </summary>
        IntPtr ISearchRegistrationMarksCommandData.DataPointer
        {
            get { return _theObject.DataPointer; }
        }

        int ISearchRegistrationMarksCommandData.DataSize
        {
            get { return _theObject.DataSize; }
        }

        RegistrationMarkCommandType ISearchRegistrationMarksCommandData.Type
        {
            get { return (VALNODEXImageProcessingCoreInterop.RegistrationMarkCommandType)_theObject.Type; }
            set { _theObject.Type = (Leadtools.ImageProcessing.Core.RegistrationMarkCommandType)value; }
        }

        /// <summary>
        /// The pointer and size go straight to the Leadtools object; the wrapper itself neither
        /// copies the memory nor records the pointer.
        /// </summary>
        void ISearchRegistrationMarksCommandData.SetDataPointer(IntPtr data, int size)
        {
            _theObject.SetDataPointer(data, size);
        }

        /// <summary>
        /// Forwards to the Leadtools Dispose; the field keeps its reference afterwards, so later
        /// member calls on this wrapper reach the disposed object.
        /// </summary>
        void ISearchRegistrationMarksCommandData.Dispose()
        {
            _theObject.Dispose();
        }

        /// <summary>
        /// Length of the current Data array; the getter throws NullReferenceException if Data is
        /// null.
        /// </summary>
        int ISearchRegistrationMarksCommandData.DataCount
        {
            get { return _theObject.Data.Length; }
            // Replaces Data with a new array of that many (0,0) points, so 3 gives three empty
            // entries and existing entries are not kept; a negative value throws
            // OverflowException.
            set { _theObject.Data = new System.Drawing.Point[value]; }
        }
        #endregion


    }

    /// <summary>
    /// Wraps a Leadtools SearchRegistrationMarksCommand whose SearchMarks array holds Leadtools
    /// data entries; COM clients size that array through SearchMarksCount, fill it through
    /// SearchMarks, then build the command with Ctor.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("0165118E-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.SearchRegMarksCmd")]
    public class SearchRegistrationMarksCommand : RalteRex.ObjectSafety, ISearchRegistrationMarksCommand
    {
        Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommand _theObject;
        public SearchRegistrationMarksCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommand();
        }
        internal SearchRegistrationMarksCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommand)value; }
        }

        #region ISearchRegistrationMarksCommand Members

        /// <summary>
        /// Rebuilds the command from the current SearchMarks array, which the new object receives
        /// in place of any argument from the caller; set SearchMarksCount and fill the entries
        /// before calling.
        /// </summary>
        void ISearchRegistrationMarksCommand.Ctor()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommand(_theObject.SearchMarks);
        }

        ISearchRegistrationMarksCommandDataIndexProperty ISearchRegistrationMarksCommand.SearchMarks
        {
            get
            {
                try
                {
                    // A new index-property wrapper around the current SearchMarks array is created
                    // on each read.
                    return new SearchRegistrationMarksCommandDataIndexProperty(_theObject.SearchMarks);
                }
                catch (ArgumentException e)
                {

                    // Rethrows as a new ArgumentException carrying only the message, so the
                    // original stack trace, parameter name and inner exception do not reach the
                    // caller.
                    throw new ArgumentException(e.Message);
                }
            }
        }

        string ISearchRegistrationMarksCommand.ToString()
        {
            return _theObject.ToString();
        }

        int ISearchRegistrationMarksCommand.SearchMarksCount
        {
            get { return _theObject.SearchMarks.Length; }
            // Replaces SearchMarks with a new array of that length holding default entries and
            // discards existing ones; setting 2 gives two default slots to fill through
            // SearchMarks before Ctor. A negative value throws OverflowException.
            set { _theObject.SearchMarks = new Leadtools.ImageProcessing.Core.SearchRegistrationMarksCommandData[value]; }
        }


        FendeNo.IRasterCommand ISearchRegistrationMarksCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }
        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools SelectDataCommand; its color and image members convert between Leadtools
    /// and RalteRex types, and the other settings forward unchanged.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("0165118F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.SelectDataCmd")]
    public class SelectDataCommand : RalteRex.ObjectSafety, ISelectDataCommand
    {
        Leadtools.ImageProcessing.Core.SelectDataCommand _theObject;
        public SelectDataCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SelectDataCommand();
        }
        internal SelectDataCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.SelectDataCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.SelectDataCommand)value; }
        }

        #region ISelectDataCommand Members

        /// <summary>
        /// The color argument is unwrapped by casting color.TheObject to Leadtools.RasterColor, so
        /// a RalteRex.RasterColor holding anything else throws InvalidCastException.
        /// </summary>
        void ISelectDataCommand.Ctor(RalteRex.RasterColor color, int sourceLowBit, int sourceHighBit, int threshold, bool combine)
        {
            _theObject = new Leadtools.ImageProcessing.Core.SelectDataCommand((Leadtools.RasterColor)color.TheObject, sourceLowBit, sourceHighBit, threshold, combine);
        }

        bool ISelectDataCommand.Combine
        {
            get { return _theObject.Combine; }
            set { _theObject.Combine = value; }
        }

        int ISelectDataCommand.Threshold
        {
            get { return _theObject.Threshold; }
            set { _theObject.Threshold = value; }
        }

        int ISelectDataCommand.SourceHighBit
        {
            get { return _theObject.SourceHighBit; }
            set { _theObject.SourceHighBit = value; }
        }

        int ISelectDataCommand.SourceLowBit
        {
            get { return _theObject.SourceLowBit; }
            set { _theObject.SourceLowBit = value; }
        }

        /// <summary>
        /// Each read wraps the current Leadtools color in a new RalteRex.RasterColor; the setter
        /// unwraps value.TheObject with a cast, so it accepts only wrappers over a
        /// Leadtools.RasterColor.
        /// </summary>
        RalteRex.RasterColor ISelectDataCommand.Color
        {
            get { return new RalteRex.RasterColor (_theObject.Color ); }
            set { _theObject.Color = (Leadtools.RasterColor)value.TheObject; }
        }

        RalteRex.RasterImage ISelectDataCommand.DestinationImage
        {
            // Returns null rather than a wrapper around null when the Leadtools command has no
            // destination image; otherwise each read creates a new RalteRex.RasterImage around the
            // same Leadtools image.
            get { if (_theObject.DestinationImage == null) return null; return new RalteRex.RasterImage(_theObject.DestinationImage); }
        }

        string ISelectDataCommand.ToString()
        {
            return _theObject.ToString();
        }


        FendeNo.IRasterCommand ISelectDataCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }
        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools ShiftDataCommand; the bit settings forward unchanged and the destination
    /// image follows the same null handling as SelectDataCommand.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("01651190-B1BA-11CE-ABC6-F5B2E79D9E3F"), ProgId("VALNODEXImgProcCore.ShiftDataCmd")]
    public class ShiftDataCommand : RalteRex.ObjectSafety, IShiftDataCommand
    {
        Leadtools.ImageProcessing.Core.ShiftDataCommand _theObject;
        public ShiftDataCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ShiftDataCommand();
        }
        internal ShiftDataCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ShiftDataCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.ShiftDataCommand)value; }
        }

        #region IShiftDataCommand Members

        /// <summary>
        /// Replaces the wrapped command with one built from the four bit settings; values set
        /// through the properties before this call are lost with the old object.
        /// </summary>
        void IShiftDataCommand.Ctor(int sourceLowBit, int sourceHighBit, int destinationLowBit, int destinationBitsPerPixel)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ShiftDataCommand(sourceLowBit, sourceHighBit, destinationLowBit, destinationBitsPerPixel);
        }

        int IShiftDataCommand.DestinationBitsPerPixel
        {
            get { return _theObject.DestinationBitsPerPixel; }
            set { _theObject.DestinationBitsPerPixel = value; }
        }

        int IShiftDataCommand.DestinationLowBit
        {
            get { return _theObject.DestinationLowBit; }
            set { _theObject.DestinationLowBit = value; }
        }

        int IShiftDataCommand.SourceHighBit
        {
            get { return _theObject.SourceHighBit; }
            set { _theObject.SourceHighBit = value; }
        }

        int IShiftDataCommand.SourceLowBit
        {
            get { return _theObject.SourceLowBit; }
            set { _theObject.SourceLowBit = value; }
        }

        /// <summary>
        /// Null when the Leadtools command has no destination image, otherwise a new
        /// RalteRex.RasterImage wrapper on each read.
        /// </summary>
        RalteRex.RasterImage IShiftDataCommand.DestinationImage
        {
            get { if (_theObject.DestinationImage == null) return null; return new RalteRex.RasterImage(_theObject.DestinationImage); }
        }

        string IShiftDataCommand.ToString()
        {
            return _theObject.ToString();
        }


        FendeNo.IRasterCommand IShiftDataCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        #endregion
    }

    /// <summary>
    /// Wraps a Leadtools SliceCommand. ComSourceInterfaces names ISliceCommandEvents as the COM
    /// event source, so COM clients can sink the OnSlice event declared below, which the interop
    /// layer matches to that interface by name.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(ISliceCommandEvents)), Guid("01651192-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.SliceCmd")]
    public class SliceCommand : RalteRex.ObjectSafety, ISliceCommand
    {
        Leadtools.ImageProcessing.Core.SliceCommand _theObject;
        public SliceCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.SliceCommand();
        }
        internal SliceCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.SliceCommand)theObject;
        }
        public virtual object TheObject
        {
            get { return _theObject; }
            internal set { _theObject = (Leadtools.ImageProcessing.Core.SliceCommand)value; }
        }

        #region ISliceCommand Members
        /// <summary>
        /// Replaces the wrapped command; fillColor is unwrapped with the same cast as the other
        /// color members. Subscriptions made by EnableEvent stay on the old object, so call
        /// EnableEvent again after this.
        /// </summary>
        void ISliceCommand.Ctor(int maximumDeskewAngle, RalteRex.RasterColor fillColor, SliceCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.SliceCommand(maximumDeskewAngle, (Leadtools.RasterColor)fillColor.TheObject, (Leadtools.ImageProcessing.Core.SliceCommandFlags)flags);
        }

        /// <summary>
        /// Read-only through the interface; the value comes from the Leadtools command.
        /// </summary>
        int ISliceCommand.DeskewAngle
        {
            get { return _theObject.DeskewAngle; }
        }

        RalteRex.RasterColor ISliceCommand.FillColor
        {
            get { return new RalteRex.RasterColor(_theObject.FillColor); }
            set { _theObject.FillColor = (Leadtools.RasterColor)value.TheObject; }
        }

        int ISliceCommand.MaximumDeskewAngle
        {
            get { return _theObject.MaximumDeskewAngle; }
            set { _theObject.MaximumDeskewAngle = value; }
        }

        SliceCommandFlags ISliceCommand.Flags
        {
            get { return (VALNODEXImageProcessingCoreInterop.SliceCommandFlags)_theObject.Flags; }
            set { _theObject.Flags = (Leadtools.ImageProcessing.Core.SliceCommandFlags)value; }
        }

        string ISliceCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Hooks the Leadtools Slice event to MySliceCommandEventHandler; until this is called,
        /// OnSlice subscribers receive nothing, and IDs other than OnSlice are ignored. Each call
        /// adds another subscription, so enabling twice makes every slice reach OnSlice twice.
        /// </summary>
        void ISliceCommand.EnableEvent(SliceCommandEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case SliceCommandEventsIDs.OnSlice:
                    _theObject.Slice += new EventHandler<SliceCommandEventArgs>(MySliceCommandEventHandler);
                    break;
            }
        }
        /// <summary>
        /// Removes one subscription; delegate equality by method and target lets this freshly
        /// created delegate match the one EnableEvent added.
        /// </summary>
        void ISliceCommand.DisableEvent(SliceCommandEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case SliceCommandEventsIDs.OnSlice:
                    _theObject.Slice -= new EventHandler<SliceCommandEventArgs>(MySliceCommandEventHandler);
                    break;
            }
        }

        FendeNo.IRasterCommand ISliceCommand.RasterCommand
        {
            get { return new FendeNo.RasterCommand(TheObject); }
        }

        /// <summary>
        /// Combined COM subscriber delegate; null while there are none, which
        /// MySliceCommandEventHandler checks before raising.
        /// </summary>
        SliceCommandDelegate _onSlice;
        public event SliceCommandDelegate OnSlice
        {
            // Synchronized accessors lock on this instance, so concurrent add and remove calls do
            // not overwrite each other's update to _onSlice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _onSlice += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _onSlice -= value;
            }
        }
        /// <summary>
        /// Runs for each Leadtools Slice event while enabled and forwards it to OnSlice, wrapping
        /// the rectangle and both images in RalteRex types; with no subscribers the event args are
        /// left untouched.
        /// </summary>
        void MySliceCommandEventHandler(object sender, SliceCommandEventArgs e)
        {
            if (_onSlice != null)
            {
                // The delegate takes cancel by ref, so the value goes through a local and is
                // copied back to e.Cancel afterwards. With several subscribers the same ref is
                // passed along the chain, so each sees the value left by the one before and the
                // last write wins.
                bool ccancel = e.Cancel;
                _onSlice(ref ccancel, e.DeskewAngle, RalteRex.Rectangle.FromRectangle(e.SliceRectangle), new RalteRex.RasterImage(e.SliceImage), new RalteRex.RasterImage(e.Image));
                e.Cancel = ccancel;
            }
        }



        #endregion
    }
}
