/*
 * Exposes an image codec library to COM clients through one class that implements IRasterCodecs
 * and forwards almost every call to a wrapped Leadtools.Codecs.RasterCodecs instance. Arguments
 * are converted on the way in by casting local enums by value and unwrapping local wrappers
 * through TheObject, and results are wrapped again on the way out. COM cannot pass arrays or
 * native pointers, so array inputs and outputs are kept in private fields. Clients size these
 * fields with the matching ...Count setters, fill or read them through index-property objects, and
 * then call the method that uses them. Library events and callbacks are relayed only after
 * EnableEvent is called, and native buffers are copied into those same fields before the COM event
 * is raised.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.Codecs;
using System.IO;

#pragma warning disable 0414

namespace PelbeTix
{
   /// <summary>
   /// With ClassInterfaceType.None, COM clients see only the IRasterCodecs interface.
   /// ComSourceInterfaces exposes the public events below as the outgoing event interface
   /// IRasterCodecsEvents, so each event's name and signature must match a member of that
   /// interface.
   /// </summary>
   [ComVisible(true)]
   [Guid("01651072-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXCodecs.RasCodecs")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComSourceInterfaces(typeof(IRasterCodecsEvents))]
   public class RasterCodecs : ObjectSafety, IRasterCodecs
   {
      #region Private Members
      /// <summary>
      /// The wrapped codec instance. It is null until Startup runs, the internal constructor gets
      /// an object, or TheObject is set. Every IRasterCodecs member dereferences it without a
      /// check, so calls made before any of these throw NullReferenceException.
      /// </summary>
      Leadtools.Codecs.RasterCodecs _theObject;
      /// <summary>
      /// Holds the result of GetCodecsInformation so the client can read it through
      /// CodecsInformation. It can also be resized through CodecsInformationCount, and
      /// SetCodecsInformation sends it back to the library.
      /// </summary>
      Leadtools.Codecs.CodecsCodecInformation[] _codecsInfo;
      /// <summary>
      /// The buffer FeedLoad reads from. The client allocates it with FeedLoadDataCount and writes
      /// bytes through FeedLoadData before each FeedLoad call.
      /// </summary>
      byte[] _feedLoadData;
      /// <summary>
      /// WriteMarkers writes this collection. ReadMarkers replaces it, and MarkersCount rebuilds
      /// it, so the client can either edit markers that were read or build a new list.
      /// </summary>
      Leadtools.RasterCollection<Leadtools.RasterMarkerMetadata> _markers;
      /// <summary>
      /// WriteTags writes this collection. It is built only by TagsCount, which fills it with null
      /// slots that the client fills through Tags.
      /// </summary>
      Leadtools.RasterCollection<Leadtools.RasterTagMetadata> _tags;
      /// <summary>
      /// Same role as _tags, but for geo keys: GeoKeysCount builds it and WriteGeoKeys writes it.
      /// </summary>
      Leadtools.RasterCollection<Leadtools.RasterTagMetadata> _geoKeys;
      /// <summary>
      /// CommentsCount builds this collection and WriteComments writes it. ReadComment returns a
      /// single wrapper and does not store its result here.
      /// </summary>
      Leadtools.RasterCollection<Leadtools.RasterCommentMetadata> _comments;
      /// <summary>
      /// Shared two ways. The transform-marker callback copies each incoming marker into it, and
      /// WriteTransformMarker reads a slice of it. A client can also fill it after sizing it with
      /// TransformMarkersDataCount.
      /// </summary>
      byte[] _transformMarkersData;
      /// <summary>
      /// The output buffer handed to StartCompress. The compress-data callback also copies each
      /// compressed chunk into it, and CompressedData exposes it to the client.
      /// </summary>
      byte[] _compressesData;
      /// <summary>
      /// The source bytes for Compress. They are always read from offset 0, after the client sizes
      /// the buffer with DataToCompressCount and fills it.
      /// </summary>
      byte[] _dataToCompress;
      /// <summary>
      /// The source bytes for Decompress, which passes its own offset and length into this array.
      /// </summary>
      byte[] _dataToDecompress;
      /// <summary>
      /// Filled only by GetPcdResolution. It is read-only to the client, because
      /// PcdResolutionsCount has no setter.
      /// </summary>
      int[] _pcdResolutions;
      /// <summary>
      /// Sized by PsdLayerInfoCount and passed as the layer descriptions to SavePsdWithLayers. A
      /// new array holds null entries until the client fills them.
      /// </summary>
      Leadtools.Codecs.CodecsPsdLayerInfo[] _psdLayersInfo;
      //ABIC
      byte[] _AbicDataToEncode;
      /// <summary>
      /// Set by the array overload of EncodeAbic from _AbicDataToEncode and read through
      /// EncodedAbicData.
      /// </summary>
      byte[] _EncodedAbicData;
      /// <summary>
      /// The input array for the array overload of DecodeAbic, sized by AbicDataToDecodeCount.
      /// </summary>
      byte[] _AbicDataToDecode;
      /// <summary>
      /// Set by the array overload of DecodeAbic and read through DecodedAbicData.
      /// </summary>
      byte[] _DecodedAbicData;
      /// <summary>
      /// Set by ReadLoadResolutions and read through LoadResolutions.
      /// </summary>
      System.Drawing.Size[] _loadResolutions;
      /// <summary>
      /// Allocated fresh on every redirect-read event with the requested size. The client writes
      /// into it, and the handler copies it back to the native buffer.
      /// </summary>
      byte[] _redirectReadBuffer;
      /// <summary>
      /// Allocated fresh on every redirect-write event and filled with the bytes the codec wants to
      /// write, so the client's OnRedirectWrite handler can read them.
      /// </summary>
      byte[] _redirectWriteBuffer;
      /// <summary>
      /// Replaced on every save-image event with a copy of that event's native buffer.
      /// </summary>
      byte[] _saveImageBuffer;
      /// <summary>
      /// Moved between the client and the current load-information event args by GetPalette and
      /// SetPalette.
      /// </summary>
      Leadtools.RasterColor[] _palette;
      /// <summary>
      /// Moved between the client and the current load-information event args by GetColorMask and
      /// SetColorMask.
      /// </summary>
      Leadtools.RasterColor[] _imageColorMask;
      /// <summary>
      /// Replaced on every load-image event with a copy of that event's native buffer.
      /// </summary>
      byte[] _loadImageBuffer;
      /// <summary>
      /// Replaced on every geo-key-found event with a copy of the key's raw data.
      /// </summary>
      byte[] _geoKeyFoundData;
      #endregion
      #region Public Events

      #region delegate FOR GeoKeyFound
      /// <summary>
      /// The first twelve events are raised only while the matching library event is subscribed
      /// through EnableEvent. Each private handler below checks for a COM subscriber before doing
      /// any copying.
      /// </summary>
      public event GeoKeyFoundDelegate OnGeoKeyFound;
      #endregion

      #region delegate FOR TagFound
      public event TagFoundDelegate OnTagFound;
      #endregion

      #region delegate FOR SaveImage
      public event SaveImageDelegate OnSaveImage;
      #endregion

      #region delegate FOR SavePage
      public event SavePageDelegate OnSavePage;
      #endregion

      #region delegate FOR LoadImage
      public event LoadImageDelegate OnLoadImage;
      #endregion

      #region delegate FOR LoadPage
      public event LoadPageDelegate OnLoadPage;
      #endregion

      #region delegate FOR LoadInformation
      public event LoadInformationDelegate OnLoadInformation;
      #endregion

      #region delegate for CodecsRedirectClose
      public event RedirectCloseDelegate OnRedirectClose;
      #endregion

      #region delegate for CodecsRedirectSeek
      public event RedirectSeekDelegate OnRedirectSeek;
      #endregion

      #region delegate for CodecsRedirectWrite
      public event RedirectWriteDelegate OnRedirectWrite;
      #endregion

      #region delegate for CodecsRedirectRead
      public event RedirectReadDelegate OnRedirectRead;
      #endregion

      #region delegate for CodecsRedirectOpen
      public event RedirectOpenDelegate OnRedirectOpen;
      #endregion

      #region delegate for CompressData
      /// <summary>
      /// OnCompressData, OnTransformMarker and OnOverlay come from callbacks rather than library
      /// events. EnableEvent only sets a flag for them, and the flag decides whether the callback
      /// is passed to StartCompress, Transform or StartOverlay.
      /// </summary>
      public event CompressDataDelegate OnCompressData;
      #endregion

      #region delegate for TransformMarker
      public event TransformMarkerDelegate OnTransformMarker;
      #endregion

      public event OverlayDelegate OnOverlay;
      #endregion

      #region Public Methods For COM
      #region RasterCodecs
      /// <summary>
      /// COM activation needs a public parameterless constructor. This one leaves _theObject null,
      /// so a COM client must call Startup before anything else.
      /// </summary>
      public RasterCodecs()
      {
      }

      /// <summary>
      /// Wraps an instance that already exists. The cast throws InvalidCastException for any object
      /// that is not a Leadtools.Codecs.RasterCodecs.
      /// </summary>
      internal RasterCodecs(object theObject)
      {
         _theObject = (Leadtools.Codecs.RasterCodecs)theObject;
      }

      /// <summary>
      /// Lets other wrappers reach the underlying library object. The setter is internal and casts
      /// the same way the internal constructor does.
      /// </summary>
      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.Codecs.RasterCodecs)value;
         }
      }
      #endregion

      #region IRasterCodecs
      /// <summary>
      /// Converts the library status to the local enum by numeric value, so both enums must keep
      /// matching values.
      /// </summary>
      RasterExceptionCode IRasterCodecs.LoadStatus
      {
         get
         {
            return (RasterExceptionCode)_theObject.LoadStatus;
         }
      }

      bool IRasterCodecs.ThrowExceptionsOnInvalidImages
      {
         get
         {
            return _theObject.ThrowExceptionsOnInvalidImages;
         }
         set
         {
            _theObject.ThrowExceptionsOnInvalidImages = value;
         }
      }

      /// <summary>
      /// Each get creates a new CodecsOptions wrapper around the library's current options, or
      /// returns null when there are none. The setter unwraps the client's wrapper, and null clears
      /// the library options.
      /// </summary>
      CodecsOptions IRasterCodecs.Options
      {
         get
         {
            if (_theObject.Options == null)
                return null;
            return new CodecsOptions(_theObject.Options);
         }
         set
         {
            _theObject.Options = value == null ? null : (Leadtools.Codecs.CodecsOptions)value.TheObject;
         }
      }

      string IRasterCodecs.IgnoreCodecsList
      {
         get
         {
            return _theObject.IgnoreCodecsList;
         }
      }

      int IRasterCodecs.CachedPreloadCodecs
      {
         get
         {
            return _theObject.CachedPreloadCodecs;
         }
      }

      int IRasterCodecs.FixedPreloadCodecs
      {
         get
         {
            return _theObject.FixedPreloadCodecs;
         }
      }

      string IRasterCodecs.PreloadCodecsList
      {
         get
         {
            return _theObject.PreloadCodecsList;
         }
      }

      /// <summary>
      /// Runs the library's static startup before creating the instance, so that the constructor
      /// runs after startup. Calling it again replaces _theObject with a new instance.
      /// </summary>
      void IRasterCodecs.Startup()
      {
         Leadtools.Codecs.RasterCodecs.Startup();
         _theObject = new Leadtools.Codecs.RasterCodecs();
      }

      /// <summary>
      /// Calls only the static library shutdown. _theObject is left as it is, and
      /// IRasterCodecs.Dispose is a separate call.
      /// </summary>
      void IRasterCodecs.Shutdown()
      {
         Leadtools.Codecs.RasterCodecs.Shutdown();
      }

      void IRasterCodecs.PreloadCodecs(int fixedCodecs, int cachedCodecs, string codecs)
      {
         _theObject.PreloadCodecs(fixedCodecs, cachedCodecs, codecs);
      }

      void IRasterCodecs.IgnoreCodecs(string codecs)
      {
         _theObject.IgnoreCodecs(codecs);
      }

      /// <summary>
      /// Wraps whatever the library returns. Unlike the GetInformation overloads, it has no null
      /// check before wrapping.
      /// </summary>
      CodecsCodecInformation IRasterCodecs.GetCodecInformation(string codecName)
      {
         Leadtools.Codecs.CodecsCodecInformation info = _theObject.GetCodecInformation(codecName);
         return new CodecsCodecInformation(info);
      }

      void IRasterCodecs.SetCodecInformation(CodecsCodecInformation codecInfo)
      {
         _theObject.SetCodecInformation((Leadtools.Codecs.CodecsCodecInformation)codecInfo.TheObject);
      }

      /// <summary>
      /// Stores the array rather than returning it, because the client reads it afterward through
      /// CodecsInformation and CodecsInformationCount. Any exception is rethrown as
      /// ArgumentException that carries only the original message, so the original type and stack
      /// trace are lost. The same rethrow pattern appears throughout this class.
      /// </summary>
      void IRasterCodecs.GetCodecsInformation()
      {
         try
         {
            _codecsInfo = _theObject.GetCodecsInformation();
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Sends the current _codecsInfo array as it stands. If the client set CodecsInformationCount
      /// without filling every slot, the library receives null entries.
      /// </summary>
      void IRasterCodecs.SetCodecsInformation()
      {
         try
         {
            _theObject.SetCodecsInformation(_codecsInfo);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// While redirecting, the library raises the redirect open, read, write, seek and close
      /// events. The COM client receives them only for the ones enabled through EnableEvent.
      /// </summary>
      void IRasterCodecs.StartRedirecting()
      {
         _theObject.StartRedirecting();
      }

      void IRasterCodecs.StopRedirecting()
      {
         _theObject.StopRedirecting();
      }

      /// <summary>
      /// All four GetInformation overloads follow the same shape: forward the call, return null
      /// when the library returns null, and otherwise wrap the result in a new CodecsImageInfo.
      /// </summary>
      CodecsImageInfo IRasterCodecs.GetInformation(Stream stream, bool totalPages, int pageNumber)
      {
         Leadtools.Codecs.CodecsImageInfo result = _theObject.GetInformation(stream, totalPages, pageNumber);
         if (result == null)
            return null;
         return new CodecsImageInfo(result);
      }
      CodecsImageInfo IRasterCodecs.GetInformation(Stream stream, bool totalPages)
      {
         Leadtools.Codecs.CodecsImageInfo result = _theObject.GetInformation(stream, totalPages);
         if (result == null)
            return null;
         return new CodecsImageInfo(result);
      }
      CodecsImageInfo IRasterCodecs.GetInformation(string fileName, bool totalPages, int pageNumber)
      {
         Leadtools.Codecs.CodecsImageInfo result = _theObject.GetInformation(fileName, totalPages, pageNumber);
         if (result == null)
            return null;
         return new CodecsImageInfo(result);
      }

      CodecsImageInfo IRasterCodecs.GetInformation(string fileName, bool totalPages)
      {
         Leadtools.Codecs.CodecsImageInfo result = _theObject.GetInformation(fileName, totalPages);
         if (result == null)
            return null;
         return new CodecsImageInfo(result);
      }

      /// <summary>
      /// Every Load overload converts local enums to library enums by numeric value, forwards the
      /// call, and wraps a non-null image in a new RasterImage. A null result from the library
      /// comes back as null.
      /// </summary>
      RasterImage IRasterCodecs.Load(string fileName, int width, int height, int bitsPerPixel, RasterSizeFlags flags, CodecsLoadByteOrder order, int firstPage, int lastPage)
      {
         Leadtools.RasterImage result = _theObject.Load(fileName, width, height, bitsPerPixel, (Leadtools.RasterSizeFlags)flags, (Leadtools.Codecs.CodecsLoadByteOrder)order, firstPage, lastPage);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(string fileName, int width, int height, int bitsPerPixel, RasterSizeFlags flags, CodecsLoadByteOrder order)
      {
         Leadtools.RasterImage result = _theObject.Load(fileName, width, height, bitsPerPixel, (Leadtools.RasterSizeFlags)flags, (Leadtools.Codecs.CodecsLoadByteOrder)order);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      /// <summary>
      /// The tile overloads convert the local Rectangle with ToRectangle before calling the
      /// library.
      /// </summary>
      RasterImage IRasterCodecs.Load(Stream stream, Rectangle tile, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
      {
         Leadtools.RasterImage result = _theObject.Load(stream, tile.ToRectangle(), bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order, firstPage, lastPage);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(string fileName, Rectangle tile, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
      {
         Leadtools.RasterImage result = _theObject.Load(fileName, tile.ToRectangle(), bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order, firstPage, lastPage);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(Stream stream, Rectangle tile)
      {
         Leadtools.RasterImage result = _theObject.Load(stream, tile.ToRectangle());
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(string fileName, Rectangle tile)
      {
         Leadtools.RasterImage result = _theObject.Load(fileName, tile.ToRectangle());
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      /// <summary>
      /// The offset and count are passed to the library unchanged, with no check against the
      /// stream's length.
      /// </summary>
      RasterImage IRasterCodecs.Load(Stream stream, int offset, int count, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
      {
         Leadtools.RasterImage result = _theObject.Load(stream, offset, count, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order, firstPage, lastPage);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(Stream stream, int offset, int count)
      {
         Leadtools.RasterImage result = _theObject.Load(stream, offset, count);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(Stream stream, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
      {
         Leadtools.RasterImage result = _theObject.Load(stream, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order, firstPage, lastPage);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(string fileName, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
      {
         Leadtools.RasterImage result = _theObject.Load(fileName, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order, firstPage, lastPage);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(Stream stream)
      {
         Leadtools.RasterImage result = _theObject.Load(stream);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.Load(string fileName)
      {
         Leadtools.RasterImage result = _theObject.Load(fileName);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      /// <summary>
      /// The Save overloads that take a stream offset return the library's result cast to int. The
      /// other overloads return nothing. A null image is passed through to the library as null.
      /// </summary>
      int IRasterCodecs.Save(RasterImage image, Stream stream, int offset, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
      {
         return (int)_theObject.Save(image == null ? null : (Leadtools.RasterImage)image.TheObject, stream, offset, (Leadtools.RasterImageFormat)format, bitsPerPixel, firstPage, lastPage, firstSavePageNumber, (Leadtools.Codecs.CodecsSavePageMode)pageMode);
      }

      int IRasterCodecs.Save(RasterImage image, Stream stream, int offset, RasterImageFormat format, int bitsPerPixel)
      {
         return (int)_theObject.Save(image == null ? null : (Leadtools.RasterImage)image.TheObject, stream, offset, (Leadtools.RasterImageFormat)format, bitsPerPixel);
      }

      void IRasterCodecs.Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
      {
         _theObject.Save(image == null ? null : (Leadtools.RasterImage)image.TheObject, stream, (Leadtools.RasterImageFormat)format, bitsPerPixel, firstPage, lastPage, firstSavePageNumber, (Leadtools.Codecs.CodecsSavePageMode)pageMode);
      }

      void IRasterCodecs.Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
      {
         _theObject.Save(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, (Leadtools.RasterImageFormat)format, bitsPerPixel, firstPage, lastPage, firstSavePageNumber, (Leadtools.Codecs.CodecsSavePageMode)pageMode);
      }

      void IRasterCodecs.Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel)
      {
         _theObject.Save(image == null ? null : (Leadtools.RasterImage)image.TheObject, stream, (Leadtools.RasterImageFormat)format, bitsPerPixel);
      }

      void IRasterCodecs.Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel)
      {
         _theObject.Save(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, (Leadtools.RasterImageFormat)format, bitsPerPixel);
      }

      /// <summary>
      /// Unwraps the image the same way Save does and forwards the page range and page mode
      /// unchanged.
      /// </summary>
      void IRasterCodecs.SaveStamp(RasterImage image, string fileName, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
      {
         _theObject.SaveStamp(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, firstPage, lastPage, firstSavePageNumber, (Leadtools.Codecs.CodecsSavePageMode)pageMode);
      }

      void IRasterCodecs.SaveStamp(RasterImage image, string fileName)
      {
         _theObject.SaveStamp(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName);
      }

      /// <summary>
      /// A feed load runs in this order: StartFeedLoad, then size FeedLoadDataCount and fill
      /// FeedLoadData, then FeedLoad once per chunk, then StopFeedLoad or CancelFeedLoad.
      /// </summary>
      void IRasterCodecs.StartFeedLoad(int bitsPerPixel, CodecsLoadByteOrder order)
      {
         _theObject.StartFeedLoad(bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order);
      }

      /// <summary>
      /// Passes a slice of _feedLoadData. Setting FeedLoadDataCount again allocates a new zeroed
      /// array, so the bytes must be written after the last resize. For example, a 4096-byte buffer
      /// fed with (0, 1000) and then (1000, 3096) sends all of it in two chunks.
      /// </summary>
      void IRasterCodecs.FeedLoad(int offset, int length)
      {
         try
         {
            _theObject.FeedLoad(_feedLoadData, offset, length);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Ends the feed and wraps the assembled image. Null passes through as null.
      /// </summary>
      RasterImage IRasterCodecs.StopFeedLoad()
      {
         Leadtools.RasterImage result = _theObject.StopFeedLoad();
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      void IRasterCodecs.CancelFeedLoad()
      {
         _theObject.CancelFeedLoad();
      }

      void IRasterCodecs.DeletePage(string fileName, int page)
      {
         _theObject.DeletePage(fileName, page);
      }

      /// <summary>
      /// Stores the resolutions in _loadResolutions, where the client reads them through
      /// LoadResolutions.
      /// </summary>
      void IRasterCodecs.ReadLoadResolutions(string fileName)
      {
         try
         {
            _loadResolutions = _theObject.ReadLoadResolutions(fileName);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// A null info is passed to the library as null. Otherwise the wrapped CodecsImageInfo is
      /// unwrapped.
      /// </summary>
      void IRasterCodecs.Convert(string srcFileName, string destFileName, RasterImageFormat format, int width, int height, int bitsPerPixel, CodecsImageInfo info)
      {
         _theObject.Convert(srcFileName, destFileName, (Leadtools.RasterImageFormat)format, width, height, bitsPerPixel, info == null ? null : (Leadtools.Codecs.CodecsImageInfo)info.TheObject);
      }

      /// <summary>
      /// Replaces any markers the client has already built. A later WriteMarkers call writes this
      /// same collection, including any edits made through Markers.
      /// </summary>
      void IRasterCodecs.ReadMarkers(Stream stream)
      {
         _markers = _theObject.ReadMarkers(stream);
      }

      void IRasterCodecs.ReadMarkers(string fileName)
      {
         _markers = _theObject.ReadMarkers(fileName);
      }

      /// <summary>
      /// options is dereferenced to unwrap it, so a null options argument throws
      /// NullReferenceException before the library is called.
      /// </summary>
      RasterImage IRasterCodecs.ReadThumbnail(string fileName, CodecsThumbnailOptions options, int pageNumber)
      {
         Leadtools.RasterImage result = _theObject.ReadThumbnail(fileName, (Leadtools.Codecs.CodecsThumbnailOptions)options.TheObject, pageNumber);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      RasterImage IRasterCodecs.ReadStamp(string fileName, int pageNumber)
      {
         Leadtools.RasterImage result = _theObject.ReadStamp(fileName, pageNumber);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      /// <summary>
      /// The overlay callback is chosen when this call is made. Enabling OnOverlay only after
      /// StartOverlay does not attach the callback, although clearing the flag still stops
      /// CodecsOverlayCallback from raising OnOverlay.
      /// </summary>
      void IRasterCodecs.StartOverlay(CodecsOverlayCallbackMode mode)
      {
         _theObject.StartOverlay(_enablesOverlayCallback ? new Leadtools.Codecs.CodecsOverlayCallback(CodecsOverlayCallback) : null, (Leadtools.Codecs.CodecsOverlayCallbackMode)mode);
      }

      void IRasterCodecs.StopOverlay()
      {
         _theObject.StopOverlay();
      }

      /// <summary>
      /// Returns nothing. The tags found reach the client only through OnTagFound, so that event
      /// must be enabled first.
      /// </summary>
      void IRasterCodecs.EnumTags(string fileName, int pageNumber)
      {
         _theObject.EnumTags(fileName, pageNumber);
      }

      /// <summary>
      /// Returns nothing. The keys found reach the client only through OnGeoKeyFound, which also
      /// copies each key's data into GeoKeyFoundData.
      /// </summary>
      void IRasterCodecs.EnumGeoKeys(string fileName, int pageNumber)
      {
         _theObject.EnumGeoKeys(fileName, pageNumber);
      }

      void IRasterCodecs.DeleteTag(string fileName, int pageNumber, int id)
      {
         _theObject.DeleteTag(fileName, pageNumber, id);
      }

      /// <summary>
      /// The ReadTag and ReadGeoKey overloads wrap a non-null result in a new RasterTagMetadata and
      /// pass null through as null.
      /// </summary>
      RasterTagMetadata IRasterCodecs.ReadTag(Stream stream, int pageNumber, int id)
      {
         Leadtools.RasterTagMetadata result = _theObject.ReadTag(stream, pageNumber, id);
         if (result == null)
            return null;
         return new RasterTagMetadata(result);
      }

      RasterTagMetadata IRasterCodecs.ReadTag(string fileName, int pageNumber, int id)
      {
         Leadtools.RasterTagMetadata result = _theObject.ReadTag(fileName, pageNumber, id);
         if (result == null)
            return null;
         return new RasterTagMetadata(result);
      }

      RasterTagMetadata IRasterCodecs.ReadGeoKey(Stream stream, int pageNumber, int id)
      {
         Leadtools.RasterTagMetadata result = _theObject.ReadGeoKey(stream, pageNumber, id);
         if (result == null)
            return null;
         return new RasterTagMetadata(result);
      }

      RasterTagMetadata IRasterCodecs.ReadGeoKey(string fileName, int pageNumber, int id)
      {
         Leadtools.RasterTagMetadata result = _theObject.ReadGeoKey(fileName, pageNumber, id);
         if (result == null)
            return null;
         return new RasterTagMetadata(result);
      }

      /// <summary>
      /// A null tag is passed to the library as null. Otherwise the wrapped metadata is unwrapped.
      /// </summary>
      void IRasterCodecs.WriteTag(Stream stream, int pageNumber, RasterTagMetadata tag)
      {
         _theObject.WriteTag(stream, pageNumber, tag == null ? null : (Leadtools.RasterTagMetadata)tag.TheObject);
      }

      void IRasterCodecs.WriteTag(string fileName, int pageNumber, RasterTagMetadata tag)
      {
         _theObject.WriteTag(fileName, pageNumber, tag == null ? null : (Leadtools.RasterTagMetadata)tag.TheObject);
      }

      /// <summary>
      /// Writes _tags, which the client prepares beforehand. For example, setting TagsCount to 3
      /// creates three null slots, which are then filled through Tags. Slots left unfilled are sent
      /// as null.
      /// </summary>
      void IRasterCodecs.WriteTags(Stream stream, int pageNumber)
      {
         _theObject.WriteTags(stream, pageNumber, _tags);
      }

      void IRasterCodecs.WriteTags(string fileName, int pageNumber)
      {
         _theObject.WriteTags(fileName, pageNumber, _tags);
      }

      void IRasterCodecs.WriteGeoKey(Stream stream, int pageNumber, RasterTagMetadata geoKey)
      {
         _theObject.WriteGeoKey(stream, pageNumber, geoKey == null ? null : (Leadtools.RasterTagMetadata)geoKey.TheObject);
      }

      void IRasterCodecs.WriteGeoKey(string fileName, int pageNumber, RasterTagMetadata geoKey)
      {
         _theObject.WriteGeoKey(fileName, pageNumber, geoKey == null ? null : (Leadtools.RasterTagMetadata)geoKey.TheObject);
      }

      /// <summary>
      /// Writes _geoKeys, which is built through GeoKeysCount and GeoKeys in the same way as the
      /// tag list.
      /// </summary>
      void IRasterCodecs.WriteGeoKeys(Stream stream, int pageNumber)
      {
         _theObject.WriteGeoKeys(stream, pageNumber, _geoKeys);
      }

      void IRasterCodecs.WriteGeoKeys(string fileName, int pageNumber)
      {
         _theObject.WriteGeoKeys(fileName, pageNumber, _geoKeys);
      }

      /// <summary>
      /// The comment type is converted by numeric value, and a non-null result is wrapped in a new
      /// RasterCommentMetadata.
      /// </summary>
      RasterCommentMetadata IRasterCodecs.ReadComment(Stream stream, int pageNumber, RasterCommentMetadataType type)
      {
         Leadtools.RasterCommentMetadata result = _theObject.ReadComment(stream, pageNumber, (Leadtools.RasterCommentMetadataType)type);
         if (result == null)
            return null;
         return new RasterCommentMetadata(result);
      }

      RasterCommentMetadata IRasterCodecs.ReadComment(string fileName, int pageNumber, RasterCommentMetadataType type)
      {
         Leadtools.RasterCommentMetadata result = _theObject.ReadComment(fileName, pageNumber, (Leadtools.RasterCommentMetadataType)type);
         if (result == null)
            return null;
         return new RasterCommentMetadata(result);
      }

      void IRasterCodecs.WriteComment(Stream stream, int pageNumber, RasterCommentMetadata comment)
      {
         _theObject.WriteComment(stream, pageNumber, comment == null ? null : (Leadtools.RasterCommentMetadata)comment.TheObject);
      }

      void IRasterCodecs.WriteComment(string fileName, int pageNumber, RasterCommentMetadata comment)
      {
         _theObject.WriteComment(fileName, pageNumber, comment == null ? null : (Leadtools.RasterCommentMetadata)comment.TheObject);
      }

      /// <summary>
      /// Writes _comments, which is prepared through CommentsCount and Comments.
      /// </summary>
      void IRasterCodecs.WriteComments(Stream stream, int pageNumber)
      {
         _theObject.WriteComments(stream, pageNumber, _comments);
      }

      void IRasterCodecs.WriteComments(string fileName, int pageNumber)
      {
         _theObject.WriteComments(fileName, pageNumber, _comments);
      }

      void IRasterCodecs.WriteMarker(Stream stream, int pageNumber, RasterMarkerMetadata marker)
      {
         _theObject.WriteMarker(stream, pageNumber, marker == null ? null : (Leadtools.RasterMarkerMetadata)marker.TheObject);
      }

      void IRasterCodecs.WriteMarker(string fileName, int pageNumber, RasterMarkerMetadata marker)
      {
         _theObject.WriteMarker(fileName, pageNumber, marker == null ? null : (Leadtools.RasterMarkerMetadata)marker.TheObject);
      }

      /// <summary>
      /// Writes _markers, which comes either from ReadMarkers or from MarkersCount followed by the
      /// Markers indexer.
      /// </summary>
      void IRasterCodecs.WriteMarkers(Stream stream, int pageNumber)
      {
         _theObject.WriteMarkers(stream, pageNumber, _markers);
      }

      void IRasterCodecs.WriteMarkers(string fileName, int pageNumber)
      {
         _theObject.WriteMarkers(fileName, pageNumber, _markers);
      }

      /// <summary>
      /// The marker callback is attached only if OnTransformMarker is enabled when this call is
      /// made. Each value the callback returns is the current TransformMarkerAction, so the client
      /// sets that property inside its OnTransformMarker handler.
      /// </summary>
      void IRasterCodecs.Transform(string srcFileName, string destFileName, CodecsTransformFlags flags, int pageNumber)
      {
         _theObject.Transform(srcFileName, destFileName, (Leadtools.Codecs.CodecsTransformFlags)flags, pageNumber, _enablesTransformMarkerCallback ? new Leadtools.Codecs.CodecsTransformMarkerCallback(CodecsTransformMarkerCallback) : null);
      }

      /// <summary>
      /// Reads dataLength bytes from _transformMarkersData starting at dataOffset. The buffer holds
      /// the last marker the callback copied in, or whatever the client wrote after sizing it.
      /// </summary>
      void IRasterCodecs.WriteTransformMarker(int id, int dataOffset, int dataLength)
      {
         _theObject.WriteTransformMarker(id, _transformMarkersData, dataOffset, dataLength);
      }

      /// <summary>
      /// Passes the whole of _compressesData, from offset 0 to its full length, as the output
      /// buffer. When it is null, it passes null with length 0. The compress-data callback is
      /// attached only if OnCompressData was enabled beforehand.
      /// </summary>
      void IRasterCodecs.StartCompress(int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective, int inputDataLength, CodecsCompression compression)
      {
         _theObject.StartCompress(width, height, bitsPerPixel, (Leadtools.RasterByteOrder)order, (Leadtools.RasterViewPerspective)viewPerspective, inputDataLength, _compressesData, 0, _compressesData == null ? 0 : _compressesData.Length, (Leadtools.Codecs.CodecsCompression)compression, _enableCodecsCompressData ? new Leadtools.Codecs.CodecsCompressDataCallback(CodecsCompressDataCallback) : null);

      }

      /// <summary>
      /// Always reads from offset 0 of _dataToCompress. The amount of data taken per call is left
      /// to the library.
      /// </summary>
      void IRasterCodecs.Compress()
      {
         _theObject.Compress(_dataToCompress, 0);
      }

      void IRasterCodecs.StopCompress()
      {
         _theObject.StopCompress();
      }

      /// <summary>
      /// options is dereferenced, so null throws. The returned object is an opaque context that the
      /// client must pass back to Decompress and StopDecompress.
      /// </summary>
      object IRasterCodecs.StartDecompress(CodecsStartDecompressOptions options)
      {

         return _theObject.StartDecompress((Leadtools.Codecs.CodecsStartDecompressOptions)options.TheObject);
      }

      /// <summary>
      /// Passes the decompress context back to the library together with a slice of
      /// _dataToDecompress.
      /// </summary>
      void IRasterCodecs.Decompress(object decompressContext, int dataOffset, int dataLength, int width, int height, int row, int column, CodecsDecompressDataFlags flags)
      {
         _theObject.Decompress(decompressContext, _dataToDecompress, dataOffset, dataLength, width, height, row, column, (Leadtools.Codecs.CodecsDecompressDataFlags)flags);
      }

      /// <summary>
      /// Ends decompression for that context and wraps the resulting image. Null passes through as
      /// null.
      /// </summary>
      RasterImage IRasterCodecs.StopDecompress(object decompressContext)
      {
         Leadtools.RasterImage result = _theObject.StopDecompress(decompressContext);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      /// <summary>
      /// Stores the resolutions for PcdResolutions and PcdResolutionsCount. Nothing is returned
      /// directly.
      /// </summary>
      void IRasterCodecs.GetPcdResolution(string fileName)
      {
         try
         {
            _pcdResolutions = _theObject.GetPcdResolution(fileName);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// A null layerInfo is passed to the library as null. Otherwise the wrapped
      /// CodecsPsdLayerInfo is unwrapped.
      /// </summary>
      RasterImage IRasterCodecs.LoadPsdLayer(string fileName, int bitsPerPixel, CodecsLoadByteOrder order, int layer, CodecsPsdLayerInfo layerInfo)
      {
         Leadtools.RasterImage result = _theObject.LoadPsdLayer(fileName, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order, layer, layerInfo == null ? null : (Leadtools.Codecs.CodecsPsdLayerInfo)layerInfo.TheObject);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      /// <summary>
      /// layerImages is a single wrapped image, not an array. The layer descriptions come from
      /// _psdLayersInfo, and when that is null the library receives null.
      /// </summary>
      void IRasterCodecs.SavePsdWithLayers(RasterImage image, string fileName, int bitsPerPixel, RasterImage layerImages)
      {
         try
         {
            _theObject.SavePsdWithLayers(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, bitsPerPixel, layerImages == null ? null : (Leadtools.RasterImage)layerImages.TheObject, _psdLayersInfo == null ? null : _psdLayersInfo);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// The long overload forwards every IFD and byte-order option unchanged, converting only the
      /// page mode enum.
      /// </summary>
      void IRasterCodecs.CompactFile(string srcFileName, string destFileName, int pages, int srcStartPage, bool useSrcIfd, int srcIfd, int destStartPage, bool useDestIfd, int destIfd, CodecsSavePageMode pageMode, bool noSubFileType, bool motorolaOrder)
      {
         _theObject.CompactFile(srcFileName, destFileName, pages, srcStartPage, useSrcIfd, srcIfd, destStartPage, useDestIfd, destIfd, (Leadtools.Codecs.CodecsSavePageMode)pageMode, noSubFileType, motorolaOrder);
      }

      void IRasterCodecs.CompactFile(string srcFileName, string destFileName, int pages)
      {
         _theObject.CompactFile(srcFileName, destFileName, pages);
      }

      /// <summary>
      /// Wraps the loaded image, passing null through as null.
      /// </summary>
      RasterImage IRasterCodecs.LoadCmykPlanes(string fileName, int bitsPerPixel, int page)
      {
         Leadtools.RasterImage result = _theObject.LoadCmykPlanes(fileName, bitsPerPixel, page);
         if (result == null)
            return null;
         return new RasterImage(result);
      }

      void IRasterCodecs.SaveCmykPlanes(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPlane, int pageNumber, CodecsSavePageMode pageMode)
      {
         _theObject.SaveCmykPlanes(image == null ? null : (Leadtools.RasterImage)image.TheObject, fileName, (Leadtools.RasterImageFormat)format, bitsPerPlane, pageNumber, (Leadtools.Codecs.CodecsSavePageMode)pageMode);
      }

      /// <summary>
      /// The native-buffer overload returns its result directly. inputData is dereferenced, so null
      /// throws, and the result is wrapped without a null check.
      /// </summary>
      RasterNativeBuffer IRasterCodecs.EncodeAbic(RasterNativeBuffer inputData, int align, int width, int height, bool biLevel)
      {
         Leadtools.RasterNativeBuffer result = _theObject.EncodeAbic((Leadtools.RasterNativeBuffer)inputData.TheObject, align, width, height, biLevel);
         return new RasterNativeBuffer(result);
      }

      /// <summary>
      /// The array overload reads _AbicDataToEncode and stores the output in _EncodedAbicData,
      /// where the client reads it through EncodedAbicData.
      /// </summary>
      void IRasterCodecs.EncodeAbic(int align, int width, int height, bool biLevel)
      {
         try
         {
            _EncodedAbicData = _theObject.EncodeAbic(_AbicDataToEncode, align, width, height, biLevel);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Mirrors the native-buffer EncodeAbic. inputData must not be null.
      /// </summary>
      RasterNativeBuffer IRasterCodecs.DecodeAbic(RasterNativeBuffer inputData, int align, int width, int height, bool biLevel)
      {
         Leadtools.RasterNativeBuffer result = _theObject.DecodeAbic((Leadtools.RasterNativeBuffer)inputData.TheObject, align, width, height, biLevel);
         return new RasterNativeBuffer(result);
      }

      /// <summary>
      /// Decodes _AbicDataToDecode into _DecodedAbicData.
      /// </summary>
      void IRasterCodecs.DecodeAbic(int align, int width, int height, bool biLevel)
      {
         try
         {
            _DecodedAbicData = _theObject.DecodeAbic(_AbicDataToDecode, align, width, height, biLevel);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Both ReadExtensions overloads wrap a non-null list in a new CodecsExtensionList.
      /// </summary>
      CodecsExtensionList IRasterCodecs.ReadExtensions(Stream stream, int pageNumber)
      {
         Leadtools.Codecs.CodecsExtensionList result = _theObject.ReadExtensions(stream, pageNumber);
         if (result == null)
            return null;
         return new CodecsExtensionList(result);
      }

      CodecsExtensionList IRasterCodecs.ReadExtensions(string fileName, int pageNumber)
      {
         Leadtools.Codecs.CodecsExtensionList result = _theObject.ReadExtensions(fileName, pageNumber);
         if (result == null)
            return null;
         return new CodecsExtensionList(result);
      }

      /// <summary>
      /// Disposes the wrapped instance but keeps the reference. Later calls still reach the
      /// disposed object unless Startup creates a new one.
      /// </summary>
      void IRasterCodecs.Dispose()
      {
         _theObject.Dispose();
      }

      /// <summary>
      /// Reads from the args of the most recent load-information event. Before any such event the
      /// args field is null, so the call fails and surfaces as ArgumentException.
      /// </summary>
      void IRasterCodecs.GetPalette()
      {
         try
         {
            _palette = _LoadInformationEventArgs.GetPalette();
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Writes _palette, which the client has sized with PaletteCount and filled, into the most
      /// recent load-information args.
      /// </summary>
      void IRasterCodecs.SetPalette()
      {
         try
         {
            _LoadInformationEventArgs.SetPalette(_palette);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Like GetPalette, but copies the color mask into _imageColorMask.
      /// </summary>
      void IRasterCodecs.GetColorMask()
      {
         try
         {
            _imageColorMask = _LoadInformationEventArgs.GetColorMask();
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      /// <summary>
      /// Writes _imageColorMask into the most recent load-information args.
      /// </summary>
      void IRasterCodecs.SetColorMask()
      {
         try
         {
            _LoadInformationEventArgs.SetColorMask(_imageColorMask);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }
      /// <summary>
      /// Set by MyLoadInformationEventHandler and kept after the event returns, so palette and mask
      /// calls act on the last load-information event seen.
      /// </summary>
      private Leadtools.Codecs.CodecsLoadInformationEventArgs _LoadInformationEventArgs;

      /// <summary>
      /// Subscribes a private relay handler for twelve library events. For the three callback-based
      /// events it only sets a flag. Enabling the same event twice subscribes twice, which raises
      /// the COM event twice per occurrence. Unknown IDs are ignored.
      /// </summary>
      void IRasterCodecs.EnableEvent(RasterCodecsEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case RasterCodecsEventsIDs.OnGeoKeyFound:
               _theObject.GeoKeyFound += new EventHandler<Leadtools.Codecs.CodecsEnumGeoKeysEventArgs>(MyGeoKeyFoundEventHandler);
               break;
            case RasterCodecsEventsIDs.OnTagFound:
               _theObject.TagFound += new EventHandler<Leadtools.Codecs.CodecsEnumTagsEventArgs>(MyTagFoundEventHandler);
               break;
            case RasterCodecsEventsIDs.OnSaveImage:
               _theObject.SaveImage += new EventHandler<Leadtools.Codecs.CodecsSaveImageEventArgs>(MySaveImageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnSavePage:
               _theObject.SavePage += new EventHandler<Leadtools.Codecs.CodecsPageEventArgs>(MySavePageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnLoadImage:
               _theObject.LoadImage += new EventHandler<Leadtools.Codecs.CodecsLoadImageEventArgs>(MyLoadImageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnLoadPage:
               _theObject.LoadPage += new EventHandler<Leadtools.Codecs.CodecsPageEventArgs>(MyLoadPageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnLoadInformation:
               _theObject.LoadInformation += new EventHandler<Leadtools.Codecs.CodecsLoadInformationEventArgs>(MyLoadInformationEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectClose:
               _theObject.RedirectClose += new EventHandler<Leadtools.Codecs.CodecsRedirectCloseEventArgs>(MyRedirectCloseEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectSeek:
               _theObject.RedirectSeek += new EventHandler<Leadtools.Codecs.CodecsRedirectSeekEventArgs>(MyRedirectSeekEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectWrite:
               _theObject.RedirectWrite += new EventHandler<Leadtools.Codecs.CodecsRedirectWriteEventArgs>(MyRedirectWriteEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectRead:
               _theObject.RedirectRead += new EventHandler<Leadtools.Codecs.CodecsRedirectReadEventArgs>(MyRedirectReadEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectOpen:
               _theObject.RedirectOpen += new EventHandler<Leadtools.Codecs.CodecsRedirectOpenEventArgs>(MyRedirectOpenEventHandler);
               break;
            case RasterCodecsEventsIDs.OnCompressData:
               _enableCodecsCompressData = true;
               break;
            case RasterCodecsEventsIDs.OnTransformMarker:
               _enablesTransformMarkerCallback = true;
               break;
            case RasterCodecsEventsIDs.OnOverlay:
               _enablesOverlayCallback = true;
               break;

            default:
               break;
         }
      }

      /// <summary>
      /// Removing a freshly created delegate works because delegate equality compares the target
      /// and the method. Each call removes one subscription, so an event enabled twice needs two
      /// DisableEvent calls.
      /// </summary>
      void IRasterCodecs.DisableEvent(RasterCodecsEventsIDs EventNameStringId)
      {
         switch (EventNameStringId)
         {
            case RasterCodecsEventsIDs.OnGeoKeyFound:
               _theObject.GeoKeyFound -= new EventHandler<Leadtools.Codecs.CodecsEnumGeoKeysEventArgs>(MyGeoKeyFoundEventHandler);
               break;
            case RasterCodecsEventsIDs.OnTagFound:
               _theObject.TagFound -= new EventHandler<Leadtools.Codecs.CodecsEnumTagsEventArgs>(MyTagFoundEventHandler);
               break;
            case RasterCodecsEventsIDs.OnSaveImage:
               _theObject.SaveImage -= new EventHandler<Leadtools.Codecs.CodecsSaveImageEventArgs>(MySaveImageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnSavePage:
               _theObject.SavePage -= new EventHandler<Leadtools.Codecs.CodecsPageEventArgs>(MySavePageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnLoadImage:
               _theObject.LoadImage -= new EventHandler<Leadtools.Codecs.CodecsLoadImageEventArgs>(MyLoadImageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnLoadPage:
               _theObject.LoadPage -= new EventHandler<Leadtools.Codecs.CodecsPageEventArgs>(MyLoadPageEventHandler);
               break;
            case RasterCodecsEventsIDs.OnLoadInformation:
               _theObject.LoadInformation -= new EventHandler<Leadtools.Codecs.CodecsLoadInformationEventArgs>(MyLoadInformationEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectClose:
               _theObject.RedirectClose -= new EventHandler<Leadtools.Codecs.CodecsRedirectCloseEventArgs>(MyRedirectCloseEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectSeek:
               _theObject.RedirectSeek -= new EventHandler<Leadtools.Codecs.CodecsRedirectSeekEventArgs>(MyRedirectSeekEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectWrite:
               _theObject.RedirectWrite -= new EventHandler<Leadtools.Codecs.CodecsRedirectWriteEventArgs>(MyRedirectWriteEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectRead:
               _theObject.RedirectRead -= new EventHandler<Leadtools.Codecs.CodecsRedirectReadEventArgs>(MyRedirectReadEventHandler);
               break;
            case RasterCodecsEventsIDs.OnRedirectOpen:
               _theObject.RedirectOpen -= new EventHandler<Leadtools.Codecs.CodecsRedirectOpenEventArgs>(MyRedirectOpenEventHandler);
               break;
            case RasterCodecsEventsIDs.OnCompressData:
               _enableCodecsCompressData = false;
               break;
            case RasterCodecsEventsIDs.OnTransformMarker:
               _enablesTransformMarkerCallback = false;
               break;
            case RasterCodecsEventsIDs.OnOverlay:
               _enablesOverlayCallback = false;
               break;
            default:
               break;
         }
      }

      #region private event handlers
      /// <summary>
      /// The key's raw data is copied into _geoKeyFoundData before the event is raised, so the
      /// client can read it through GeoKeyFoundData during its handler. Cancel goes out by ref and
      /// is written back to the library args.
      /// </summary>
      void MyGeoKeyFoundEventHandler(object sender, Leadtools.Codecs.CodecsEnumGeoKeysEventArgs e)
      {
         if (OnGeoKeyFound != null)
         {
            try
            {
               IntPtr srcPointer = e.Data;
               _geoKeyFoundData = new byte[(int)e.DataLength];
               Marshal.Copy(srcPointer, _geoKeyFoundData, 0, (int)e.DataLength);
               bool cancel = e.Cancel;
               OnGeoKeyFound(ref cancel, (int)e.DataLength, e.Count, (RalteRex.RasterTagMetadataDataType)e.MetadataType, e.Id);
               e.Cancel = cancel;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      /// <summary>
      /// No data is copied here. Only the count, type and id are passed, and cancel makes a round
      /// trip through the library args.
      /// </summary>
      void MyTagFoundEventHandler(object sender, Leadtools.Codecs.CodecsEnumTagsEventArgs e)
      {
         if (OnTagFound != null)
         {
            bool cancel = e.Cancel;
            OnTagFound(ref cancel, e.Count, (RalteRex.RasterTagMetadataDataType)e.MetadataType, e.Id);
            e.Cancel = cancel;
         }
      }

      void MySaveImageEventHandler(object sender, Leadtools.Codecs.CodecsSaveImageEventArgs e)
      {
         if (OnSaveImage != null)
         {
            try
            {
               //We cannot send IntPtr events to VB so data needs to be copied
               IntPtr srcPointer = e.Buffer;
               // A new array is created on every event. A client that keeps the SaveImageBuffer
               // wrapper from an earlier event does not see newer data.
               _saveImageBuffer = new byte[e.Length];
               Marshal.Copy(srcPointer, _saveImageBuffer, 0, (int)e.Length);
               bool cancel = e.Cancel;
               // A new RasterImage wrapper is created for every event, wrapping the library image
               // from the event args.
               OnSaveImage((int)e.Length, e.Lines, e.Row, ref cancel, e.PageCount, e.Page, (int)e.Offset, e.OffsetValid, e.Stream, e.FileName, new RasterImage(e.Image));
               e.Cancel = cancel;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      void MySavePageEventHandler(object sender, Leadtools.Codecs.CodecsPageEventArgs e)
      {
         if (OnSavePage != null)
         {
            // The client may change the page command. Its value is cast back to the library enum
            // and written into the event args.
            CodecsPageEventCommand command = (CodecsPageEventCommand)e.Command;
            OnSavePage(ref command,(CodecsPageEventState)e.State, e.FileName, e.PageCount, e.Page, new RasterImage(e.Image));
            e.Command = (Leadtools.Codecs.CodecsPageEventCommand)command;
         }
      }

      void MyLoadImageEventHandler(object sender, Leadtools.Codecs.CodecsLoadImageEventArgs e)
      {
         if (OnLoadImage != null)
         {
            try
            {
               //We cannot send IntPtr events to VB so data needs to be copied
               IntPtr srcPointer = e.Buffer;
               // Like the save path, this replaces _loadImageBuffer with a copy of exactly
               // e.Length bytes.
               _loadImageBuffer = new byte[e.Length];
               Marshal.Copy(srcPointer, _loadImageBuffer, 0, (int)e.Length);
               bool cancel = e.Cancel;
               // The tile is converted back to the local Rectangle type. Cancel is the only value
               // that makes the round trip to the library.
               OnLoadImage((int)e.Length, e.Lines, e.Row, (CodecsLoadImageFlags)e.Flags, new CodecsImageInfo(e.Info), ref cancel, RalteRex.Rectangle.FromRectangle(e.Tile), e.TileValid, (int)e.OffsetCount, (int)e.Offset, e.OffsetValid, e.Stream, e.FileName, e.PageCount, e.ImagePage, e.Page, new RasterImage(e.Image));
               e.Cancel = cancel;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      void MyLoadPageEventHandler(object sender, Leadtools.Codecs.CodecsPageEventArgs e)
      {
         if (OnLoadPage != null)
         {
            // Same round trip as MySavePageEventHandler: the client's command is cast back and
            // written to the library args.
            CodecsPageEventCommand command = (CodecsPageEventCommand)e.Command;
            OnLoadPage(ref command, (CodecsPageEventState)e.State, e.FileName,e.PageCount, e.Page, new RasterImage(e.Image));
            e.Command = (Leadtools.Codecs.CodecsPageEventCommand)command;
         }
      }

      void MyLoadInformationEventHandler(object sender, Leadtools.Codecs.CodecsLoadInformationEventArgs e)
      {
         if (OnLoadInformation != null)
         {
            try
            {
               // Stored before the event is raised, so GetPalette, SetPalette, GetColorMask and
               // SetColorMask can be called from inside the client's handler.
               _LoadInformationEventArgs = e;
               //We cannot send IntPtr to OnLoadInformation event
               //palette will be set with a call by the client if needed
               int stripSize = e.StripSize;
               int offset = (int)e.Offset;
               int yResolution = e.YResolution;
               int xResolution = e.XResolution;
               int bitsPerPixel = e.BitsPerPixel;
               int height = e.Height;
               int width= e.Width;
               bool motorolaOrder = e.MotorolaOrder;
               bool pad4= e.Pad4;
               bool reverse= e.Reverse;
               bool leastSignificantBitFirst= e.LeastSignificantBitFirst;
               bool whiteOnBlack= e.WhiteOnBlack;
               RalteRex.RasterViewPerspective viewPerspective= (RalteRex.RasterViewPerspective)e.ViewPerspective;
               RalteRex.RasterByteOrder order= (RalteRex.RasterByteOrder)e.Order;
               CodecsPlanarConfiguration planarConfiguration= (CodecsPlanarConfiguration)e.PlanarConfiguration;
               CodecsPhotoInterpolation photoInterpolation= (CodecsPhotoInterpolation)e.PhotoInterpolation;
               RasterImageFormat format= (RasterImageFormat)e.Format;
               // Every field goes out by ref, and every value comes back into the event args. For
               // example, a client that changes width from 800 to 640 makes the library see Width
               // = 640. Fields left unchanged are written back with their original values.
               OnLoadInformation(ref motorolaOrder, ref pad4, ref reverse, ref leastSignificantBitFirst, ref whiteOnBlack, ref viewPerspective, ref order, ref planarConfiguration, ref photoInterpolation, ref stripSize, ref offset, ref yResolution, ref xResolution, ref bitsPerPixel, ref height, ref width,ref format, e.Stream);
               e.StripSize = stripSize;
               e.Offset = offset;
               e.YResolution = yResolution;
               e.XResolution = xResolution;
               e.BitsPerPixel = bitsPerPixel;
               e.Height = height;
               e.Width = width;
               e.MotorolaOrder = motorolaOrder;
               e.Pad4 = pad4;
               e.Reverse = reverse;
               e.LeastSignificantBitFirst = leastSignificantBitFirst;
               e.WhiteOnBlack = whiteOnBlack;
               e.ViewPerspective = (Leadtools.RasterViewPerspective)viewPerspective;
               e.Order = (Leadtools.RasterByteOrder)order;
               e.PlanarConfiguration = (Leadtools.Codecs.CodecsPlanarConfiguration)planarConfiguration;
               e.PhotoInterpolation = (Leadtools.Codecs.CodecsPhotoInterpolation)photoInterpolation;
               e.Format = (Leadtools.RasterImageFormat)format;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      void MyRedirectCloseEventHandler(object sender, Leadtools.Codecs.CodecsRedirectCloseEventArgs e)
      {
         // No arguments are passed. The client only receives a notification.
         if (OnRedirectClose != null)
            OnRedirectClose();
      }

      void MyRedirectSeekEventHandler(object sender, Leadtools.Codecs.CodecsRedirectSeekEventArgs e)
      {
         if (OnRedirectSeek != null)
         {
            // The offset is narrowed to int for COM, and the client's adjusted value is written
            // back as the new offset.
            int offset = (int)e.Offset;
            OnRedirectSeek((System.IO.SeekOrigin)e.Origin, ref offset);
            e.Offset = offset;
         }
      }

      void MyRedirectWriteEventHandler(object sender, Leadtools.Codecs.CodecsRedirectWriteEventArgs e)
      {
         if (OnRedirectWrite != null)
         {
            try
            {
               //We cannot send IntPtr events to VB so data needs to be copied
               IntPtr srcPointer = e.Buffer;
               // For writes, e.Count is used as the size of the copy, and e.Written is the value the
               // client may adjust. The client sees exactly the bytes the codec offers. The result
               // it returns replaces Written, which reports how many bytes were taken.
               _redirectWriteBuffer = new byte[e.Count];
               // Copies exactly e.Count bytes from the native buffer into the fresh array before
               // the client is called.
               Marshal.Copy(srcPointer, _redirectWriteBuffer, 0, e.Count);
               int written = e.Written;
               OnRedirectWrite(ref written, e.Count);
               e.Written = written;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      void MyRedirectReadEventHandler(object sender, Leadtools.Codecs.CodecsRedirectReadEventArgs e)
      {
         if (OnRedirectRead != null)
         {
            try
            {
               //We cannot send IntPtr events to VB so data needs to be copied
               IntPtr srcPointer = e.Buffer;
               // For reads, RedirectReadBuffer is sized to the requested count. The bytes the
               // client puts into it, up to the Read count it returns, are copied back to the
               // native buffer for the codec.
               _redirectReadBuffer = new byte[e.Count];
               int read = e.Read;
               OnRedirectRead(ref read, e.Count);
               // The number of bytes copied back is the smallest of read, e.Count and the buffer
               // length. For example, with read = 600, Count = 512 and a 400-byte buffer, 400
               // bytes are copied. A read of 0 or less copies nothing, but e.Read is still set.
               if (read > 0 && _redirectReadBuffer != null)
                  Marshal.Copy(_redirectReadBuffer, 0, srcPointer, Math.Min(read, Math.Min(e.Count, _redirectReadBuffer.Length)));
               e.Read = read;
            }
            catch (Exception ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      void MyRedirectOpenEventHandler(object sender, Leadtools.Codecs.CodecsRedirectOpenEventArgs e)
      {
         if (OnRedirectOpen != null)
         {
            // The client reports success by ref. The share, access, mode and file name are passed
            // through unchanged.
            bool success = e.Success;
            OnRedirectOpen(ref success, e.Share, e.Access, e.Mode, e.FileName);
            e.Success = success;
         }
      }  
      #endregion

      #region Not OnCompressData related events
      IByteIndexProperty IRasterCodecs.FeedLoadData
      {
         get
         {
            if (_feedLoadData == null)
               return null;
            // Each get creates a new ByteIndexProperty around the current array, and returns null
            // when no array has been allocated.
            return new ByteIndexProperty(_feedLoadData);
         }
      }

      int IRasterCodecs.FeedLoadDataCount
      {
         get
         {
            if (_feedLoadData != null)
               return _feedLoadData.Length;
            return 0;
         }
         set
         {
            // Allocates a new zeroed array and drops the previous contents. A negative value
            // throws OverflowException.
            _feedLoadData = new byte[value];
         }
      }

      IMarkersIndexProperty IRasterCodecs.Markers
      {
         get
         {
            if (_markers == null)
               return null;
            // Creates a new index-property wrapper around the live collection on each get.
            return new MarkersIndexProperty(_markers);
         }
      }

      int IRasterCodecs.MarkersCount
      {
         get
         {
            if (_markers == null)
               return 0;
            return _markers.Count;
         }
         // Reuses the existing collection when there is one, clears it, and adds value null slots.
         // For example, value 2 gives [null, null]. Zero or a negative value leaves the collection
         // empty.
         set
         {
            if (_markers == null)
               _markers = new Leadtools.RasterCollection<Leadtools.RasterMarkerMetadata>();
            else
               _markers.Clear();
            for (int i = 0; i < value; i++)
               _markers.Add(null);
         }
      }

      ITagsIndexProperty IRasterCodecs.Tags
      {
         get
         {
            if (_tags == null)
               return null;
            return new TagsIndexProperty(_tags);
         }
      }

      int IRasterCodecs.TagsCount
      {
         get
         {
            if (_tags == null)
               return 0;
            return _tags.Count;
         }
         // Same rebuild as MarkersCount: it clears the collection and adds value null slots for
         // Tags to fill.
         set
         {
            if (_tags == null)
               _tags = new Leadtools.RasterCollection<Leadtools.RasterTagMetadata>();
            else
               _tags.Clear();
            for (int i = 0; i < value; i++)
               _tags.Add(null);
         }
      }

      ITagsIndexProperty IRasterCodecs.GeoKeys
      {
         get
         {
            if (_geoKeys == null)
               return null;
            return new TagsIndexProperty(_geoKeys);
         }
      }

      int IRasterCodecs.GeoKeysCount
      {
         get
         {
            if (_geoKeys == null)
               return 0;
            return _geoKeys.Count;
         }
         // Same rebuild for the geo-key collection that WriteGeoKeys uses.
         set
         {
            if (_geoKeys == null)
               _geoKeys = new Leadtools.RasterCollection<Leadtools.RasterTagMetadata>();
            else
               _geoKeys.Clear();
            for (int i = 0; i < value; i++)
               _geoKeys.Add(null);
         }
      }

      ICommentsIndexProperty IRasterCodecs.Comments
      {
         get
         {
            if (_comments == null)
               return null;
            return new CommentsIndexProperty(_comments);
         }
      }

      int IRasterCodecs.CommentsCount
      {
         get
         {
            if (_comments == null)
               return 0;
            return _comments.Count;
         }
         // Same rebuild for the comment collection that WriteComments uses.
         set
         {
            if (_comments == null)
               _comments = new Leadtools.RasterCollection<Leadtools.RasterCommentMetadata>();
            else
               _comments.Clear();
            for (int i = 0; i < value; i++)
               _comments.Add(null);
         }
      }

      IByteIndexProperty IRasterCodecs.TransformMarkersData
      {
         get
         {
            if (_transformMarkersData == null)
               return null;
            return new ByteIndexProperty(_transformMarkersData);
         }
      }

      int IRasterCodecs.TransformMarkersDataCount
      {
         get
         {
            if (_transformMarkersData != null)
               return _transformMarkersData.Length;
            return 0;
         }
         set
         {
            // Resizing discards the marker bytes the callback last copied in.
            _transformMarkersData = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.CompressedData
      {
         get
         {
            if (_compressesData == null)
               return null;
            return new ByteIndexProperty(_compressesData);
         }
      }

      int IRasterCodecs.CompressedDataCount
      {
         get
         {
            if (_compressesData != null)
               return _compressesData.Length;
            return 0;
         }
         set
         {
            // Resizing replaces the output buffer, so it must be done before StartCompress for the
            // new size to reach the library.
            _compressesData = new byte[value];
         }
      }


      IByteIndexProperty IRasterCodecs.DataToCompress
      {
         get
         {
            if (_dataToCompress == null)
               return null;
            return new ByteIndexProperty(_dataToCompress);
         }
      }

      int IRasterCodecs.DataToCompressCount
      {
         get
         {
            if (_dataToCompress != null)
               return _dataToCompress.Length;
            return 0;
         }
         set
         {
            // Allocates a zeroed buffer. The client fills it before calling Compress.
            _dataToCompress = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.DataToDecompress
      {
         get
         {
            if (_dataToDecompress == null)
               return null;
            return new ByteIndexProperty(_dataToDecompress);
         }
      }

      int IRasterCodecs.DataToDecompressCount
      {
         get
         {
            if (_dataToDecompress != null)
               return _dataToDecompress.Length;
            return 0;
         }
         set
         {
            // Allocates a zeroed buffer. The client fills it before each Decompress call.
            _dataToDecompress = new byte[value];
         }
      }

      IReadonlyInt32IndexProperty IRasterCodecs.PcdResolutions
      {
         get
         {
            if (_pcdResolutions == null)
               return null;
            return new ReadonlyInt32IndexProperty(_pcdResolutions);
         }
      }

      /// <summary>
      /// There is only a getter. The array comes only from GetPcdResolution.
      /// </summary>
      int IRasterCodecs.PcdResolutionsCount
      {
         get
         {
            if (_pcdResolutions != null)
               return _pcdResolutions.Length;
            return 0;
         }
      }

      ICodecsPsdLayerInfoIndexProperty IRasterCodecs.PsdLayerInfo
      {
         get
         {
            if (_psdLayersInfo == null)
               return null;
            return new CodecsPsdLayerInfoIndexProperty(_psdLayersInfo);
         }
      }

      int IRasterCodecs.PsdLayerInfoCount
      {
         get
         {
            if (_psdLayersInfo != null)
               return _psdLayersInfo.Length;
            return 0;
         }
         set
         {
            // The new array holds null entries, which SavePsdWithLayers passes to the library
            // unless the client fills them.
            _psdLayersInfo = new Leadtools.Codecs.CodecsPsdLayerInfo[value];
         }
      }

      IByteIndexProperty IRasterCodecs.AbicDataToEncode
      {
         get
         {
            if (_AbicDataToEncode == null)
               return null;
            return new ByteIndexProperty(_AbicDataToEncode);
         }
      }

      int IRasterCodecs.AbicDataToEncodeCount
      {
         get
         {
            if (_AbicDataToEncode != null)
               return _AbicDataToEncode.Length;
            return 0;
         }
         set
         {
            // Sizes the input for the array overload of EncodeAbic.
            _AbicDataToEncode = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.EncodedAbicData
      {
         get
         {
            if (_EncodedAbicData == null)
               return null;
            return new ByteIndexProperty(_EncodedAbicData);
         }
      }

      int IRasterCodecs.EncodedAbicDataCount
      {
         get
         {
            if (_EncodedAbicData != null)
               return _EncodedAbicData.Length;
            return 0;
         }
         set
         {
            // The array overload of EncodeAbic replaces this array with its own result, so sizing
            // it beforehand has no effect on the output.
            _EncodedAbicData = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.AbicDataToDecode
      {
         get
         {
            if (_AbicDataToDecode == null)
               return null;
            return new ByteIndexProperty(_AbicDataToDecode);
         }
      }

      int IRasterCodecs.AbicDataToDecodeCount
      {
         get
         {
            if (_AbicDataToDecode != null)
               return _AbicDataToDecode.Length;
            return 0;
         }
         set
         {
            // Sizes the input for the array overload of DecodeAbic.
            _AbicDataToDecode = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.DecodedAbicData
      {
         get
         {
            if (_DecodedAbicData == null)
               return null;
            return new ByteIndexProperty(_DecodedAbicData);
         }
      }

      int IRasterCodecs.DecodedAbicDataCount
      {
         get
         {
            if (_DecodedAbicData != null)
               return _DecodedAbicData.Length;
            return 0;
         }
         set
         {
            // The array overload of DecodeAbic replaces this array with its own result.
            _DecodedAbicData = new byte[value];
         }
      }

      ISizeIndexProperty IRasterCodecs.LoadResolutions
      {
         get
         {
            if (_loadResolutions == null)
               return null;
            return new SizeIndexProperty(_loadResolutions);
         }
      }

      int IRasterCodecs.LoadResolutionsCount
      {
         get
         {
            if (_loadResolutions != null)
               return _loadResolutions.Length;
            return 0;
         }
         set
         {
            // Allocates default Size values. ReadLoadResolutions replaces the array with its own
            // result.
            _loadResolutions = new System.Drawing.Size[value];
         }
      }

      IByteIndexProperty IRasterCodecs.RedirectReadBuffer
      {
         get
         {
            if (_redirectReadBuffer == null)
               return null;
            return new ByteIndexProperty(_redirectReadBuffer);
         }
      }

      int IRasterCodecs.RedirectReadBufferCount
      {
         get
         {
            if (_redirectReadBuffer != null)
               return _redirectReadBuffer.Length;
            return 0;
         }
         set
         {
            // The read handler reallocates this buffer to e.Count on every event. Setting the
            // count outside a handler only affects what the client reads before the next read
            // event.
            _redirectReadBuffer = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.RedirectWriteBuffer
      {
         get
         {
            if (_redirectWriteBuffer == null)
               return null;
            return new ByteIndexProperty(_redirectWriteBuffer);
         }
      }

      int IRasterCodecs.RedirectWriteBufferCount
      {
         get
         {
            if (_redirectWriteBuffer != null)
               return _redirectWriteBuffer.Length;
            return 0;
         }
         set
         {
            // The write handler reallocates this buffer on every event.
            _redirectWriteBuffer = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.SaveImageBuffer
      {
         get
         {
            if (_saveImageBuffer == null)
               return null;
            return new ByteIndexProperty(_saveImageBuffer);
         }
      }

      int IRasterCodecs.SaveImageBufferCount
      {
         get
         {
            if (_saveImageBuffer != null)
               return _saveImageBuffer.Length;
            return 0;
         }
         set
         {
            // Replaced on every save-image event.
            _saveImageBuffer = new byte[value];
         }
      }

      IRasterColorIndexProperty IRasterCodecs.Palette
      {
         get
         {
            if (_palette == null)
               return null;
            return new RasterColorIndexProperty(_palette);
         }
      }

      int IRasterCodecs.PaletteCount
      {
         get
         {
            if (_palette != null)
               return _palette.Length;
            return 0;
         }
         set
         {
            // Sizes the palette that SetPalette sends. Elements start as default RasterColor
            // values.
            _palette = new Leadtools.RasterColor[value];
         }
      }

      IRasterColorIndexProperty IRasterCodecs.ImageColorMask
      {
         get
         {
            if (_imageColorMask == null)
               return null;
            return new RasterColorIndexProperty(_imageColorMask);
         }
      }

      int IRasterCodecs.ImageColorMaskCount
      {
         get
         {
            if (_imageColorMask != null)
               return _imageColorMask.Length;
            return 0;
         }
         set
         {
            // Sizes the color mask that SetColorMask sends.
            _imageColorMask = new Leadtools.RasterColor[value];
         }
      }

      IByteIndexProperty IRasterCodecs.LoadImageBuffer
      {
         get
         {
            if (_loadImageBuffer == null)
               return null;
            return new ByteIndexProperty(_loadImageBuffer);
         }
      }
      int IRasterCodecs.LoadImageBufferCount
      {
         get
         {
            if (_loadImageBuffer != null)
               return _loadImageBuffer.Length;
            return 0;
         }
         set
         {
            // Replaced on every load-image event.
            _loadImageBuffer = new byte[value];
         }
      }

      IByteIndexProperty IRasterCodecs.GeoKeyFoundData
      {
         get
         {
            if (_geoKeyFoundData == null)
               return null;
            return new ByteIndexProperty(_geoKeyFoundData);
         }
      }

      int IRasterCodecs.GeoKeyFoundDataCount
      {
         get
         {
            if (_geoKeyFoundData != null)
               return _geoKeyFoundData.Length;
            return 0;
         }
         set
         {
            // Replaced on every geo-key-found event with the key's data.
            _geoKeyFoundData = new byte[value];
         }
      }

      #endregion
      #region OnCompressData related events

      /// <summary>
      /// Also read inside the callback, so disabling OnCompressData during compression stops
      /// relaying and makes the callback return false.
      /// </summary>
      bool _enableCodecsCompressData;

      bool CodecsCompressDataCallback(int width, int height, int bitsPerPixel, Leadtools.RasterByteOrder order, Leadtools.RasterViewPerspective viewPerspective, IntPtr data, int dataLength)
      {
         try
         {
            if (_enableCodecsCompressData)
            {
               // Grows the buffer only when it is too small and never shrinks it. For example,
               // with a 4096-byte buffer and a 1000-byte chunk, only the first 1000 bytes are
               // overwritten and CompressedDataCount stays 4096. The client must use the chunk
               // size it knows from elsewhere.
               if (_compressesData == null || _compressesData.Length < dataLength)
                  _compressesData = new byte[dataLength];
               Marshal.Copy(data, _compressesData, 0, dataLength);
               OnCompressData(width, height, bitsPerPixel, (RasterByteOrder)order, (RasterViewPerspective)viewPerspective);
            }
            // Returns the flag itself, so the library gets true while relaying is enabled and
            // false after it has been turned off.
            return _enableCodecsCompressData;
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }

      #endregion

      #region OnTransformMarker related events
      private Leadtools.Codecs.CodecsTransformMarkerAction CodecsTransformMarkerCallback(int id, IntPtr data, int dataLength, Leadtools.Codecs.CodecsTransformFlags transform)
      {
         try
         {
            if (_enablesTransformMarkerCallback)
            {
               // Uses the same grow-only rule as the compress buffer. A buffer longer than
               // dataLength keeps stale bytes past the new marker.
               if (_transformMarkersData == null || _transformMarkersData.Length < dataLength)
                  _transformMarkersData = new byte[dataLength];
               Marshal.Copy(data, _transformMarkersData, 0, dataLength);
               OnTransformMarker(id, (CodecsTransformFlags)transform);

            }
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
         // Returned even when relaying is disabled, so the library still gets the last action the
         // client set.
         return (Leadtools.Codecs.CodecsTransformMarkerAction)_transformMarkerAction;
      }

      /// <summary>
      /// Starts at the enum's zero value and keeps its value across Transform calls until the
      /// client changes it.
      /// </summary>
      CodecsTransformMarkerAction _transformMarkerAction;
      bool _enablesTransformMarkerCallback;
      /// <summary>
      /// Read by the marker callback after OnTransformMarker returns, so setting it inside the
      /// handler decides what happens to that marker.
      /// </summary>
      CodecsTransformMarkerAction IRasterCodecs.TransformMarkerAction
      {
         get
         {
            return _transformMarkerAction;
         }
         set
         {
            _transformMarkerAction = value;
         }
      }
      #endregion

      #region RasterCodecs_Overlay event
      // callback
      void CodecsOverlayCallback(Leadtools.Codecs.CodecsOverlayData data)
      {
         if (_enablesOverlayCallback)
         {

            // A new CodecsOverlayData wrapper is created around the library's overlay data for
            // each call.
            OnOverlay(new CodecsOverlayData(data));
         }
      }

      /// <summary>
      /// Read twice: when StartOverlay decides whether to pass the callback, and on every callback
      /// invocation.
      /// </summary>
      bool _enablesOverlayCallback;

      
      #endregion
      ICodecsInformationIndexProperty IRasterCodecs.CodecsInformation
      {
         get
         {
            if (_codecsInfo == null)
               return null;
            // Wraps the array from GetCodecsInformation or from CodecsInformationCount.
            return new CodecsInfoIndexProperty(_codecsInfo);
         }
      }

      int IRasterCodecs.CodecsInformationCount
      {
         get
         {
            if (_codecsInfo != null)
               return _codecsInfo.Length;
            return 0;
         }
         set
         {
            // Allocates null entries. SetCodecsInformation sends them as they are unless the
            // client fills each slot through CodecsInformation.
            _codecsInfo = new Leadtools.Codecs.CodecsCodecInformation[value];
         }
      }
      #endregion
      #endregion
   }
}
