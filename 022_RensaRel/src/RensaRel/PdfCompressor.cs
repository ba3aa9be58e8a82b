/*
 * Wraps Leadtools PDF compressor types behind COM-facing interfaces so callers can build
 * compressed PDFs from raster images. Each wrapper holds one Leadtools object in _theObject and
 * exposes it as TheObject. Other wrappers cast TheObject back to the Leadtools type when one
 * wrapper is passed to another. For segmented output, a caller sets SegmentsInfoCount on
 * PdfCompressor, which allocates the segment array. It then fills that array through the
 * SegmentsInfo index property and calls InsertSegments, which hands the same array to Leadtools.
 * The segment-image event is forwarded only between EnableEvent and DisableEvent, and the caller
 * can cancel each segment.
 */
namespace RensaRel
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    //------------------ Class Declaration ---------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXPdf.PdfcmprsorSegmentsInfoIndxProp")]
    [ComVisible(false)]
    [Guid("01651226-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class PdfCompressorSegmentsInfoIndexProperty : IPdfCompressorSegmentsInfoIndexProperty
    {
        //------------------ Properties Declaration ----------------
		private Leadtools.Pdf.PdfCompressorSegmentsInfo[] _segmentInfo;

        /// <summary>
        /// Only the array reference is stored, not a copy, so writes through the indexer or
        /// CopyFrom land in the caller's array; for PdfCompressor that is its _segmentsInfo.
        /// </summary>
        public PdfCompressorSegmentsInfoIndexProperty(Leadtools.Pdf.PdfCompressorSegmentsInfo[] segmentInfo)
        {
            _segmentInfo = segmentInfo;
        }

        //------------------ Properties Implementation -------------
        public PdfCompressorSegmentsInfo this[int Index]
        {
            get
            {
                try
                {
                    // A null slot reads back as null; otherwise each read builds a new wrapper, so
                    // two reads of one index give distinct wrapper objects over the same Leadtools
                    // element.
                    if (_segmentInfo[Index] == null)
                        return null;
                    return new PdfCompressorSegmentsInfo(_segmentInfo[Index]);
                }
                catch (Exception e)
                {
                    // Any failure, including an index outside the array, is rethrown as
                    // ArgumentException carrying only the original message; the original exception
                    // type and stack are not kept.
                    throw new ArgumentException(e.Message);
                }
            }
            set
            {
                try
                {
                    // Assigning null clears the slot. Any other value must wrap a Leadtools
                    // segment object, or the cast fails and surfaces as ArgumentException.
                    _segmentInfo[Index] = value == null ? null : (Leadtools.Pdf.PdfCompressorSegmentsInfo)(value.TheObject);
                }
                catch (Exception e)
                {
                    throw new ArgumentException(e.Message);
                }
            }
        }

        //------------------ Methods Implementations -------------------
        void IPdfCompressorSegmentsInfoIndexProperty.CopyFrom(ref PdfCompressorSegmentsInfo[] source, int sourceIndex,
                int destinationIndex,
        int length)
        {
            // If the packed writes run past the end of _segmentsInfo, the out-of-range error
            // becomes ArgumentException, and entries already copied before the failure stay in
            // place.
            try
            {
                int i;
                int j;
                i = destinationIndex;
                // The loop stops when j reaches sourceIndex + length, so length is a count of
                // entries read from source. Null entries are skipped without advancing i, so
                // the destination stays packed: source {A, null, B} with destinationIndex 0 fills
                // slots 0 and 1.
                for (j = sourceIndex; j < sourceIndex + length; j++)
                {
                    if (source[j] != null)
                    {
                        _segmentInfo[i] = (Leadtools.Pdf.PdfCompressorSegmentsInfo)(source[j].TheObject);
                        i++;
                    }
                }
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        void IPdfCompressorSegmentsInfoIndexProperty.CopyTo(ref IPdfCompressorSegmentsInfo[] destination, int sourceIndex,
            int destinationIndex,
        int length)
        {
            // The destination must already hold destinationIndex + length slots; entries written
            // before an out-of-range failure remain.
            try
            {
                int i;
                int j;

                i = destinationIndex;
                // Same count rule as CopyFrom: j runs from sourceIndex up to sourceIndex + length. Null
                // slots are not skipped here; each one is still wrapped in a new object.
                for (j = sourceIndex; j < sourceIndex + length; j++)
                {
                    // For a null slot, the new wrapper's TheObject is null, unlike the indexer
                    // getter, which returns null itself.
                    destination[i] = new PdfCompressorSegmentsInfo(_segmentInfo[j]);
                    i++;
                }
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
   };


    //##############################################################################################
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(IPdfCompressorEvents))]
    [ProgId("VALNODEXPdf.Pdfcmprsor")]
    [Guid("01651281-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class PdfCompressor : ObjectSafety, IPdfCompressor
    {
        //------------------ Properties Declaration ----------------
		private Leadtools.Pdf.PdfCompressor _theObject;
        /// <summary>
        /// Stays null until SegmentsInfoCount is set; InsertSegments passes whatever array is here
        /// at call time.
        /// </summary>
        private Leadtools.Pdf.PdfCompressorSegmentsInfo[] _segmentsInfo;
        /// <summary>
        /// Raised only from MySegmentImageEventHandler, and only while the Leadtools event is
        /// subscribed through EnableEvent.
        /// </summary>
        public event SegmentImageDelegate OnSegmentImage;

        //------------------ CTOR & DTOR  ---------------------------
        public PdfCompressor()
        {
            _theObject = new Leadtools.Pdf.PdfCompressor();
        }


        /// <summary>
        /// The argument must be a Leadtools PdfCompressor, or the cast throws InvalidCastException.
        /// </summary>
        internal PdfCompressor(object theObject)
        {
            _theObject = (Leadtools.Pdf.PdfCompressor)theObject;
        }

        //------------------ Properties Implementation -------------
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            set
            {
                // Replacing the wrapped compressor leaves any event subscription attached to the
                // old one, so EnableEvent has to be called again for the new object.
                _theObject = (Leadtools.Pdf.PdfCompressor)value;
            }
        }

        //------------------ Methods Implementations -------------------
        void IPdfCompressor.Insert(RalteRex.RasterImage image)
        {
		    // A null image is forwarded to Leadtools as null rather than being rejected here.
		    _theObject.Insert(image == null ? null : (Leadtools.RasterImage)image.TheObject);
        }
        void IPdfCompressor.Insert(RalteRex.RasterImage image, PdfCompressorOptions options)
        {
		    // Unlike image, options is not null-checked; its TheObject is read directly, so the
		    // caller must pass a non-null options wrapper.
		    _theObject.Insert(image == null ? null : (Leadtools.RasterImage)image.TheObject, (Leadtools.Pdf.PdfCompressorOptions)options.TheObject);
        }
        void IPdfCompressor.SetCompression(PdfCompressorCompressionTypes CompressionTypes)
        {
		    // The compression settings are read from the wrapped object at call time, so they must
		    // be set before Write for them to be used.
		    _theObject.SetCompression((Leadtools.Pdf.PdfCompressorCompressionTypes)CompressionTypes.TheObject);
        }
        void IPdfCompressor.Write(string outputFileName)
        {
		    _theObject.Write(outputFileName);
        }
        void IPdfCompressor.InsertSegments(RalteRex.RasterImage image, bool isThereBackGround, RalteRex.RasterColor backgroundColor)
        {
		    // Segments are taken from _segmentsInfo, not from an argument, so SegmentsInfoCount
		    // and the SegmentsInfo entries must be filled first. Any null slots are passed through
		    // as they are, and backgroundColor is unwrapped without a null check.
		    _theObject.InsertSegments(image == null ? null : (Leadtools.RasterImage)image.TheObject, _segmentsInfo, isThereBackGround, (Leadtools.RasterColor)(backgroundColor.TheObject));
        }
        void IPdfCompressor.Dispose()
        {
		    // Only the Leadtools compressor is disposed; this wrapper still holds its reference
		    // afterwards.
		    _theObject.Dispose();
        }
        void IPdfCompressor.EnableEvent(PdfCompressorEventsIDs EventNameStringId)
        {

		    // Each call adds one more subscription, so enabling twice makes OnSegmentImage fire
		    // twice per segment. IDs other than OnSegmentImage are ignored.
		    switch (EventNameStringId)
		    {
		    case PdfCompressorEventsIDs.OnSegmentImage://onSegmentImage
			    _theObject.SegmentImage += new EventHandler<Leadtools.Pdf.PdfCompressorSegmentImageEventArgs> (MySegmentImageEventHandler); 
			    break;
		    }
        }
        void IPdfCompressor.DisableEvent(PdfCompressorEventsIDs EventNameStringId)
        {

		    switch (EventNameStringId)
		    {
		    case PdfCompressorEventsIDs.OnSegmentImage://onSegmentImage
			    // The new delegate has the same target and method as the one added, so delegate
			    // equality lets -= remove one earlier subscription.
			    _theObject.SegmentImage -= new EventHandler<Leadtools.Pdf.PdfCompressorSegmentImageEventArgs> (MySegmentImageEventHandler); 
			    break;
		    }
        }

        private void MySegmentImageEventHandler(object sender, Leadtools.Pdf.PdfCompressorSegmentImageEventArgs e)
        {
            // With no COM subscribers, e.Cancel is left as Leadtools set it.
            if (OnSegmentImage != null)
            {
                // A property cannot be passed by ref, so Cancel is copied to a local, passed to
                // the handlers, and then written back so a handler's choice to cancel reaches
                // Leadtools.
                bool Cancel = e.Cancel;
                OnSegmentImage(ref Cancel, new PdfCompressorSegmentsInfo(e.Segment), e.Page);
                e.Cancel = Cancel;
            }

        }

        IPdfCompressorSegmentsInfoIndexProperty IPdfCompressor.SegmentsInfo
        {
            get
            {
                // Before SegmentsInfoCount is set, SegmentsInfo returns null rather than an empty
                // indexer.
                if (_segmentsInfo == null)
                {
                    return null;
                }
                // The indexer shares _segmentsInfo, so values set through it are what
                // InsertSegments sends.
                return new PdfCompressorSegmentsInfoIndexProperty(_segmentsInfo);
            }
        }
        int IPdfCompressor.SegmentsInfoCount
        {
            get
            {
                // An unset array and a count of 0 both read as 0; only the unset case makes
                // SegmentsInfo return null.
                return _segmentsInfo != null ? _segmentsInfo.Length : 0;
            }
            set
            {
                // Each set allocates a fresh array with all slots null and drops any segments
                // already stored. A negative value makes the array allocation throw
                // OverflowException.
                _segmentsInfo = new Leadtools.Pdf.PdfCompressorSegmentsInfo[value];
            }
        }

    };


    //##############################################################################################
    [ProgId("VALNODEXPdf.PdfcmprsorcmprsionTyps")]
    [ComVisible(true)]
    [Guid("01651282-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PdfCompressorCompressionTypes : ObjectSafety, IPdfCompressorCompressionTypes
    {
        //------------------ Properties Declaration ----------------
		private Leadtools.Pdf.PdfCompressorCompressionTypes _theObject;

        //------------------ CTOR & DTOR  ---------------------------
		public PdfCompressorCompressionTypes()
		{
		}
        /// <summary>
        /// Used by Empty; the parameterless constructor leaves _theObject at its default until
        /// TheObject is assigned internally.
        /// </summary>
        internal PdfCompressorCompressionTypes(object theObject)
        {
		    _theObject = (Leadtools.Pdf.PdfCompressorCompressionTypes)theObject;
        }

        //------------------ Properties Implementation -------------
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Pdf.PdfCompressorCompressionTypes)value;
            }
        }

        EnabledCompressionsFlags IPdfCompressorCompressionTypes.Flags
        {
            get
            {
                // The flags are converted by numeric value, not by name, in both directions.
                return (RensaRel.EnabledCompressionsFlags)_theObject.Flags;
            }
            set
            {
			    _theObject.Flags = (Leadtools.Pdf.EnabledCompressionsFlags)value;
            }
        }
        int IPdfCompressorCompressionTypes.QFactor
        {
            get
            {
                // QFactor is passed through unchanged; no range checking is done here.
                return _theObject.QFactor;
            }
            set
            {
			    _theObject.QFactor = value;
            }
        }
        PdfCompressorPictureCompression IPdfCompressorCompressionTypes.CompPicture
        {
            get
            {
                return (RensaRel.PdfCompressorPictureCompression)_theObject.CompPicture;
            }
            set
            {
			    _theObject.CompPicture = (Leadtools.Pdf.PdfCompressorPictureCompression)value;
            }
        }
        PdfCompressor2BitCompression IPdfCompressorCompressionTypes.Comp2Bit
        {
            get
            {
                return (RensaRel.PdfCompressor2BitCompression)_theObject.Comp2Bit;
            }
            set
            {
			    _theObject.Comp2Bit = (Leadtools.Pdf.PdfCompressor2BitCompression)value;
            }
        }
        PdfCompressor1BitCompression IPdfCompressorCompressionTypes.Comp1Bit
        {
            get
            {
                return (RensaRel.PdfCompressor1BitCompression)_theObject.Comp1Bit;
            }
            set
            {
			    _theObject.Comp1Bit = (Leadtools.Pdf.PdfCompressor1BitCompression)value;
            }
        }

        PdfCompressorCompressionTypes IPdfCompressorCompressionTypes.Empty
        {
            get
            {
                // Each read returns a new wrapper around the Leadtools Empty value.
                return new PdfCompressorCompressionTypes(Leadtools.Pdf.PdfCompressorCompressionTypes.Empty);
            }
        }
    };



    //##############################################################################################
    [ComVisible(true)]
    [Guid("01651283-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXPdf.PdfcmprsorOpts")]
    public class PdfCompressorOptions : ObjectSafety, IPdfCompressorOptions
    {
        //------------------ Properties Declaration ----------------
		private Leadtools.Pdf.PdfCompressorOptions _theObject;

        //------------------ CTOR & DTOR  ---------------------------
        public PdfCompressorOptions()
        {
        }
        /// <summary>
        /// Used by Empty; the public constructor assigns nothing, so a caller-built instance wraps
        /// only the field's default.
        /// </summary>
        internal PdfCompressorOptions(object theObject)
        {
		    _theObject = (Leadtools.Pdf.PdfCompressorOptions)theObject;
        }

        //------------------ Properties Implementation -------------
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Pdf.PdfCompressorOptions)value;
            }
        }

        SegmentationOptionsFlags IPdfCompressorOptions.Flags
        {
            get
            {
                // The segmentation flags are converted by numeric value between the two enum
                // types.
                return (RensaRel.SegmentationOptionsFlags)_theObject.Flags;
            }
            set
            {
			    _theObject.Flags = (Leadtools.Pdf.SegmentationOptionsFlags)value;
            }
        }
        int IPdfCompressorOptions.CombineThreshold
        {
            get
            {
                // The thresholds, quality and clean size below are passed through unchanged, with
                // no range checks at this layer.
                return _theObject.CombineThreshold;
            }
            set
            {
			    _theObject.CombineThreshold = value;
            }
        }
        int IPdfCompressorOptions.BackGroundThreshold
        {
            get
            {
                return _theObject.BackGroundThreshold;
            }
            set
            {
			    _theObject.BackGroundThreshold = value;
            }
        }
        int IPdfCompressorOptions.ColorThreshold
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
        int IPdfCompressorOptions.SegmentQuality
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
        int IPdfCompressorOptions.CleanSize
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
        PdfCompressorOutputQuality IPdfCompressorOptions.OutputQuality
        {
            get
            {
                // The quality enums are converted by numeric value in both directions.
                return (RensaRel.PdfCompressorOutputQuality)_theObject.OutputQuality;
            }
            set
            {
			    _theObject.OutputQuality = (Leadtools.Pdf.PdfCompressorOutputQuality)value;
            }
        }
        PdfCompressorImageQuality IPdfCompressorOptions.ImageQuality
        {
            get
            {
                return (RensaRel.PdfCompressorImageQuality)_theObject.ImageQuality;
            }
            set
            {
			    _theObject.ImageQuality = (Leadtools.Pdf.PdfCompressorImageQuality)value;
            }
        }

        PdfCompressorOptions IPdfCompressorOptions.Empty
        {
            get
            {
                // Each read builds a new wrapper around the Leadtools Empty options.
                return new PdfCompressorOptions(Leadtools.Pdf.PdfCompressorOptions.Empty);
            }
        }
    };



    //##############################################################################################
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXPdf.PdfcmprsorSegmentsInfo")]
    [ComVisible(true)]
    [Guid("01651285-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public class PdfCompressorSegmentsInfo : ObjectSafety, IPdfCompressorSegmentsInfo
    {
        //------------------ Properties Declaration ----------------
		private Leadtools.Pdf.PdfCompressorSegmentsInfo _theObject;

        //------------------ CTOR & DTOR  ---------------------------
        public PdfCompressorSegmentsInfo()
        {
		    // Unlike the options and compression-type wrappers, this constructor creates a fresh
		    // Leadtools object, so a caller-built segment is ready to fill.
		    _theObject = new Leadtools.Pdf.PdfCompressorSegmentsInfo();
        }
        internal PdfCompressorSegmentsInfo(object theObject)
        {
		    _theObject = (Leadtools.Pdf.PdfCompressorSegmentsInfo)theObject;
        }

        //------------------ Properties Implementation -------------
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.Pdf.PdfCompressorSegmentsInfo)value;
            }
        }

        int IPdfCompressorSegmentsInfo.ValidColors
        {
            get
            {
                // ValidColors is stored independently; nothing here keeps it in step with
                // ColorsCount.
                return _theObject.ValidColors;
            }
            set
            {
			    _theObject.ValidColors = value;
            }
        }
        IRasterColorIndexProperty IPdfCompressorSegmentsInfo.Colors
        {
            get
            {
                // The indexer is built over the current Colors array, so replacing the array
                // through ColorsCount leaves older indexers on the old array.
                return new RasterColorIndexProperty(_theObject.Colors);
            }
        }
        SegmentTypeFlags IPdfCompressorSegmentsInfo.Type
        {
            get
            {
                return (RensaRel.SegmentTypeFlags)_theObject.Type;
            }
            set
            {
			    _theObject.Type = (Leadtools.Pdf.SegmentTypeFlags)value;
            }
        }
        Rectangle IPdfCompressorSegmentsInfo.Rectangle
        {
            get
            {
                // The Leadtools rectangle is converted on every get and set, in both directions.
                return Rectangle.FromRectangle(_theObject.Rectangle);
            }
            set
            {
			    _theObject.Rectangle = value.ToRectangle();
            }
        }

        int IPdfCompressorSegmentsInfo.ColorsCount
        {
            get
            {
                // Colors.Length is read directly, so the count reflects the array last assigned.
                return _theObject.Colors.Length;
            }
            set
            {
			    // Setting the count replaces Colors with a new array of default colours, for
			    // example 4 gives four empty slots, and any colours set before are discarded.
			    _theObject.Colors = new Leadtools.RasterColor[value];
            }
        }
    };
}
