/*
 * Exposes codec options from the Leadtools library to COM clients through wrapper classes for JPEG
 * 2000, JPEG, PCD, PDF and PNG. Each wrapper holds one Leadtools.Codecs options object and
 * forwards its interface property reads and writes to it, converting enums, rectangles, sizes and
 * a long where the interop types differ. The wrapped object comes from the internal constructor or
 * the internal TheObject setter. The public constructor leaves it null, so forwarded members fail
 * until one is attached. Container wrappers (JPEG, PCD, PDF, PNG options) build a fresh save or
 * load wrapper around the nested options object on each read.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.Codecs;

using RalteRex;

#region Jpeg2000

namespace PelbeTix
{
    // Class CodecsJpeg2000SaveOptions
    [Guid("01651090-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsJpeg2000SvOpts")]
    public class CodecsJpeg2000SaveOptions : ObjectSafety, ICodecsJpeg2000SaveOptions
    {
        /// <summary>
        /// The wrapped options object that every interface member reads or writes; while it is
        /// null, any of those members throws NullReferenceException.
        /// </summary>
        private Leadtools.Codecs.CodecsJpeg2000SaveOptions _theObject = null;

        /// <summary>
        /// COM activation by ProgId needs a public parameterless constructor, but this one attaches
        /// nothing, so the instance is only usable after code in this assembly sets TheObject.
        /// </summary>
        public CodecsJpeg2000SaveOptions()
            : base()
        {
        }

        /// <summary>
        /// Wraps an existing options object; an object of another type makes the cast throw
        /// InvalidCastException, while null passes the cast and leaves the wrapper unattached.
        /// </summary>
        internal CodecsJpeg2000SaveOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsJpeg2000SaveOptions)theObject;
        }
        
        #region IValnodexControl2 Members

        /// <summary>
        /// Returns the held reference itself, not a copy, so code in this assembly can pass the
        /// underlying options straight to Leadtools calls.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            // Internal, so only this assembly can attach or swap the wrapped object; after a swap,
            // every later forwarded call goes to the new object.
            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsJpeg2000SaveOptions)value;
            }
        }

        #endregion

        #region ICodecsJpeg2000SaveOptions Members

        /// <summary>
        /// This and every member below is an explicit interface implementation, reachable only
        /// through ICodecsJpeg2000SaveOptions; with ClassInterfaceType.None that interface is what
        /// COM clients see. Values pass through unchecked, so any range limit is whatever the
        /// wrapped options enforce.
        /// </summary>
        bool ICodecsJpeg2000SaveOptions.AlphaChannelLossless
        {
            get
            {
                return _theObject.AlphaChannelLossless;
            }

            set
            {
                _theObject.AlphaChannelLossless = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.AlphaChannelActiveBits
        {
            get
            {
                return _theObject.AlphaChannelActiveBits;
            }

            set
            {
                _theObject.AlphaChannelActiveBits = value;
            }
        }

        /// <summary>
        /// Converts in both directions between the interop Rectangle and the rectangle type the
        /// wrapped options use. To change the region, assign a whole rectangle through the setter
        /// rather than editing the value returned by the getter.
        /// </summary>
        Rectangle ICodecsJpeg2000SaveOptions.RegionOfInterestRectangle
        {
            get
            {
                return Rectangle.FromRectangle(_theObject.RegionOfInterestRectangle);
            }

            set
            {
                _theObject.RegionOfInterestRectangle = value.ToRectangle();
            }
        }

        /// <summary>
        /// Float passes through unchanged; the weight only matters together with the region
        /// settings, and this wrapper does not tie them together.
        /// </summary>
        float ICodecsJpeg2000SaveOptions.RegionOfInterestWeight
        {
            get
            {
                return _theObject.RegionOfInterestWeight;
            }

            set
            {
                _theObject.RegionOfInterestWeight = value;
            }
        }

        /// <summary>
        /// Independent of RegionOfInterestRectangle and RegionOfInterest here: setting this flag
        /// does not check or change the other region values.
        /// </summary>
        bool ICodecsJpeg2000SaveOptions.UseRegionOfInterest
        {
            get
            {
                return _theObject.UseRegionOfInterest;
            }

            set
            {
                _theObject.UseRegionOfInterest = value;
            }
        }

        /// <summary>
        /// Casts between the interop enum and the Leadtools enum by underlying number, with no
        /// validation. Both enums must keep matching numeric values for the names to line up, and a
        /// number with no member is still passed on to the wrapped object.
        /// </summary>
        CodecsJpeg2000RegionOfInterest ICodecsJpeg2000SaveOptions.RegionOfInterest
        {
            get
            {
                return (CodecsJpeg2000RegionOfInterest)_theObject.RegionOfInterest;
            }

            set
            {
                _theObject.RegionOfInterest = (Leadtools.Codecs.CodecsJpeg2000RegionOfInterest)value;
            }
        }

        /// <summary>
        /// Marker flags are forwarded one for one; setting UseEphMarker leaves UseSopMarker
        /// untouched.
        /// </summary>
        bool ICodecsJpeg2000SaveOptions.UseEphMarker
        {
            get
            {
                return _theObject.UseEphMarker;
            }

            set
            {
                _theObject.UseEphMarker = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.UseSopMarker
        {
            get
            {
                return _theObject.UseSopMarker;
            }

            set
            {
                _theObject.UseSopMarker = value;
            }
        }

        /// <summary>
        /// DerivedBaseExponent and DerivedBaseMantissa are set separately; the wrapper neither
        /// derives one from the other nor checks them against DerivedQuantization.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.DerivedBaseExponent
        {
            get
            {
                return _theObject.DerivedBaseExponent;
            }

            set
            {
                _theObject.DerivedBaseExponent = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.DerivedBaseMantissa
        {
            get
            {
                return _theObject.DerivedBaseMantissa;
            }

            set
            {
                _theObject.DerivedBaseMantissa = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.GuardBits
        {
            get
            {
                return _theObject.GuardBits;
            }

            set
            {
                _theObject.GuardBits = value;
            }
        }

        /// <summary>
        /// The entropy-coding flags from here through SelectiveAcBypass are independent booleans
        /// forwarded as is, with no combination checks in this wrapper.
        /// </summary>
        bool ICodecsJpeg2000SaveOptions.ErrorResilienceSymbol
        {
            get
            {
                return _theObject.ErrorResilienceSymbol;
            }

            set
            {
                _theObject.ErrorResilienceSymbol = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.PredictableTermination
        {
            get
            {
                return _theObject.PredictableTermination;
            }

            set
            {
                _theObject.PredictableTermination = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.VerticallyCausalContext
        {
            get
            {
                return _theObject.VerticallyCausalContext;
            }

            set
            {
                _theObject.VerticallyCausalContext = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.TerminationOnEachPass
        {
            get
            {
                return _theObject.TerminationOnEachPass;
            }

            set
            {
                _theObject.TerminationOnEachPass = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.ResetContextOnBoundaries
        {
            get
            {
                return _theObject.ResetContextOnBoundaries;
            }

            set
            {
                _theObject.ResetContextOnBoundaries = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.SelectiveAcBypass
        {
            get
            {
                return _theObject.SelectiveAcBypass;
            }

            set
            {
                _theObject.SelectiveAcBypass = value;
            }
        }

        /// <summary>
        /// Height and width are separate setters, so a caller changing block size must set both.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.CodeBlockHeight
        {
            get
            {
                return _theObject.CodeBlockHeight;
            }

            set
            {
                _theObject.CodeBlockHeight = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.CodeBlockWidth
        {
            get
            {
                return _theObject.CodeBlockWidth;
            }

            set
            {
                _theObject.CodeBlockWidth = value;
            }
        }

        /// <summary>
        /// Same enum-by-number cast as RegionOfInterest; the interop enum and the Leadtools enum
        /// must keep identical values.
        /// </summary>
        CodecsJpeg2000ProgressionsOrder ICodecsJpeg2000SaveOptions.ProgressingOrder
        {
            get
            {
                return (CodecsJpeg2000ProgressionsOrder)_theObject.ProgressingOrder;
            }

            set
            {
                _theObject.ProgressingOrder = (Leadtools.Codecs.CodecsJpeg2000ProgressionsOrder)value;
            }
        }

        /// <summary>
        /// No clamp against MaximumDecompressionLevels is applied here; any limit is left to the
        /// wrapped object.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.DecompositionLevels
        {
            get
            {
                return _theObject.DecompositionLevels;
            }

            set
            {
                _theObject.DecompositionLevels = value;
            }
        }

        /// <summary>
        /// Tile and image-area offsets and reference tile sizes are plain ints forwarded unchanged,
        /// each set on its own.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.TileVerticalOffset
        {
            get
            {
                return _theObject.TileVerticalOffset;
            }

            set
            {
                _theObject.TileVerticalOffset = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.TileHorizontalOffset
        {
            get
            {
                return _theObject.TileHorizontalOffset;
            }

            set
            {
                _theObject.TileHorizontalOffset = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.ReferenceTileHeight
        {
            get
            {
                return _theObject.ReferenceTileHeight;
            }

            set
            {
                _theObject.ReferenceTileHeight = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.ReferenceTileWidth
        {
            get
            {
                return _theObject.ReferenceTileWidth;
            }

            set
            {
                _theObject.ReferenceTileWidth = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.ImageAreaVerticalOffset
        {
            get
            {
                return _theObject.ImageAreaVerticalOffset;
            }

            set
            {
                _theObject.ImageAreaVerticalOffset = value;
            }
        }

        int ICodecsJpeg2000SaveOptions.ImageAreaHorizontalOffset
        {
            get
            {
                return _theObject.ImageAreaHorizontalOffset;
            }

            set
            {
                _theObject.ImageAreaHorizontalOffset = value;
            }
        }

        /// <summary>
        /// The wrapped value is a long but the interface exposes int. The setter widens without
        /// loss; for example, 1048576 is stored as 1048576L and reads back as 1048576. Only values
        /// within int range survive the getter's narrowing cast.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.TargetFileSize
        {
            get
            {
                return (int)_theObject.TargetFileSize;
            }

            set
            {
                _theObject.TargetFileSize = (long)value;
            }
        }

        /// <summary>
        /// CompressionRatio and TargetFileSize are both forwarded; which one takes effect depends
        /// on CompressionControl, and this wrapper does not enforce that choice.
        /// </summary>
        float ICodecsJpeg2000SaveOptions.CompressionRatio
        {
            get
            {
                return _theObject.CompressionRatio;
            }

            set
            {
                _theObject.CompressionRatio = value;
            }
        }

        /// <summary>
        /// Enum cast by underlying number, as above; unmatched numbers are passed on unchecked.
        /// </summary>
        CodecsJpeg2000CompressionControl ICodecsJpeg2000SaveOptions.CompressionControl
        {
            get
            {
                return (CodecsJpeg2000CompressionControl)_theObject.CompressionControl;
            }

            set
            {
                _theObject.CompressionControl = (Leadtools.Codecs.CodecsJpeg2000CompressionControl)value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.DerivedQuantization
        {
            get
            {
                return _theObject.DerivedQuantization;
            }

            set
            {
                _theObject.DerivedQuantization = value;
            }
        }

        bool ICodecsJpeg2000SaveOptions.UseColorTransform
        {
            get
            {
                return _theObject.UseColorTransform;
            }

            set
            {
                _theObject.UseColorTransform = value;
            }
        }

        /// <summary>
        /// Reads a static member of the Leadtools type and never touches _theObject, so it works
        /// even before a wrapped object is attached.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.MaximumDecompressionLevels
        {
            get
            {
                return Leadtools.Codecs.CodecsJpeg2000SaveOptions.MaximumDecompressionLevels;
            }
        }

        /// <summary>
        /// Also static, so it is safe to call on an unattached wrapper, unlike every instance
        /// property.
        /// </summary>
        int ICodecsJpeg2000SaveOptions.MaximumComponentsNumber
        {
            get
            {
                return Leadtools.Codecs.CodecsJpeg2000SaveOptions.MaximumComponentsNumber;
            }
        }

        /// <summary>
        /// Delegates to the wrapped object; the wrapper keeps the same reference, so later reads
        /// return whatever values the reset left behind.
        /// </summary>
        void ICodecsJpeg2000SaveOptions.Reset()
        {
            _theObject.Reset();
        }

        #endregion
    }

    // Class CodecsJpeg2000LoadOptions
    [Guid("01651091-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsJpeg2000LdOpts")]
    public class CodecsJpeg2000LoadOptions : ObjectSafety, ICodecsJpeg2000LoadOptions
    {
        /// <summary>
        /// Same attach-before-use rule as the other wrappers: while this is null, every forwarded
        /// member throws.
        /// </summary>
        private Leadtools.Codecs.CodecsJpeg2000LoadOptions _theObject = null;

        /// <summary>
        /// Leaves the wrapper unattached until TheObject is set internally.
        /// </summary>
        public CodecsJpeg2000LoadOptions()
            : base()
        {
        }

        /// <summary>
        /// The cast rejects any object other than the matching Leadtools load options; null stays
        /// null.
        /// </summary>
        internal CodecsJpeg2000LoadOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsJpeg2000LoadOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Hands back the held reference, so code in this assembly can give the same load options
        /// to Leadtools.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsJpeg2000LoadOptions)value;
            }
        }

        #endregion

        #region ICodecsJpeg2000LoadOptions Members

        /// <summary>
        /// Each read builds a new Size from the wrapped value, and each write converts with ToSize.
        /// Changes reach the options only through the setter, not by editing a returned Size.
        /// </summary>
        Size ICodecsJpeg2000LoadOptions.CmwResolution
        {
            get
            {
                return new Size(_theObject.CmwResolution);
            }

            set
            {
                _theObject.CmwResolution = value.ToSize();
            }
        }

        /// <summary>
        /// Same conversion as CmwResolution; the three resolutions are stored separately and
        /// setting one leaves the others unchanged.
        /// </summary>
        Size ICodecsJpeg2000LoadOptions.J2kResolution
        {
            get
            {
                return new Size(_theObject.J2kResolution);
            }

            set
            {
                _theObject.J2kResolution = value.ToSize();
            }
        }

        /// <summary>
        /// Same conversion pattern as the other two resolutions.
        /// </summary>
        Size ICodecsJpeg2000LoadOptions.Jp2Resolution
        {
            get
            {
                return new Size(_theObject.Jp2Resolution);
            }

            set
            {
                _theObject.Jp2Resolution = value.ToSize();
            }
        }

        #endregion
    }

    // Class CodecsJpegOptions
    [Guid("01651092-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsJpegOpts")]
    public class CodecsJpegOptions : ObjectSafety, ICodecsJpegOptions
    {
        /// <summary>
        /// Container wrapper: holds the combined JPEG options and only exposes its nested save and
        /// load objects.
        /// </summary>
        private Leadtools.Codecs.CodecsJpegOptions _theObject = null;

        public CodecsJpegOptions()
            : base()
        {
        }

        /// <summary>
        /// Attaches existing JPEG options; a wrong type throws InvalidCastException on the cast.
        /// </summary>
        internal CodecsJpegOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsJpegOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Internal setter lets the assembly attach options after COM has created the wrapper with
        /// the public constructor.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsJpegOptions)value;
            }
        }

        #endregion

        #region ICodecsJpegOptions Members

        /// <summary>
        /// Returns null when the nested object is null rather than a wrapper around null. Otherwise
        /// a new CodecsJpegSaveOptions is built on every read, so two reads give different wrapper
        /// instances and callers cannot rely on reference identity.
        /// </summary>
        CodecsJpegSaveOptions ICodecsJpegOptions.Save
        {
            get
            {
                return _theObject.Save == null ? null : new CodecsJpegSaveOptions(_theObject.Save);
            }
        }

        /// <summary>
        /// Same null check and per-read wrapper as Save, applied to the nested load options.
        /// </summary>
        CodecsJpegLoadOptions ICodecsJpegOptions.Load
        {
            get
            {
                return _theObject.Load == null ? null : new CodecsJpegLoadOptions(_theObject.Load);
            }
        }

        #endregion
    }

    // Class CodecsJpegSaveOptions
    [Guid("01651093-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsJpegSvOpts")]
    public class CodecsJpegSaveOptions : ObjectSafety, ICodecsJpegSaveOptions
    {
        /// <summary>
        /// Wrapped JPEG save options; usable only after attachment through the internal constructor
        /// or setter.
        /// </summary>
        private Leadtools.Codecs.CodecsJpegSaveOptions _theObject = null;

        public CodecsJpegSaveOptions()
            : base()
        {
        }

        /// <summary>
        /// Used by CodecsJpegOptions.Save to wrap the nested object it reads.
        /// </summary>
        internal CodecsJpegSaveOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsJpegSaveOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Returns the held reference so the assembly can pass it back to Leadtools.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsJpegSaveOptions)value;
            }
        }

        #endregion

        #region ICodecsJpegSaveOptions Members

        /// <summary>
        /// Plain int forwarded unchanged; no range check happens in this wrapper.
        /// </summary>
        int ICodecsJpegSaveOptions.Passes
        {
            get
            {
                return _theObject.Passes;
            }

            set
            {
                _theObject.Passes = value;
            }
        }

        /// <summary>
        /// This flag lives on the save options only; the load options have their own DisableP3, and
        /// setting one does not change the other.
        /// </summary>
        bool ICodecsJpegSaveOptions.DisableP3
        {
            get
            {
                return _theObject.DisableP3;
            }

            set
            {
                _theObject.DisableP3 = value;
            }
        }

        bool ICodecsJpegSaveOptions.SaveOldJtif
        {
            get
            {
                return _theObject.SaveOldJtif;
            }

            set
            {
                _theObject.SaveOldJtif = value;
            }
        }

        bool ICodecsJpegSaveOptions.DisableMmx
        {
            get
            {
                return _theObject.DisableMmx;
            }

            set
            {
                _theObject.DisableMmx = value;
            }
        }

        /// <summary>
        /// Stamp size and depth are three separate setters; this wrapper does not check them
        /// against SaveWithStamp or each other.
        /// </summary>
        int ICodecsJpegSaveOptions.StampBitsPerPixel
        {
            get
            {
                return _theObject.StampBitsPerPixel;
            }

            set
            {
                _theObject.StampBitsPerPixel = value;
            }
        }

        int ICodecsJpegSaveOptions.StampHeight
        {
            get
            {
                return _theObject.StampHeight;
            }

            set
            {
                _theObject.StampHeight = value;
            }
        }

        int ICodecsJpegSaveOptions.StampWidth
        {
            get
            {
                return _theObject.StampWidth;
            }

            set
            {
                _theObject.StampWidth = value;
            }
        }

        bool ICodecsJpegSaveOptions.SaveWithoutTimestamp
        {
            get
            {
                return _theObject.SaveWithoutTimestamp;
            }

            set
            {
                _theObject.SaveWithoutTimestamp = value;
            }
        }

        bool ICodecsJpegSaveOptions.FixedPaletteStamp
        {
            get
            {
                return _theObject.FixedPaletteStamp;
            }

            set
            {
                _theObject.FixedPaletteStamp = value;
            }
        }

        /// <summary>
        /// Turning this on does not fill in any stamp dimensions; those must be set separately.
        /// </summary>
        bool ICodecsJpegSaveOptions.SaveWithStamp
        {
            get
            {
                return _theObject.SaveWithStamp;
            }

            set
            {
                _theObject.SaveWithStamp = value;
            }
        }

        bool ICodecsJpegSaveOptions.JpegStamp
        {
            get
            {
                return _theObject.JpegStamp;
            }

            set
            {
                _theObject.JpegStamp = value;
            }
        }

        bool ICodecsJpegSaveOptions.YccStamp
        {
            get
            {
                return _theObject.YccStamp;
            }

            set
            {
                _theObject.YccStamp = value;
            }
        }

        /// <summary>
        /// Enum cast by underlying number with no validation. The two enums must keep matching
        /// values.
        /// </summary>
        CodecsCmpQualityFactorPredefined ICodecsJpegSaveOptions.CmpQualityFactorPredefined
        {
            get
            {
                return (CodecsCmpQualityFactorPredefined)_theObject.CmpQualityFactorPredefined;
            }

            set
            {
                _theObject.CmpQualityFactorPredefined = (Leadtools.Codecs.CodecsCmpQualityFactorPredefined)value;
            }
        }

        /// <summary>
        /// Stored independently of CmpQualityFactorPredefined; this wrapper does not keep the two
        /// in step.
        /// </summary>
        int ICodecsJpegSaveOptions.QualityFactor
        {
            get
            {
                return _theObject.QualityFactor;
            }

            set
            {
                _theObject.QualityFactor = value;
            }
        }

        #endregion
    }

    // Class CodecsJpegLoadOptions
    [Guid("01651094-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsJpegLdOpts")]
    public class CodecsJpegLoadOptions : ObjectSafety, ICodecsJpegLoadOptions
    {
        /// <summary>
        /// Wrapped JPEG load options; null until attached, and every member throws while null.
        /// </summary>
        private Leadtools.Codecs.CodecsJpegLoadOptions _theObject = null;

        public CodecsJpegLoadOptions()
            : base()
        {
        }

        /// <summary>
        /// Used by CodecsJpegOptions.Load; the cast rejects other types.
        /// </summary>
        internal CodecsJpegLoadOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsJpegLoadOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Exposes the held reference unchanged.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsJpegLoadOptions)value;
            }
        }

        #endregion

        #region ICodecsJpegLoadOptions Members

        /// <summary>
        /// Each load flag here is forwarded one for one with no interplay enforced by the wrapper.
        /// </summary>
        bool ICodecsJpegLoadOptions.UseFastConversion
        {
            get
            {
                return _theObject.UseFastConversion;
            }

            set
            {
                _theObject.UseFastConversion = value;
            }
        }

        bool ICodecsJpegLoadOptions.ForceRgbFile
        {
            get
            {
                return _theObject.ForceRgbFile;
            }

            set
            {
                _theObject.ForceRgbFile = value;
            }
        }

        bool ICodecsJpegLoadOptions.UseBadJpegPredictor
        {
            get
            {
                return _theObject.UseBadJpegPredictor;
            }

            set
            {
                _theObject.UseBadJpegPredictor = value;
            }
        }

        bool ICodecsJpegLoadOptions.ForceCieLab
        {
            get
            {
                return _theObject.ForceCieLab;
            }

            set
            {
                _theObject.ForceCieLab = value;
            }
        }

        /// <summary>
        /// Separate from the save options' DisableP3; each wrapper writes only its own wrapped
        /// object.
        /// </summary>
        bool ICodecsJpegLoadOptions.DisableP3
        {
            get
            {
                return _theObject.DisableP3;
            }

            set
            {
                _theObject.DisableP3 = value;
            }
        }

        bool ICodecsJpegLoadOptions.DisableMmx
        {
            get
            {
                return _theObject.DisableMmx;
            }

            set
            {
                _theObject.DisableMmx = value;
            }
        }

        #endregion
    }
}

#endregion

#region Pcd

namespace PelbeTix
{
    // Class CodecsPcdOptions
    [Guid("01651095-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPcdOpts")]
    public class CodecsPcdOptions : ObjectSafety, ICodecsPcdOptions
    {
        /// <summary>
        /// Container for PCD options; only a load side is exposed.
        /// </summary>
        private Leadtools.Codecs.CodecsPcdOptions _theObject = null;

        /// <summary>
        /// Unattached until TheObject is set from within the assembly.
        /// </summary>
        public CodecsPcdOptions()
            : base()
        {
        }

        /// <summary>
        /// Casts the supplied object to the Leadtools PCD options type, throwing on any other type.
        /// </summary>
        internal CodecsPcdOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPcdOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Returns the held reference; the internal setter replaces it for later calls.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPcdOptions)value;
            }
        }

        #endregion

        #region ICodecsPcdOptions Members

        /// <summary>
        /// Null when the nested load options are null; otherwise a new wrapper is created on every
        /// read.
        /// </summary>
        CodecsPcdLoadOptions ICodecsPcdOptions.Load
        {
            get
            {
                return _theObject.Load == null ? null : new CodecsPcdLoadOptions(_theObject.Load);
            }
        }

        #endregion
    }

    // Class CodecsPcdLoadOptions
    [Guid("01651096-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPcdLdOpts")]
    public class CodecsPcdLoadOptions : ObjectSafety, ICodecsPcdLoadOptions
    {
        /// <summary>
        /// Wrapped PCD load options, reached through CodecsPcdOptions.Load or attached directly.
        /// </summary>
        private Leadtools.Codecs.CodecsPcdLoadOptions _theObject = null;

        public CodecsPcdLoadOptions()
            : base()
        {
        }

        /// <summary>
        /// Wraps the object handed over by CodecsPcdOptions.Load.
        /// </summary>
        internal CodecsPcdLoadOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPcdLoadOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Same internal attach-and-read pattern as every wrapper here.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPcdLoadOptions)value;
            }
        }

        #endregion

        #region ICodecsPcdLoadOptions Members

        /// <summary>
        /// Converts to and from the interop Size on every access; assign a Size to change the
        /// resolution.
        /// </summary>
        Size ICodecsPcdLoadOptions.Resolution
        {
            get
            {
                return new Size(_theObject.Resolution);
            }

            set
            {
                _theObject.Resolution = value.ToSize();
            }
        }

        #endregion
    }
}

#endregion

#region Pdf

namespace PelbeTix
{
    // Class CodecsPdfOptions
    [Guid("01651097-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPdfOpts")]
    public class CodecsPdfOptions : ObjectSafety, ICodecsPdfOptions
    {
        /// <summary>
        /// Container for PDF options: engine status, initial path and nested save and load objects.
        /// </summary>
        private Leadtools.Codecs.CodecsPdfOptions _theObject = null;

        public CodecsPdfOptions()
            : base()
        {
        }

        /// <summary>
        /// A wrong type throws on the cast; null leaves the wrapper unattached.
        /// </summary>
        internal CodecsPdfOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPdfOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Returns or replaces the wrapped PDF options for code inside this assembly.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPdfOptions)value;
            }
        }

        #endregion

        #region ICodecsPdfOptions Members

        /// <summary>
        /// Read-only: the value comes from the wrapped object and cannot be set through this
        /// interface.
        /// </summary>
        bool ICodecsPdfOptions.IsEngineInstalled
        {
            get
            {
                return _theObject.IsEngineInstalled;
            }
        }

        /// <summary>
        /// String forwarded as is in both directions; null is passed through without checks.
        /// </summary>
        string ICodecsPdfOptions.InitialPath
        {
            get
            {
                return _theObject.InitialPath;
            }

            set
            {
                _theObject.InitialPath = value;
            }
        }

        /// <summary>
        /// New save wrapper on each read, or null when the nested object is null.
        /// </summary>
        CodecsPdfSaveOptions ICodecsPdfOptions.Save
        {
            get
            {
                return _theObject.Save == null ? null : new CodecsPdfSaveOptions(_theObject.Save);
            }
        }

        /// <summary>
        /// New load wrapper on each read, or null when the nested object is null.
        /// </summary>
        CodecsPdfLoadOptions ICodecsPdfOptions.Load
        {
            get
            {
                return _theObject.Load == null ? null : new CodecsPdfLoadOptions(_theObject.Load);
            }
        }

        #endregion
    }

    // Class CodecsPdfSaveOptions
    [Guid("01651098-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPdfSvOpts")]
    public class CodecsPdfSaveOptions : ObjectSafety, ICodecsPdfSaveOptions
    {
        /// <summary>
        /// Wrapped PDF save options; attach before use.
        /// </summary>
        private Leadtools.Codecs.CodecsPdfSaveOptions _theObject = null;

        public CodecsPdfSaveOptions()
            : base()
        {
        }

        /// <summary>
        /// Used by CodecsPdfOptions.Save to wrap the nested save object.
        /// </summary>
        internal CodecsPdfSaveOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPdfSaveOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Hands back the wrapped object; internal setter swaps it.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPdfSaveOptions)value;
            }
        }

        #endregion

        #region ICodecsPdfSaveOptions Members

        bool ICodecsPdfSaveOptions.UseImageResolution
        {
            get
            {
                return _theObject.UseImageResolution;
            }

            set
            {
                _theObject.UseImageResolution = value;
            }
        }

        bool ICodecsPdfSaveOptions.LowMemoryUsage
        {
            get
            {
                return _theObject.LowMemoryUsage;
            }

            set
            {
                _theObject.LowMemoryUsage = value;
            }
        }

        /// <summary>
        /// Enum cast by underlying number; the interop and Leadtools enums must keep the same
        /// values.
        /// </summary>
        CodecsPdfTextEncoding ICodecsPdfSaveOptions.TextEncoding
        {
            get
            {
                return (CodecsPdfTextEncoding)_theObject.TextEncoding;
            }

            set
            {
                _theObject.TextEncoding = (Leadtools.Codecs.CodecsPdfTextEncoding)value;
            }
        }

        bool ICodecsPdfSaveOptions.AssembleDocument
        {
            get
            {
                return _theObject.AssembleDocument;
            }

            set
            {
                _theObject.AssembleDocument = value;
            }
        }

        /// <summary>
        /// The document permission flags from here through PrintDocument are independent booleans;
        /// the wrapper sets each alone and checks no combination.
        /// </summary>
        bool ICodecsPdfSaveOptions.FillForm
        {
            get
            {
                return _theObject.FillForm;
            }

            set
            {
                _theObject.FillForm = value;
            }
        }

        bool ICodecsPdfSaveOptions.ModifyAnnotation
        {
            get
            {
                return _theObject.ModifyAnnotation;
            }

            set
            {
                _theObject.ModifyAnnotation = value;
            }
        }

        bool ICodecsPdfSaveOptions.ExtractTextGraphics
        {
            get
            {
                return _theObject.ExtractTextGraphics;
            }

            set
            {
                _theObject.ExtractTextGraphics = value;
            }
        }

        bool ICodecsPdfSaveOptions.ExtractText
        {
            get
            {
                return _theObject.ExtractText;
            }

            set
            {
                _theObject.ExtractText = value;
            }
        }

        bool ICodecsPdfSaveOptions.ModifyDocument
        {
            get
            {
                return _theObject.ModifyDocument;
            }

            set
            {
                _theObject.ModifyDocument = value;
            }
        }

        bool ICodecsPdfSaveOptions.PrintFaithful
        {
            get
            {
                return _theObject.PrintFaithful;
            }

            set
            {
                _theObject.PrintFaithful = value;
            }
        }

        bool ICodecsPdfSaveOptions.PrintDocument
        {
            get
            {
                return _theObject.PrintDocument;
            }

            set
            {
                _theObject.PrintDocument = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged; the wrapper does not check it against whether any password is set.
        /// </summary>
        bool ICodecsPdfSaveOptions.Use128BitEncryption
        {
            get
            {
                return _theObject.Use128BitEncryption;
            }

            set
            {
                _theObject.Use128BitEncryption = value;
            }
        }

        /// <summary>
        /// The string is stored on the wrapped object and the getter returns it unchanged, so any
        /// holder of this wrapper can read it back.
        /// </summary>
        string ICodecsPdfSaveOptions.OwnerPassword
        {
            get
            {
                return _theObject.OwnerPassword;
            }

            set
            {
                _theObject.OwnerPassword = value;
            }
        }

        /// <summary>
        /// Same pass-through as OwnerPassword; the two passwords are set independently.
        /// </summary>
        string ICodecsPdfSaveOptions.UserPassword
        {
            get
            {
                return _theObject.UserPassword;
            }

            set
            {
                _theObject.UserPassword = value;
            }
        }

        #endregion
    }

    // Class CodecsPdfLoadOptions
    [Guid("01651099-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPdfLdOpts")]
    public class CodecsPdfLoadOptions : ObjectSafety, ICodecsPdfLoadOptions
    {
        /// <summary>
        /// Wrapped PDF load options; attach before use.
        /// </summary>
        private Leadtools.Codecs.CodecsPdfLoadOptions _theObject = null;

        public CodecsPdfLoadOptions()
            : base()
        {
        }

        /// <summary>
        /// Used by CodecsPdfOptions.Load; the cast rejects other types.
        /// </summary>
        internal CodecsPdfLoadOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPdfLoadOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Returns or replaces the wrapped load options inside this assembly.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPdfLoadOptions)value;
            }
        }

        #endregion

        #region ICodecsPdfLoadOptions Members

        bool ICodecsPdfLoadOptions.DisableCieColors
        {
            get
            {
                return _theObject.DisableCieColors;
            }

            set
            {
                _theObject.DisableCieColors = value;
            }
        }

        bool ICodecsPdfLoadOptions.DisableCropping
        {
            get
            {
                return _theObject.DisableCropping;
            }

            set
            {
                _theObject.DisableCropping = value;
            }
        }

        /// <summary>
        /// Forwarded as is; the getter returns the stored string unchanged.
        /// </summary>
        string ICodecsPdfLoadOptions.Password
        {
            get
            {
                return _theObject.Password;
            }

            set
            {
                _theObject.Password = value;
            }
        }

        /// <summary>
        /// GraphicsAlpha and TextAlpha are separate ints with no range check in this wrapper.
        /// </summary>
        int ICodecsPdfLoadOptions.GraphicsAlpha
        {
            get
            {
                return _theObject.GraphicsAlpha;
            }

            set
            {
                _theObject.GraphicsAlpha = value;
            }
        }

        int ICodecsPdfLoadOptions.TextAlpha
        {
            get
            {
                return _theObject.TextAlpha;
            }

            set
            {
                _theObject.TextAlpha = value;
            }
        }

        /// <summary>
        /// Int forwarded unchanged; any allowed values are up to the wrapped object.
        /// </summary>
        int ICodecsPdfLoadOptions.DisplayDepth
        {
            get
            {
                return _theObject.DisplayDepth;
            }

            set
            {
                _theObject.DisplayDepth = value;
            }
        }

        /// <summary>
        /// Vertical and horizontal resolution are set separately; changing one leaves the other as
        /// it was.
        /// </summary>
        int ICodecsPdfLoadOptions.YResolution
        {
            get
            {
                return _theObject.YResolution;
            }

            set
            {
                _theObject.YResolution = value;
            }
        }

        int ICodecsPdfLoadOptions.XResolution
        {
            get
            {
                return _theObject.XResolution;
            }

            set
            {
                _theObject.XResolution = value;
            }
        }

        bool ICodecsPdfLoadOptions.UseLibFonts
        {
            get
            {
                return _theObject.UseLibFonts;
            }

            set
            {
                _theObject.UseLibFonts = value;
            }
        }

        #endregion
    }
}

#endregion

#region Png

namespace PelbeTix
{
    // Class CodecsPngOptions
    [Guid("0165109A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPngOpts")]
    public class CodecsPngOptions : ObjectSafety, ICodecsPngOptions
    {
        /// <summary>
        /// Container for PNG options, exposing nested save and load objects.
        /// </summary>
        private Leadtools.Codecs.CodecsPngOptions _theObject = null;

        public CodecsPngOptions()
            : base()
        {
        }

        /// <summary>
        /// Casts to the Leadtools PNG options type; other types throw.
        /// </summary>
        internal CodecsPngOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPngOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Same internal attach-and-read pattern as the other wrappers.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPngOptions)value;
            }
        }

        #endregion

        #region ICodecsPngOptions Members

        /// <summary>
        /// Builds a new save wrapper per read, or returns null when the nested object is null.
        /// </summary>
        CodecsPngSaveOptions ICodecsPngOptions.Save
        {
            get
            {
                return _theObject.Save == null ? null : new CodecsPngSaveOptions(_theObject.Save);
            }
        }

        /// <summary>
        /// Builds a new load wrapper per read. CodecsPngLoadOptions must be declared elsewhere in
        /// the namespace for this to compile.
        /// </summary>
        CodecsPngLoadOptions ICodecsPngOptions.Load
        {
            get
            {
                return _theObject.Load == null ? null : new CodecsPngLoadOptions(_theObject.Load);
            }
        }

        #endregion
    }

    // Class CodecsPngSaveOptions
    [Guid("0165109B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VALNODEXCodecs.CodecsPngSvOpts")]
    public class CodecsPngSaveOptions : ObjectSafety, ICodecsPngSaveOptions
    {
        /// <summary>
        /// Wrapped PNG save options; attach before use.
        /// </summary>
        private Leadtools.Codecs.CodecsPngSaveOptions _theObject = null;

        public CodecsPngSaveOptions()
            : base()
        {
        }

        /// <summary>
        /// Used by CodecsPngOptions.Save to wrap the nested object.
        /// </summary>
        internal CodecsPngSaveOptions(object theObject)
            : base()
        {
            _theObject = (Leadtools.Codecs.CodecsPngSaveOptions)theObject;
        }

        #region IValnodexControl2 Members

        /// <summary>
        /// Returns or replaces the wrapped save options inside this assembly.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }

            internal set
            {
                _theObject = (Leadtools.Codecs.CodecsPngSaveOptions)value;
            }
        }

        #endregion

        #region ICodecsPngSaveOptions Members

        /// <summary>
        /// Int forwarded unchanged; any range limit is applied by the wrapped object, not here.
        /// </summary>
        int ICodecsPngSaveOptions.QualityFactor
        {
            get
            {
                return _theObject.QualityFactor;
            }

            set
            {
                _theObject.QualityFactor = value;
            }
        }

        #endregion
    }
}

#endregion
