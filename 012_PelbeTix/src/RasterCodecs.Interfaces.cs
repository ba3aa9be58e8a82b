/*
 * Declares the COM-visible contract of a raster codec object. It holds one IDispatch interface of
 * properties and methods for loading, saving, converting, compressing and decompressing images and
 * for reading and writing their metadata. A second IDispatch interface lists the callback methods,
 * a set of delegates repeats those callbacks' parameter lists, and an enum names each callback.
 * Late-bound clients reach every member through its DispId, so those numbers, not member order,
 * form the binary contract. Bulk data such as palettes, markers, tags and byte buffers is exposed
 * as indexed properties, most with a settable Count property beside them.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace PelbeTix
{
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnRedirectClose event
   /// </summary>
   public delegate void RedirectCloseDelegate();
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnRedirectSeek event
   /// </summary>
   public delegate void RedirectSeekDelegate(System.IO.SeekOrigin origin, ref int offset);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnRedirectWrite event
   /// </summary>
   public delegate void RedirectWriteDelegate(ref int written, int count);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnRedirectRead event
   /// </summary>
   public delegate void RedirectReadDelegate(ref int read, int count);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnRedirectOpen event
   /// </summary>
   public delegate void RedirectOpenDelegate(ref bool success, System.IO.FileShare share, System.IO.FileAccess access, System.IO.FileMode mode, string fileName);  
   /// <summary>
   /// IDispatch interface for RasterCodecs._Defined
   /// </summary>
   [GuidAttribute("01650079-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterCodecs
   {
      #region RasterCodecs._Defined  Definition (IDispatch)
      /// <summary>
      /// A dispatch client binds to the DispId rather than the name, so renumbering a member breaks
      /// compiled late-bound callers even if its name and signature stay the same.
      /// </summary>
      [DispId(2)] RalteRex.RasterExceptionCode LoadStatus { get;}
      [DispId(3)] bool ThrowExceptionsOnInvalidImages {get;set;}
      [DispId(4)] PelbeTix.CodecsOptions Options { get; set;}
      /// <summary>
      /// These three get-only values have no setters. The only members here that take matching
      /// arguments are PreloadCodecs, whose fixedCodecs, cachedCodecs and codecs parameters line up
      /// with them, and IgnoreCodecs.
      /// </summary>
      [DispId(5)] string IgnoreCodecsList { get; }
      [DispId(6)] int CachedPreloadCodecs { get; }
      [DispId(7)] int FixedPreloadCodecs { get; }
      [DispId(8)] string PreloadCodecsList { get; }
      [DispId(9)] void Startup();
      [DispId(10)] void Shutdown();
      [DispId(11)] void PreloadCodecs(int fixedCodecs,int cachedCodecs,string codecs);
      [DispId(12)] void IgnoreCodecs(string codecs);
      /// <summary>
      /// The single-codec pair passes a CodecsCodecInformation in or out directly. The
      /// parameterless GetCodecsInformation and SetCodecsInformation carry no data of their own,
      /// and CodecsInformation with CodecsInformationCount is the member that exposes a set of
      /// codec entries.
      /// </summary>
      [DispId(13)] PelbeTix.CodecsCodecInformation GetCodecInformation(string codecName);
      [DispId(14)] void SetCodecInformation(PelbeTix.CodecsCodecInformation codecInfo);
      [DispId(15)] void GetCodecsInformation();
      [DispId(16)] void SetCodecsInformation();
      /// <summary>
      /// Neither method takes arguments. The other members sharing the Redirect name are the
      /// OnRedirect callbacks in IRasterCodecsEvents and the RedirectReadBuffer and
      /// RedirectWriteBuffer properties.
      /// </summary>
      [DispId(17)] void StartRedirecting();
      [DispId(18)] void StopRedirecting();
      /// <summary>
      /// IDispatch invokes by number, not by signature, so each overload needs its own DispId. The
      /// four GetInformation variants cover stream or file name, each with or without an explicit
      /// pageNumber.
      /// </summary>
      [DispId(19)] PelbeTix.CodecsImageInfo GetInformation(System.IO.Stream stream,bool totalPages,int pageNumber);
      [DispId(20)] PelbeTix.CodecsImageInfo GetInformation(System.IO.Stream stream,bool totalPages);
      [DispId(21)] PelbeTix.CodecsImageInfo GetInformation(string fileName,bool totalPages,int pageNumber);
      [DispId(22)] PelbeTix.CodecsImageInfo GetInformation(string fileName,bool totalPages);
      /// <summary>
      /// The twelve Load overloads use DispIds 23 to 34. They cover file-name and stream sources
      /// with optional target size, tile rectangle, bits per pixel, byte order and a firstPage to
      /// lastPage range.
      /// </summary>
      [DispId(23)] RalteRex.RasterImage Load(string fileName,int width,int height,int bitsPerPixel,RalteRex.RasterSizeFlags flags,PelbeTix.CodecsLoadByteOrder order,int firstPage,int lastPage);
      [DispId(24)] RalteRex.RasterImage Load(string fileName,int width,int height,int bitsPerPixel,RalteRex.RasterSizeFlags flags,PelbeTix.CodecsLoadByteOrder order);
      [DispId(25)] RalteRex.RasterImage Load(System.IO.Stream stream,RalteRex.Rectangle tile,int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order,int firstPage,int lastPage);
      [DispId(26)] RalteRex.RasterImage Load(string fileName,RalteRex.Rectangle tile,int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order,int firstPage,int lastPage);
      [DispId(27)] RalteRex.RasterImage Load(System.IO.Stream stream,RalteRex.Rectangle tile);
      [DispId(28)] RalteRex.RasterImage Load(string fileName,RalteRex.Rectangle tile);
      /// <summary>
      /// This variant and the next take an offset and count into the stream, so a region of a
      /// larger stream can be loaded.
      /// </summary>
      [DispId(29)] RalteRex.RasterImage Load(System.IO.Stream stream,int offset,int count,int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order,int firstPage,int lastPage);
      [DispId(30)] RalteRex.RasterImage Load(System.IO.Stream stream,int offset,int count);
      [DispId(31)] RalteRex.RasterImage Load(System.IO.Stream stream,int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order,int firstPage,int lastPage);
      [DispId(32)] RalteRex.RasterImage Load(string fileName,int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order,int firstPage,int lastPage);
      [DispId(33)] RalteRex.RasterImage Load(System.IO.Stream stream);
      [DispId(34)] RalteRex.RasterImage Load(string fileName);
      /// <summary>
      /// Only the two overloads that take a stream offset return an int. The other Save overloads
      /// return nothing.
      /// </summary>
      [DispId(35)] int Save(RalteRex.RasterImage image,System.IO.Stream stream,int offset,RalteRex.RasterImageFormat format,int bitsPerPixel,int firstPage,int lastPage,int firstSavePageNumber,PelbeTix.CodecsSavePageMode pageMode);
      [DispId(36)] int Save(RalteRex.RasterImage image,System.IO.Stream stream,int offset,RalteRex.RasterImageFormat format,int bitsPerPixel);
      [DispId(37)] void Save(RalteRex.RasterImage image,System.IO.Stream stream,RalteRex.RasterImageFormat format,int bitsPerPixel,int firstPage,int lastPage,int firstSavePageNumber,PelbeTix.CodecsSavePageMode pageMode);
      [DispId(38)] void Save(RalteRex.RasterImage image,string fileName,RalteRex.RasterImageFormat format,int bitsPerPixel,int firstPage,int lastPage,int firstSavePageNumber,PelbeTix.CodecsSavePageMode pageMode);
      [DispId(39)] void Save(RalteRex.RasterImage image,System.IO.Stream stream,RalteRex.RasterImageFormat format,int bitsPerPixel);
      [DispId(40)] void Save(RalteRex.RasterImage image,string fileName,RalteRex.RasterImageFormat format,int bitsPerPixel);
      /// <summary>
      /// SaveStamp accepts only a file name, with or without a page range, a first save page number
      /// and a CodecsSavePageMode.
      /// </summary>
      [DispId(41)] void SaveStamp(RalteRex.RasterImage image,string fileName,int firstPage,int lastPage,int firstSavePageNumber,PelbeTix.CodecsSavePageMode pageMode);
      [DispId(42)] void SaveStamp(RalteRex.RasterImage image,string fileName);
      /// <summary>
      /// Only StopFeedLoad returns an image. FeedLoad carries an offset and length but no buffer
      /// argument, and FeedLoadData with FeedLoadDataCount is the byte-indexed member of the same
      /// name.
      /// </summary>
      [DispId(43)] void StartFeedLoad(int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order);
      [DispId(45)] void FeedLoad(int offset,int length);
      [DispId(46)] RalteRex.RasterImage StopFeedLoad();
      [DispId(47)] void CancelFeedLoad();
      [DispId(48)] void DeletePage(string fileName,int page);
      /// <summary>
      /// This returns nothing. LoadResolutions, an ISizeIndexProperty with a settable count, is the
      /// size-valued member of the same name.
      /// </summary>
      [DispId(49)] void ReadLoadResolutions(string fileName);
      /// <summary>
      /// Besides source and destination names, Convert takes the target format, width, height, bits
      /// per pixel and a CodecsImageInfo.
      /// </summary>
      [DispId(50)] void Convert(string srcFileName,string destFileName,RalteRex.RasterImageFormat format,int width,int height,int bitsPerPixel,PelbeTix.CodecsImageInfo info);
      [DispId(51)] void ReadMarkers(System.IO.Stream stream);
      [DispId(52)] void ReadMarkers(string fileName);
      /// <summary>
      /// Both calls return a RasterImage for one page. ReadThumbnail also takes a
      /// CodecsThumbnailOptions.
      /// </summary>
      [DispId(53)] RalteRex.RasterImage ReadThumbnail(string fileName,PelbeTix.CodecsThumbnailOptions options,int pageNumber);
      [DispId(54)] RalteRex.RasterImage ReadStamp(string fileName,int pageNumber);
      /// <summary>
      /// StartOverlay takes a CodecsOverlayCallbackMode. The matching callback is OnOverlay, which
      /// receives a CodecsOverlayData.
      /// </summary>
      [DispId(55)] void StartOverlay(PelbeTix.CodecsOverlayCallbackMode mode);
      [DispId(56)] void StopOverlay();
      /// <summary>
      /// Both enumeration methods return nothing. The callbacks of the same names, OnTagFound and
      /// OnGeoKeyFound, each carry a ref cancel flag a handler can set.
      /// </summary>
      [DispId(57)] void EnumTags(string fileName,int pageNumber);
      [DispId(58)] void EnumGeoKeys(string fileName,int pageNumber);
      [DispId(59)] void DeleteTag(string fileName,int pageNumber,int id);
      /// <summary>
      /// Tags and GeoKeys are read into the same RasterTagMetadata type, and both collections are
      /// exposed as ITagsIndexProperty.
      /// </summary>
      [DispId(60)] RalteRex.RasterTagMetadata ReadTag(System.IO.Stream stream,int pageNumber,int id);
      [DispId(61)] RalteRex.RasterTagMetadata ReadTag(string fileName,int pageNumber,int id);
      [DispId(62)] RalteRex.RasterTagMetadata ReadGeoKey(System.IO.Stream stream,int pageNumber,int id);
      [DispId(63)] RalteRex.RasterTagMetadata ReadGeoKey(string fileName,int pageNumber,int id);
      /// <summary>
      /// The singular WriteTag takes one tag. WriteTags takes only a target and page number, with
      /// no collection argument, and the Tags indexer is the member of the matching name.
      /// </summary>
      [DispId(64)] void WriteTag(System.IO.Stream stream,int pageNumber,RalteRex.RasterTagMetadata tag);
      [DispId(65)] void WriteTag(string fileName,int pageNumber,RalteRex.RasterTagMetadata tag);
      [DispId(66)] void WriteTags(System.IO.Stream stream,int pageNumber);
      [DispId(67)] void WriteTags(string fileName,int pageNumber);
      [DispId(68)] void WriteGeoKey(System.IO.Stream stream,int pageNumber,RalteRex.RasterTagMetadata geoKey);
      [DispId(69)] void WriteGeoKey(string fileName,int pageNumber,RalteRex.RasterTagMetadata geoKey);
      [DispId(70)] void WriteGeoKeys(System.IO.Stream stream,int pageNumber);
      [DispId(71)] void WriteGeoKeys(string fileName,int pageNumber);
      /// <summary>
      /// The RasterCommentMetadataType argument selects which comment is read. The plural
      /// WriteComments, like WriteTags, takes only a target and page.
      /// </summary>
      [DispId(72)] RalteRex.RasterCommentMetadata ReadComment(System.IO.Stream stream,int pageNumber,RalteRex.RasterCommentMetadataType type);
      [DispId(73)] RalteRex.RasterCommentMetadata ReadComment(string fileName,int pageNumber,RalteRex.RasterCommentMetadataType type);
      [DispId(74)] void WriteComment(System.IO.Stream stream,int pageNumber,RalteRex.RasterCommentMetadata comment);
      [DispId(75)] void WriteComment(string fileName,int pageNumber,RalteRex.RasterCommentMetadata comment);
      [DispId(76)] void WriteComments(System.IO.Stream stream,int pageNumber);
      [DispId(77)] void WriteComments(string fileName,int pageNumber);
      /// <summary>
      /// WriteMarker and WriteMarkers follow the same singular and plural split as tags, geokeys
      /// and comments, with Markers as the indexed collection.
      /// </summary>
      [DispId(78)] void WriteMarker(System.IO.Stream stream,int pageNumber,RalteRex.RasterMarkerMetadata marker);
      [DispId(79)] void WriteMarker(string fileName,int pageNumber,RalteRex.RasterMarkerMetadata marker);
      [DispId(80)] void WriteMarkers(System.IO.Stream stream,int pageNumber);
      [DispId(81)] void WriteMarkers(string fileName,int pageNumber);
      /// <summary>
      /// Transform returns nothing. OnTransformMarker reports an id and CodecsTransformFlags, and
      /// WriteTransformMarker passes an id with an offset and length but no buffer, beside the
      /// TransformMarkersData byte property and TransformMarkerAction.
      /// </summary>
      [DispId(82)] void Transform(string srcFileName,string destFileName,PelbeTix.CodecsTransformFlags flags,int pageNumber);
      [DispId(84)] void WriteTransformMarker(int id,int dataOffset,int dataLength);
      /// <summary>
      /// StartCompress's first five parameters (width, height, bitsPerPixel, order,
      /// viewPerspective) are exactly the parameters of the OnCompressData callback. Compress and
      /// StopCompress take no arguments, and DataToCompress and CompressedData are the byte
      /// properties sharing the name.
      /// </summary>
      [DispId(86)] void StartCompress(int width,int height,int bitsPerPixel,RalteRex.RasterByteOrder order,RalteRex.RasterViewPerspective viewPerspective,int inputDataLength,PelbeTix.CodecsCompression compression);
      [DispId(88)] void Compress();
      [DispId(89)] void StopCompress();
      /// <summary>
      /// StartDecompress returns an untyped object context that Decompress and StopDecompress each
      /// take back. Typing it as object lets it travel through dispatch as a variant, and only
      /// StopDecompress yields an image.
      /// </summary>
      [DispId(90)] object StartDecompress(PelbeTix.CodecsStartDecompressOptions options);
      [DispId(92)] void Decompress(object decompressContext,int dataOffset,int dataLength,int width,int height,int row,int column,PelbeTix.CodecsDecompressDataFlags flags);
      [DispId(93)] RalteRex.RasterImage StopDecompress(object decompressContext);
      /// <summary>
      /// This returns nothing. PcdResolutions is read-only, and its count at DispId 131 is the only
      /// Count property here without a setter.
      /// </summary>
      [DispId(94)] void GetPcdResolution(string fileName);
      /// <summary>
      /// LoadPsdLayer selects a layer by index and also takes a CodecsPsdLayerInfo. PsdLayerInfo
      /// with a settable count is the indexed member of that type family.
      /// </summary>
      [DispId(95)] RalteRex.RasterImage LoadPsdLayer(string fileName,int bitsPerPixel,PelbeTix.CodecsLoadByteOrder order,int layer,PelbeTix.CodecsPsdLayerInfo layerInfo);
      [DispId(96)] void SavePsdWithLayers(RalteRex.RasterImage image,string fileName,int bitsPerPixel,RalteRex.RasterImage layerImages);
      /// <summary>
      /// The long overload exposes start pages and IFD choices for both source and destination, a
      /// page mode and two byte-layout flags. The short one takes only the two names and a page
      /// count.
      /// </summary>
      [DispId(97)] void CompactFile(string srcFileName,string destFileName,int pages,int srcStartPage,bool useSrcIfd,int srcIfd,int destStartPage,bool useDestIfd,int destIfd,PelbeTix.CodecsSavePageMode pageMode,bool noSubFileType,bool motorolaOrder);
      [DispId(98)] void CompactFile(string srcFileName,string destFileName,int pages);
      /// <summary>
      /// Loading takes bits per pixel and one page. Saving takes bits per plane, a format, a page
      /// number and a CodecsSavePageMode.
      /// </summary>
      [DispId(99)] RalteRex.RasterImage LoadCmykPlanes(string fileName,int bitsPerPixel,int page);
      [DispId(100)] void SaveCmykPlanes(RalteRex.RasterImage image,string fileName,RalteRex.RasterImageFormat format,int bitsPerPlane,int pageNumber,PelbeTix.CodecsSavePageMode pageMode);
      /// <summary>
      /// Each ABIC direction has two forms. One takes and returns a RasterNativeBuffer; the other
      /// takes only alignment, size and the biLevel flag, with the ABIC byte properties further
      /// down sharing the name.
      /// </summary>
      [DispId(101)] RalteRex.RasterNativeBuffer EncodeAbic(RalteRex.RasterNativeBuffer inputData,int align,int width,int height,bool biLevel);
      [DispId(102)] void EncodeAbic(int align,int width,int height,bool biLevel);
      [DispId(103)] RalteRex.RasterNativeBuffer DecodeAbic(RalteRex.RasterNativeBuffer inputData,int align,int width,int height,bool biLevel);
      [DispId(104)] void DecodeAbic(int align,int width,int height,bool biLevel);
      /// <summary>
      /// Extensions can be read from a stream or a file for a given page, returned as a
      /// CodecsExtensionList.
      /// </summary>
      [DispId(105)] PelbeTix.CodecsExtensionList ReadExtensions(System.IO.Stream stream,int pageNumber);
      [DispId(106)] PelbeTix.CodecsExtensionList ReadExtensions(string fileName,int pageNumber);
      /// <summary>
      /// Dispose is declared as a plain dispatch method. This interface does not derive from
      /// IDisposable, so COM clients release the object's resources only by invoking it by DispId.
      /// </summary>
      [DispId(107)] void Dispose();
      /// <summary>
      /// Both methods take a RasterCodecsEventsIDs value, so a single callback is switched on or
      /// off by its enum entry rather than by name.
      /// </summary>
      [DispId(108)] void EnableEvent(PelbeTix.RasterCodecsEventsIDs EventNameStringId);
      [DispId(109)] void DisableEvent(PelbeTix.RasterCodecsEventsIDs EventNameStringId);
      /// <summary>
      /// From here on, each collection is exposed as an indexer interface with a separate Count
      /// property. Together they let dispatch clients, which work with single values, read and
      /// resize the data one element at a time.
      /// </summary>
      [DispId(110)] PelbeTix.ICodecsInformationIndexProperty CodecsInformation { get;}
      [DispId(111)] int CodecsInformationCount {get;set;}
      [DispId(112)] RalteRex.IByteIndexProperty FeedLoadData { get;}
      [DispId(113)] int FeedLoadDataCount {get;set;}
      [DispId(114)] RalteRex.IMarkersIndexProperty Markers { get;}
      [DispId(115)] int MarkersCount {get;set;}
      [DispId(116)] RalteRex.ITagsIndexProperty Tags { get;}
      [DispId(117)] int TagsCount {get;set;}
      [DispId(118)] RalteRex.ITagsIndexProperty GeoKeys { get;}
      [DispId(119)] int GeoKeysCount {get;set;}
      [DispId(120)] RalteRex.ICommentsIndexProperty Comments { get;}
      [DispId(121)] int CommentsCount {get;set;}
      [DispId(122)] RalteRex.IByteIndexProperty TransformMarkersData { get;}
      [DispId(123)] int TransformMarkersDataCount {get;set;}
      [DispId(124)] RalteRex.IByteIndexProperty CompressedData { get;}
      [DispId(125)] int CompressedDataCount {get;set;}
      [DispId(126)] RalteRex.IByteIndexProperty DataToCompress { get;}
      [DispId(127)] int DataToCompressCount {get;set;}
      [DispId(128)] RalteRex.IByteIndexProperty DataToDecompress { get;}
      [DispId(129)] int DataToDecompressCount {get;set;}
      [DispId(130)] RalteRex.IReadonlyInt32IndexProperty PcdResolutions { get;}
      [DispId(131)] int PcdResolutionsCount {get;}
      [DispId(132)] PelbeTix.ICodecsPsdLayerInfoIndexProperty PsdLayerInfo { get;}
      [DispId(133)] int PsdLayerInfoCount {get;set;}
      [DispId(134)] RalteRex.IByteIndexProperty AbicDataToEncode { get;}
      [DispId(135)] int AbicDataToEncodeCount {get;set;}
      [DispId(136)] RalteRex.IByteIndexProperty EncodedAbicData { get;}
      [DispId(137)] int EncodedAbicDataCount {get;set;}
      [DispId(138)] RalteRex.IByteIndexProperty AbicDataToDecode { get;}
      [DispId(139)] int AbicDataToDecodeCount {get;set;}
      [DispId(140)] RalteRex.IByteIndexProperty DecodedAbicData { get;}
      [DispId(141)] int DecodedAbicDataCount {get;set;}
      [DispId(142)] RalteRex.ISizeIndexProperty LoadResolutions { get;}
      [DispId(143)] int LoadResolutionsCount {get;set;}
      [DispId(144)] RalteRex.IByteIndexProperty RedirectReadBuffer { get;}
      [DispId(145)] int RedirectReadBufferCount {get;set;}
      [DispId(146)] RalteRex.IByteIndexProperty RedirectWriteBuffer { get;}
      [DispId(147)] int RedirectWriteBufferCount {get;set;}
      [DispId(148)] RalteRex.IByteIndexProperty SaveImageBuffer { get;}
      [DispId(149)] int SaveImageBufferCount {get;set;}
      /// <summary>
      /// Palette and ImageColorMask are both IRasterColorIndexProperty. GetPalette, SetPalette,
      /// GetColorMask and SetColorMask take no arguments, the same shape as GetCodecsInformation
      /// and SetCodecsInformation.
      /// </summary>
      [DispId(150)] RalteRex.IRasterColorIndexProperty Palette { get;}
      [DispId(151)] int PaletteCount {get;set;}
      [DispId(152)] RalteRex.IRasterColorIndexProperty ImageColorMask { get;}
      [DispId(153)] int ImageColorMaskCount {get;set;}
      [DispId(154)] void GetPalette();
      [DispId(155)] void SetPalette();
      [DispId(156)] void GetColorMask();
      [DispId(157)] void SetColorMask();
      /// <summary>
      /// LoadImageBuffer is the byte-property counterpart of SaveImageBuffer at DispId 148.
      /// </summary>
      [DispId(158)] RalteRex.IByteIndexProperty LoadImageBuffer { get;}
      [DispId(159)] int LoadImageBufferCount {get;set;}
      /// <summary>
      /// OnGeoKeyFound has a dataLength parameter that OnTagFound lacks, and this byte property
      /// with its count is the member sharing the GeoKey-found name.
      /// </summary>
      [DispId(160)] RalteRex.IByteIndexProperty GeoKeyFoundData { get;}
      [DispId(161)] int GeoKeyFoundDataCount {get;set;}
      /// <summary>
      /// Unlike every other member of this interface, this property carries no DispId attribute, so
      /// its dispatch identifier is generated by the runtime rather than fixed here.
      /// </summary>
      PelbeTix.CodecsTransformMarkerAction TransformMarkerAction { get; set;}
	   #endregion
   }

   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnTagFound event
   /// </summary>
   public delegate void TagFoundDelegate(ref bool cancel,int count,RalteRex.RasterTagMetadataDataType metadataType, int id);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnSaveImage event
   /// </summary>
   public delegate void SaveImageDelegate(int   length,int   lines,int   row,ref bool cancel,int   pageCount,int   page,int   offset,bool  offsetValid,System.IO.Stream stream,string fileName,RalteRex.RasterImage image);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnSavePage event
   /// </summary>
   public delegate void SavePageDelegate(ref PelbeTix.CodecsPageEventCommand command,PelbeTix.CodecsPageEventState state,string fileName,int pageCount,int page,RalteRex.RasterImage image);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnLoadImage event
   /// </summary>
   public delegate void LoadImageDelegate(int length,int lines,int row,PelbeTix.CodecsLoadImageFlags flags,PelbeTix.CodecsImageInfo info,ref bool cancel,RalteRex.Rectangle tile,bool tileValid,int offsetCount,int offset,bool offsetValid,System.IO.Stream stream,string fileName,int pageCount,int imagePage,int page,RalteRex.RasterImage image);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnLoadPage event
   /// </summary>
   public delegate void LoadPageDelegate(ref PelbeTix.CodecsPageEventCommand command,PelbeTix.CodecsPageEventState state,string fileName,int pageCount,int page,RalteRex.RasterImage image);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnLoadInformation event
   /// </summary>
   public delegate void LoadInformationDelegate(ref bool motorolaOrder,ref bool pad4,ref bool reverse,ref bool leastSignificantBitFirst,ref bool whiteOnBlack,ref RalteRex.RasterViewPerspective viewPerspective,ref RalteRex.RasterByteOrder order,ref CodecsPlanarConfiguration planarConfiguration,ref CodecsPhotoInterpolation photoInterpolation,ref int stripSize,ref int offset,ref int yResolution,ref int xResolution,ref int bitsPerPixel,ref int height,ref int width,ref RalteRex.RasterImageFormat format,System.IO.Stream stream);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnTransformMarker event
   /// </summary>
   public delegate void TransformMarkerDelegate(int id,PelbeTix.CodecsTransformFlags transform);
   /// <summary>
   /// Delegate for the IRasterCodecsEvents.OnOverlay event
   /// </summary>
   public delegate void OverlayDelegate(PelbeTix.CodecsOverlayData data);
   /// <summary>
   /// Dispatch interface for RasterCodecs events
   /// </summary>
   [GuidAttribute("01650078-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterCodecsEvents
   {
      #region RasterCodecs._DRasterCodecsEvents  Definition (IDispatch)
      /// <summary>
      /// A handler setting the ref cancel flag to true changes a value the caller sees. For
      /// example, an enumeration can be stopped after the first match.
      /// </summary>
      [DispId(1)] void OnGeoKeyFound(ref bool cancel,int dataLength,int count,RalteRex.RasterTagMetadataDataType metadataType, int id);
      [DispId(2)] void OnTagFound(ref bool cancel,int count,RalteRex.RasterTagMetadataDataType metadataType, int id);
      /// <summary>
      /// OnSaveImage pairs offset with offsetValid. OnLoadImage below pairs offset with offsetValid
      /// and tile with tileValid, so handlers should read those values only alongside their flags.
      /// </summary>
      [DispId(3)] void OnSaveImage(int length,int lines,int row,ref bool cancel,int pageCount,int page,int offset,bool offsetValid,System.IO.Stream stream,string fileName,RalteRex.RasterImage image);
      /// <summary>
      /// The page callbacks pass command by ref and state by value, so a handler answers through
      /// command while state only reports.
      /// </summary>
      [DispId(4)] void OnSavePage(ref PelbeTix.CodecsPageEventCommand command,CodecsPageEventState state,string fileName,int pageCount,int page,RalteRex.RasterImage image);
      [DispId(5)] void OnLoadImage(int length,int lines,int row,PelbeTix.CodecsLoadImageFlags flags,PelbeTix.CodecsImageInfo info,ref bool cancel,RalteRex.Rectangle tile,bool tileValid,int offsetCount,int offset,bool offsetValid,System.IO.Stream stream,string fileName,int pageCount,int imagePage,int page,RalteRex.RasterImage image);
      [DispId(6)] void OnLoadPage(ref PelbeTix.CodecsPageEventCommand command,CodecsPageEventState state,string fileName,int pageCount,int page,RalteRex.RasterImage image);
      /// <summary>
      /// Every parameter but stream is ref, so a handler can supply or overwrite the format, size,
      /// resolution, bit depth, byte order and layout flags the caller then uses.
      /// </summary>
      [DispId(7)] void OnLoadInformation(ref bool motorolaOrder,ref bool pad4,ref bool reverse,ref bool leastSignificantBitFirst,ref bool whiteOnBlack,ref RalteRex.RasterViewPerspective viewPerspective,ref RalteRex.RasterByteOrder order,ref CodecsPlanarConfiguration planarConfiguration,ref CodecsPhotoInterpolation photoInterpolation,ref int stripSize,ref int offset,ref int yResolution,ref int xResolution,ref int bitsPerPixel,ref int height,ref int width,ref RalteRex.RasterImageFormat format,System.IO.Stream stream);
      /// <summary>
      /// OnRedirectClose has no parameters. The other redirect callbacks report back through ref
      /// values: offset for seek, written and read counts for write and read, and success for open.
      /// </summary>
      [DispId(8)] void OnRedirectClose();
      [DispId(9)] void OnRedirectSeek(System.IO.SeekOrigin origin,ref int offset);
      [DispId(10)] void OnRedirectWrite(ref int written,int count);
      [DispId(11)] void OnRedirectRead(ref int read,int count);
      [DispId(12)] void OnRedirectOpen(ref bool success,System.IO.FileShare share, System.IO.FileAccess access,System.IO.FileMode mode,string fileName);
      /// <summary>
      /// OnCompressData has no ref parameters and no cancel flag, so a handler can only observe the
      /// image layout it is given.
      /// </summary>
      [DispId(13)] void OnCompressData(int width,int height,int bitsPerPixel,RalteRex.RasterByteOrder order,RalteRex.RasterViewPerspective viewPerspective);
      [DispId(14)] void OnTransformMarker(int id,PelbeTix.CodecsTransformFlags transform);
      /// <summary>
      /// OnOverlay receives all of its input in the single CodecsOverlayData object rather than in
      /// separate parameters.
      /// </summary>
      [DispId(15)] void OnOverlay(PelbeTix.CodecsOverlayData data);
	  #endregion
   }
   /// <summary>
   /// Enum for RasterCodecsEventsIds
   /// </summary>
   [GuidAttribute("01652028-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   public enum RasterCodecsEventsIDs
   {
      /// <summary>
      /// Each value equals the DispId of the same-named callback in IRasterCodecsEvents minus one.
      /// For example, OnGeoKeyFound is 0 against DispId 1 and OnOverlay is 14 against DispId 15, so
      /// adding a callback means extending both lists.
      /// </summary>
      OnGeoKeyFound = 0,
      OnTagFound = 1,
      OnSaveImage = 2,
      OnSavePage = 3,
      OnLoadImage = 4,
      OnLoadPage = 5,
      OnLoadInformation = 6,
      OnRedirectClose = 7,
      OnRedirectSeek = 8,
      OnRedirectWrite = 9,
      OnRedirectRead = 10,
      OnRedirectOpen = 11,
      OnCompressData = 12,
      OnTransformMarker = 13,
      OnOverlay = 14,
   }

}
