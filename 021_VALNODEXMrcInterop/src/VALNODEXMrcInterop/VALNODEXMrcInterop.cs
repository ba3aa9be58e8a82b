/*
 * COM-visible wrappers expose Leadtools MRC segmentation to COM clients. Each wrapper holds one
 * library object in a private field and returns it through TheObject, so wrappers can unwrap one
 * another's arguments before calling the library. A COM client creates a wrapper with the
 * parameterless constructor and then calls Ctor to build the inner object. MrcSegmenter also keeps
 * arrays of segmenters and images: the count properties size them, the index properties fill them,
 * and SaveBitmapList reads them. The segment enumeration callback reaches COM handlers only after
 * EnableEvent has turned it on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Leadtools.Mrc;
using RalteRex;
using PelbeTix;

namespace VALNODEXMrcInterop
{
    #region MrcSegmenterIndexProperty


    /// <summary>
    /// Implementation of MrcSegmenter index property, which allows (Get, Set, Let) the default property with params.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(false), ProgId("VALNODEXMrc.MrcSegmenterIndxProp"), Guid("01651225-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class MrcSegmenterIndexProperty : IMrcSegmenterIndexProperty
    {
        #region Constructors
        /// <summary>
        /// The constructor stores this reference without copying it, so the indexer setter and
        /// CopyFrom write straight into the array that the owning MrcSegmenter keeps in its own
        /// field.
        /// </summary>
        private Leadtools.Mrc.MrcSegmenter[] _segmenters;

        public MrcSegmenterIndexProperty(Leadtools.Mrc.MrcSegmenter[] segmenters)
        {
            _segmenters = segmenters;
        }
        #endregion

        /// <summary>
        /// Default indexed property for COM clients. The getter wraps a stored library segmenter
        /// and the setter unwraps one.
        /// </summary>
        public MrcSegmenter this[int Index]
        {
            get
            {
                try
                {
                    // With no array this returns null instead of throwing. Otherwise every read
                    // builds a fresh wrapper, so two reads of the same index return different
                    // wrapper objects around the same library segmenter.
                    if (_segmenters == null)
                    {
                        return null;
                    }
                    return new MrcSegmenter(_segmenters[Index]);
                }
                catch (Exception Ex)
                {
                    // Any failure, such as an index out of range, is rethrown as ArgumentException
                    // carrying only the message. The original exception type and stack are not
                    // kept as an inner exception.
                    throw new ArgumentException(Ex.Message);
                }
            }
            set
            {
                try
                {
                    // Null is stored as null. A value whose TheObject is not a library segmenter
                    // raises InvalidCastException, and a null array raises NullReferenceException;
                    // both reach the caller as ArgumentException.
                    _segmenters[Index] = value == null ? null : (Leadtools.Mrc.MrcSegmenter)value.TheObject;
                }
                catch (Exception Ex)
                {
                    throw new ArgumentException(Ex.Message);
                }
            }
        }

        /// <summary>
        /// Unwraps entries of a wrapper array into the shared array, writing from DestinationIndex
        /// onward.
        /// </summary>
        void IMrcSegmenterIndexProperty.CopyFrom(ref MrcSegmenter[] Source, int SourceIndex, int DestinationIndex, int Length)
        {
            try
            {
                int i = DestinationIndex;
                for (int j = SourceIndex; j < Length; j++)
                {
                    // Null source entries are skipped without advancing i, so the copied entries
                    // end up packed together. Example: Source {A, null, B}, SourceIndex 0,
                    // DestinationIndex 2, Length 3 writes A to slot 2 and B to slot 3.
                    if (Source[j] != null)
                    {
                        _segmenters[i] = (Leadtools.Mrc.MrcSegmenter)Source[j].TheObject;
                        i++;
                    }
                }
            }
            catch (Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }
        }

        /// <summary>
        /// Wraps stored segmenters into the caller's array from DestinationIndex onward. The
        /// destination must already be long enough, or the index error surfaces as
        /// ArgumentException.
        /// </summary>
        void IMrcSegmenterIndexProperty.CopyTo(ref IMrcSegmenter[] destination, int SourceIndex, int DestinationIndex, int Length)
        {
            try
            {
                int i = DestinationIndex;
                for (int j = SourceIndex; j < Length; j++)
                {
                    // Nulls are not skipped here. A null slot yields a wrapper whose TheObject is
                    // null, not a null element.
                    destination[i] = new MrcSegmenter(_segmenters[j]);
                    i++;
                }
            }
            catch (Exception Ex)
            {
                throw new ArgumentException(Ex.Message);
            }
        }

    }
    #endregion

    #region MrcCompressionOptions

    /// <summary>
    /// COM wrapper for the library's MRC compression settings. Every property reads or writes the
    /// wrapped object directly.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXMrc.MrccmprsionOpts")]
    [Guid("0165127B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class MrcCompressionOptions : RalteRex.ObjectSafety, IMrcCompressionOptions
    {
        private Leadtools.Mrc.MrcCompressionOptions _theObject;

        /// <summary>
        /// Leaves the inner object null. Ctor must run before any property is used, or each access
        /// throws NullReferenceException.
        /// </summary>
        public MrcCompressionOptions()
        {
        }

        /// <summary>
        /// Used when wrapping an existing library object. A null argument is accepted, while an
        /// object of another type throws InvalidCastException.
        /// </summary>
        internal MrcCompressionOptions(object theObject)
        {
            _theObject = (Leadtools.Mrc.MrcCompressionOptions)theObject;
        }

        /// <summary>
        /// Other wrappers read this and cast it back to the library type when passing options into
        /// library calls.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Mrc.MrcCompressionOptions)value;
            }
        }

        #region IMrcCompressionOptions Members

        /// <summary>
        /// Replaces any previously wrapped object, so calling Ctor again discards the earlier
        /// settings.
        /// </summary>
        void IMrcCompressionOptions.Ctor(MrcMaskCompression maskCoder, MrcPictureCompression pictureCoder, int pictureQFactor, MrcGrayscaleCompression2BitCoder grayscale2BitCoder, MrcGrayscaleCompression8BitCoder grayscale8BitCoder, int grayscale8BitFactor, MrcTextCompression2BitCoder text2BitCoder)
        {
            _theObject = new Leadtools.Mrc.MrcCompressionOptions((Leadtools.Mrc.MrcMaskCompression)maskCoder, (Leadtools.Mrc.MrcPictureCompression)pictureCoder, pictureQFactor, (Leadtools.Mrc.MrcGrayscaleCompression2BitCoder)grayscale2BitCoder, (Leadtools.Mrc.MrcGrayscaleCompression8BitCoder)grayscale8BitCoder, grayscale8BitFactor, (Leadtools.Mrc.MrcTextCompression2BitCoder)text2BitCoder);
        }

        MrcTextCompression2BitCoder IMrcCompressionOptions.Text2BitCoder
        {
            get
            {
                // Enum casts map by numeric value, so each interop enum member must carry the same
                // value as its library counterpart. The same holds for every enum property in this
                // namespace.
                return (VALNODEXMrcInterop.MrcTextCompression2BitCoder)_theObject.Text2BitCoder;
            }
            set
            {
                _theObject.Text2BitCoder = (Leadtools.Mrc.MrcTextCompression2BitCoder)value;
            }
        }
        int IMrcCompressionOptions.Grayscale8BitFactor
        {
            get
            {
                return _theObject.Grayscale8BitFactor;
            }
            set
            {
                _theObject.Grayscale8BitFactor = value;
            }
        }
        MrcGrayscaleCompression8BitCoder IMrcCompressionOptions.Grayscale8BitCoder
        {
            get
            {
                return (VALNODEXMrcInterop.MrcGrayscaleCompression8BitCoder)_theObject.Grayscale8BitCoder;
            }
            set
            {
                _theObject.Grayscale8BitCoder = (Leadtools.Mrc.MrcGrayscaleCompression8BitCoder)value;
            }
        }
        MrcGrayscaleCompression2BitCoder IMrcCompressionOptions.Grayscale2BitCoder
        {
            get
            {
                return (VALNODEXMrcInterop.MrcGrayscaleCompression2BitCoder)_theObject.Grayscale2BitCoder;
            }
            set
            {
                _theObject.Grayscale2BitCoder = (Leadtools.Mrc.MrcGrayscaleCompression2BitCoder)value;
            }
        }
        int IMrcCompressionOptions.PictureQualityFactor
        {
            get
            {
                return _theObject.PictureQualityFactor;
            }
            set
            {
                _theObject.PictureQualityFactor = value;
            }
        }
        MrcPictureCompression IMrcCompressionOptions.PictureCoder
        {
            get
            {
                return (VALNODEXMrcInterop.MrcPictureCompression)_theObject.PictureCoder;
            }
            set
            {
                _theObject.PictureCoder = (Leadtools.Mrc.MrcPictureCompression)value;
            }
        }
        MrcMaskCompression IMrcCompressionOptions.MaskCoder
        {
            get
            {
                return (VALNODEXMrcInterop.MrcMaskCompression)_theObject.MaskCoder;
            }
            set
            {
                _theObject.MaskCoder = (Leadtools.Mrc.MrcMaskCompression)value;
            }
        }
        /// <summary>
        /// Each read wraps the library's Empty value in a new wrapper.
        /// </summary>
        MrcCompressionOptions IMrcCompressionOptions.Empty
        {
            get
            {
                return new MrcCompressionOptions(Leadtools.Mrc.MrcCompressionOptions.Empty);
            }
        }
        #endregion
    }
    #endregion

    #region MrcSegmentData

    /// <summary>
    /// COM wrapper for one segment: a rectangle of the image and its segment type.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXMrc.MrcSegmentData")]
    [Guid("0165127C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class MrcSegmentData : RalteRex.ObjectSafety, IMrcSegmentData
    {
        private Leadtools.Mrc.MrcSegmentData _theObject;

        public MrcSegmentData()
        {
        }

        internal MrcSegmentData(object theObject)
        {
            _theObject = (Leadtools.Mrc.MrcSegmentData)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Mrc.MrcSegmentData)value;
            }
        }

        #region IMrcSegmentData Members

        void IMrcSegmentData.Ctor(RalteRex.Rectangle imageSegment, MrcSegmentType segmentType)
        {
            // The RalteRex rectangle is converted to the library's rectangle type before the
            // library object is built.
            _theObject = new Leadtools.Mrc.MrcSegmentData(imageSegment.ToRectangle(), (Leadtools.Mrc.MrcSegmentType)segmentType);
        }
        MrcSegmentType IMrcSegmentData.SegmentType
        {
            get
            {
                return (VALNODEXMrcInterop.MrcSegmentType)_theObject.SegmentType;
            }
            set
            {
                _theObject.SegmentType = (Leadtools.Mrc.MrcSegmentType)value;
            }
        }
        RalteRex.Rectangle IMrcSegmentData.ImageSegment
        {
            get
            {
                // Converted on every read and write, so a client changes the segment area by
                // assigning a whole rectangle back.
                return RalteRex.Rectangle.FromRectangle(_theObject.ImageSegment);
            }
            set
            {
                _theObject.ImageSegment = value.ToRectangle();
            }
        }
        MrcSegmentData IMrcSegmentData.Empty
        {
            get
            {
                return new MrcSegmentData(Leadtools.Mrc.MrcSegmentData.Empty);
            }
        }
        #endregion
    }
    #endregion

    #region MrcSegmenter

    /// <summary>
    /// COM wrapper for the library segmenter. It also raises OnEnumerateSegments to COM event sinks
    /// through IMrcSegmenterEvents.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXMrc.MrcSegmenter")]
    [Guid("0165127D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComSourceInterfaces(typeof(IMrcSegmenterEvents))]
    public class MrcSegmenter : RalteRex.ObjectSafety, IMrcSegmenter
    {
        private Leadtools.Mrc.MrcSegmenter _theObject;
        /// <summary>
        /// Filled through the Segmenters index property and passed, together with _images, to
        /// SaveBitmapList.
        /// </summary>
        private Leadtools.Mrc.MrcSegmenter[] _segmenters;
        /// <summary>
        /// Sized by ImagesCount and handed as an array reference to
        /// RalteRex.RasterImageIndexProperty.
        /// </summary>
        private Leadtools.RasterImage[] _images;
        /// <summary>
        /// Gates both whether EnumerateSegments passes a callback at all and whether the callback
        /// raises OnEnumerateSegments.
        /// </summary>
        private bool _enableMrcEnumerateSegmentsInfo;
        public event MrcEnumerateSegmentsInfoDelegate OnEnumerateSegments;

        public MrcSegmenter()
        {
        }

        internal MrcSegmenter(object theObject)
        {
            _theObject = (Leadtools.Mrc.MrcSegmenter)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Mrc.MrcSegmenter)value;
            }
        }

        #region IMrcSegmenter Members

        /// <summary>
        /// Builds the library segmenter. A null image wrapper passes null to the library.
        /// </summary>
        void IMrcSegmenter.Ctor(RalteRex.RasterImage image, string fileName)
        {
            _theObject = new Leadtools.Mrc.MrcSegmenter(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName);
        }
        void IMrcSegmenter.Ctor(RalteRex.RasterImage image, RalteRex.RasterColor backColor, RalteRex.RasterColor foreColor)
        {
            _theObject = new Leadtools.Mrc.MrcSegmenter(image == null ? null : (Leadtools.RasterImage)image.TheObject, backColor.ToColor(), foreColor.ToColor());
        }
        void IMrcSegmenter.SegmentImage(RalteRex.RasterImage image, MrcSegmentImageOptions options)
        {
            // Segments the image into the wrapped segmenter's segment list using the unwrapped
            // options.
            _theObject.SegmentImage(image == null ? null : (Leadtools.RasterImage)image.TheObject, (Leadtools.Mrc.MrcSegmentImageOptions)options.TheObject);
        }
        int IMrcSegmenter.AddSegment(RalteRex.RasterImage image, MrcSegmentData data)
        {
            return _theObject.AddSegment(image == null ? null : (Leadtools.RasterImage)image.TheObject, (Leadtools.Mrc.MrcSegmentData)data.TheObject);
        }
        int IMrcSegmenter.EnumerateSegments()
        {
            // With the event disabled, no callback is given to the library. With it enabled, the
            // private MrcEnumerateSegmentsInfo method is wrapped as the library delegate.
            return _theObject.EnumerateSegments(_enableMrcEnumerateSegmentsInfo == false ? null : new Leadtools.Mrc.MrcEnumerateSegmentsInfo(MrcEnumerateSegmentsInfo));
        }
        void IMrcSegmenter.SetSegmentData(RalteRex.RasterImage image, int id, MrcSegmentData data)
        {
            _theObject.SetSegmentData(image == null ? null : (Leadtools.RasterImage)image.TheObject, id, (Leadtools.Mrc.MrcSegmentData)data.TheObject);
        }
        void IMrcSegmenter.DeleteSegment(int id)
        {
            _theObject.DeleteSegment(id);
        }
        void IMrcSegmenter.CombineSegments(int id1, int id2, MrcCombineSegmentFlags flags, int factor)
        {
            _theObject.CombineSegments(id1, id2, (Leadtools.Mrc.MrcCombineSegmentFlags)flags, factor);
        }
        /// <summary>
        /// Wraps the library clone, returning null when the library returns null.
        /// </summary>
        MrcSegmenter IMrcSegmenter.Clone()
        {
            Leadtools.Mrc.MrcSegmenter segmenter = _theObject.Clone();
            return segmenter == null ? null : new MrcSegmenter(segmenter);
        }
        void IMrcSegmenter.SaveImage(RalteRex.RasterImage image, string fileName, MrcImageFormat format, MrcCompressionOptions options, PelbeTix.RasterCodecs codecs)
        {
            // Null image and codec wrappers pass through as null; format and options are unwrapped
            // or cast for the library.
            _theObject.SaveImage(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, (Leadtools.Mrc.MrcImageFormat)format, (Leadtools.Mrc.MrcCompressionOptions)options.TheObject, codecs == null ? null : (Leadtools.Codecs.RasterCodecs)codecs.TheObject);
        }
        void IMrcSegmenter.SaveImageT44(RalteRex.RasterImage image, string fileName, MrcT44ImageFormat format, MrcCompressionOptions options, PelbeTix.RasterCodecs codecs)
        {
            _theObject.SaveImageT44(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, (Leadtools.Mrc.MrcT44ImageFormat)format, (Leadtools.Mrc.MrcCompressionOptions)options.TheObject, codecs == null ? null : (Leadtools.Codecs.RasterCodecs)codecs.TheObject);
        }
        RalteRex.RasterImage IMrcSegmenter.LoadImage(string fileName, int pageNumber)
        {
            // Static library call, so this works even before Ctor has built an inner segmenter.
            Leadtools.RasterImage image = Leadtools.Mrc.MrcSegmenter.LoadImage(fileName, pageNumber);
            return image == null ? null : new RalteRex.RasterImage(image);
        }
        int IMrcSegmenter.GetPagesCount(string fileName)
        {
            return Leadtools.Mrc.MrcSegmenter.GetPagesCount(fileName);
        }
        void IMrcSegmenter.Save(string fileName)
        {
            _theObject.Save(fileName);
        }
        /// <summary>
        /// Saves a list of segmenters and images with a static library call. It reads only the two
        /// arrays, not _theObject.
        /// </summary>
        void IMrcSegmenter.SaveBitmapList(string fileName, MrcImageListFormat format, MrcCompressionOptions options)
        {
            int i;
            List<Leadtools.Mrc.MrcSegmenter> segmenters = new List<Leadtools.Mrc.MrcSegmenter>();
            List<Leadtools.RasterImage> images =new List<Leadtools.RasterImage>();
            // A null array counts as zero entries, so the library receives empty lists rather than
            // null.
            for(i=0; i< (_segmenters == null ? 0: _segmenters.Length); i++)
            {
                segmenters.Add(_segmenters[i]);
            }
            for (i = 0; i < (_images == null ? 0 : _images.Length); i++)
            {
                images.Add(_images[i]);
            }
            Leadtools.Mrc.MrcSegmenter.SaveBitmapList(segmenters, images, fileName, (Leadtools.Mrc.MrcImageListFormat)format, (Leadtools.Mrc.MrcCompressionOptions)options.TheObject);
         }
        /// <summary>
        /// Disposes the library segmenter only. The wrapper itself stays usable for static calls
        /// such as LoadImage.
        /// </summary>
        void IMrcSegmenter.Dispose()
        {
            _theObject.Dispose();
        }
        RalteRex.IRasterImageIndexProperty IMrcSegmenter.Images
        {
            get
            {
                if (_images == null)
                {
                    return null;
                }
                // The index property receives the array reference itself; until ImagesCount is
                // set, this returns null.
                return new RalteRex.RasterImageIndexProperty(_images);
            }
        }
        int IMrcSegmenter.ImagesCount
        {
            get
            {
                if (_images != null)
                {
                    return _images.Length;
                }
                return 0;
            }
            set
            {
                // Allocates a new empty array, discarding all images stored before. A negative
                // count throws OverflowException.
                _images = new Leadtools.RasterImage[value];
            }
        }
        IMrcSegmenterIndexProperty IMrcSegmenter.Segmenters
        {
            get
            {
                if (_segmenters == null)
                {
                    return null;
                }
                // Each read returns a new index property over the same array, so writes through
                // any of them land in _segmenters.
                return new MrcSegmenterIndexProperty(_segmenters);
            }
        }
        int IMrcSegmenter.SegmentersCount
        {
            get
            {
                if (_segmenters != null)
                {
                    return _segmenters.Length;
                }
                return 0;
            }
            set
            {
                // Allocates a new array of null slots, dropping earlier segmenters. Entries must
                // then be set through Segmenters before SaveBitmapList.
                _segmenters = new Leadtools.Mrc.MrcSegmenter[value];
            }
        }

        /// <summary>
        /// Library callback for each enumerated segment. It wraps the segment handle and data in
        /// new wrappers for COM handlers.
        /// </summary>
        private bool MrcEnumerateSegmentsInfo(Leadtools.Mrc.MrcSegmenter segmentHandle, Leadtools.Mrc.MrcSegmentData data, int id)
        {
            if (_enableMrcEnumerateSegmentsInfo && OnEnumerateSegments != null)
                OnEnumerateSegments(new MrcSegmenter(segmentHandle), new MrcSegmentData(data), id);
            // Returns the current flag to the library, so disabling the event from a handler makes
            // the next return value false.
            return _enableMrcEnumerateSegmentsInfo;
        }

        /// <summary>
        /// Only OnEnumerateSegments is recognised; other IDs leave the flag unchanged. Enable the
        /// event before calling EnumerateSegments, since that call decides whether to pass a
        /// callback.
        /// </summary>
        void IMrcSegmenter.EnableEvent(MrcSegmenterEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case MrcSegmenterEventsIDs.OnEnumerateSegments:
                    _enableMrcEnumerateSegmentsInfo = true;
                    break;
            }
        }

        void IMrcSegmenter.DisableEvent(MrcSegmenterEventsIDs EventNameStringId)
        {
            switch (EventNameStringId)
            {
                case MrcSegmenterEventsIDs.OnEnumerateSegments:
                    _enableMrcEnumerateSegmentsInfo = false;
                    break;
            }
        }
        #endregion
    }

    #endregion

    #region MrcSegmentImageOptions

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXMrc.MrcSegmentImgOpts")]
    [Guid("0165127F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class MrcSegmentImageOptions : RalteRex.ObjectSafety, IMrcSegmentImageOptions
    {
        private Leadtools.Mrc.MrcSegmentImageOptions _theObject;

        public MrcSegmentImageOptions()
        {
        }

        internal MrcSegmentImageOptions(object theObject)
        {
            _theObject = (Leadtools.Mrc.MrcSegmentImageOptions)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Mrc.MrcSegmentImageOptions)value;
            }
        }

        #region IMrcSegmentImageOptions Members

        void IMrcSegmentImageOptions.Ctor(int cleanSize, int segmentQuality, int colorThreshold, int backgroundThreshold, int combineThreshold, MrcSegmentImageFlags flags)
        {
            _theObject = new Leadtools.Mrc.MrcSegmentImageOptions(cleanSize, segmentQuality, colorThreshold, backgroundThreshold, combineThreshold, (Leadtools.Mrc.MrcSegmentImageFlags)flags);
        }

        MrcSegmentImageFlags IMrcSegmentImageOptions.Flags
        {
            get
            {
                return (VALNODEXMrcInterop.MrcSegmentImageFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.Mrc.MrcSegmentImageFlags)value;
            }
        }
        int IMrcSegmentImageOptions.CombineThreshold
        {
            get
            {
                return _theObject.CombineThreshold;
            }
            set
            {
                _theObject.CombineThreshold = value;
            }
        }
        int IMrcSegmentImageOptions.BackgroundThreshold
        {
            get
            {
                return _theObject.BackgroundThreshold;
            }
            set
            {
                _theObject.BackgroundThreshold = value;
            }
        }
        int IMrcSegmentImageOptions.ColorThreshold
        {
            get
            {
                return _theObject.ColorThreshold;
            }
            set
            {
                _theObject.ColorThreshold = value;
            }
        }
        int IMrcSegmentImageOptions.SegmentQuality
        {
            get
            {
                return _theObject.SegmentQuality;
            }
            set
            {
                _theObject.SegmentQuality = value;
            }
        }
        int IMrcSegmentImageOptions.CleanSize
        {
            get
            {
                return _theObject.CleanSize;
            }
            set
            {
                _theObject.CleanSize = value;
            }
        }
        MrcSegmentImageOptions IMrcSegmentImageOptions.Empty
        {
            get
            {
                return new MrcSegmentImageOptions(Leadtools.Mrc.MrcSegmentImageOptions.Empty);
            }
        }
        #endregion
    }
    #endregion
}
