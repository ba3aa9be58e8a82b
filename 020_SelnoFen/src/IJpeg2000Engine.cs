/*
 * Declares the scriptable COM contract of a JPEG 2000 engine object. The contract covers
 * configuring, appending, reading and querying metadata boxes, loading and saving images through a
 * RasterCodecs instance, inspecting file structure, and working with frames, fragments and GML
 * data. Most I/O operations come in a Stream overload and a file-name overload. A large set of
 * indexed properties, each paired with a Count property, holds collections that live on the engine
 * object between calls. EnableEvent and DisableEvent switch the callbacks declared in
 * IJpeg2000EngineEvents on and off.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using RalteRex;
using PelbeTix;

namespace SelnoFen
{
   /// <summary>
   /// The fixed Guid is the interface identity that registered COM clients bind to, so it must stay
   /// stable. InterfaceIsIDispatch exposes the members only through late binding, which means
   /// callers reach each member by its DispId rather than by vtable slot. Renumbering or reusing a
   /// DispId would send existing script calls to the wrong member.
   /// </summary>
   [ComVisible(true), Guid("01650396-B1BA-11CE-ABC6-F5B2E79D9E3F"), 
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IJpeg2000Engine 
   {
#region Boxes Auto Parameters 
      #region set
         /// <summary>
         /// These setters take only a file format and return nothing, so whatever box content they
         /// apply is not passed through the call. It has to come from state already held by the
         /// engine object, such as the matching indexed box properties declared further down.
         /// </summary>
         [DispId(1)]
         void SetAssociationBoxes(Jpeg2000FileFormat format);
         [DispId(2)]
         void SetBinaryFilterBoxes(Jpeg2000FileFormat format);
         [DispId(3)]
         void SetDigitalSignatureBoxes(Jpeg2000FileFormat format);
         [DispId(4)]
         void SetFreeBoxes(Jpeg2000FileFormat format);
         [DispId(5)]
         void SetMediaDataBoxes(Jpeg2000FileFormat format);
         [DispId(6)]
         void SetMpeg7Boxes(Jpeg2000FileFormat format);
         [DispId(7)]
         void SetUuidBoxes(Jpeg2000FileFormat format);
         [DispId(8)]
         void SetUuidInformationBoxes(Jpeg2000FileFormat format);
         [DispId(9)]
         void SetXmlBoxes(Jpeg2000FileFormat format);
      #endregion

      #region append
         /// <summary>
         /// Each box kind has a Stream overload and a file-name overload, and each overload carries
         /// its own DispId. COM dispatch has no overloading, so two members sharing a name are told
         /// apart only by their ids.
         /// </summary>
         [DispId(10)]
         void AppendAssociationBoxes(Stream stream);
         [DispId(11)]
         void AppendAssociationBoxes(string fileName);
         [DispId(12)]
         void AppendBinaryFilterBoxes(Stream stream);
         [DispId(13)]
         void AppendBinaryFilterBoxes(string fileName);
         [DispId(14)]
         void AppendDigitalSignatureBoxes(Stream stream);
         [DispId(15)]
         void AppendDigitalSignatureBoxes(string fileName);
         [DispId(16)]
         void AppendFreeBoxes(Stream stream);
         [DispId(17)]
         void AppendFreeBoxes(string fileName);
         [DispId(18)]
         void AppendMediaDataBoxes(Stream stream);
         [DispId(19)]
         void AppendMediaDataBoxes(string fileName);
         [DispId(20)]
         void AppendMpeg7Boxes(Stream stream);
         [DispId(21)]
         void AppendMpeg7Boxes(string fileName);
         [DispId(22)]
         void AppendUuidBoxes(Stream stream);
         [DispId(23)]
         void AppendUuidBoxes(string fileName);
         [DispId(24)]
         void AppendUuidInformationBoxes(Stream stream); 
         [DispId(25)]
         void AppendUuidInformationBoxes(string fileName); 
         [DispId(26)]
         void AppendXmlBoxes(Stream stream);
         [DispId(27)]
         void AppendXmlBoxes(string fileName);
      #endregion

      #region get
         /// <summary>
         /// These getters also return void and take no output parameter, so any boxes they obtain
         /// can only become visible through the engine's own state, not through a return value.
         /// </summary>
         [DispId(28)]
         void GetAssociationBoxes(Jpeg2000FileFormat format);
         [DispId(29)]
         void GetBinaryFilterBoxes(Jpeg2000FileFormat format);
         [DispId(30)]
         void GetDigitalSignatureBoxes(Jpeg2000FileFormat format);
         [DispId(31)]
         void GetFreeBoxes(Jpeg2000FileFormat format);
         [DispId(32)]
         void GetMediaDataBoxes(Jpeg2000FileFormat format);
         [DispId(33)]
         void GetMpeg7Boxes(Jpeg2000FileFormat format);
         [DispId(34)]
         void GetUuidBoxes(Jpeg2000FileFormat format);
         [DispId(35)]
         void GetUuidInformationBoxes(Jpeg2000FileFormat format);
         [DispId(36)]
         void GetXmlBoxes(Jpeg2000FileFormat format);
      #endregion
#endregion

#region Boxes Semi-Auto Parameters
      #region set
         /// <summary>
         /// Unlike the automatic group above, these members pass a single box object explicitly
         /// alongside the file format.
         /// </summary>
         [DispId(37)]
         void SetCompositionBox(Jpeg2000FileFormat format, CompositionBox box);
         [DispId(38)]
         void SetGtsoBox(Jpeg2000FileFormat format, GtsoBox box);
         [DispId(39)]
         void SetIprBox(Jpeg2000FileFormat format, IprBox box);
         [DispId(40)]
         void SetResolutionBox(Jpeg2000FileFormat format, ResolutionBox box);
      #endregion

      #region append
         /// <summary>
         /// These take the box as an argument, paired with either a Stream or a file name as the
         /// target.
         /// </summary>
         [DispId(41)]
         void AppendCompositionBox(Stream stream, CompositionBox box);
         [DispId(42)]
         void AppendCompositionBox(string fileName, CompositionBox box);
         [DispId(43)]
         void AppendGtsoBox(Stream stream, GtsoBox box);
         [DispId(44)]
         void AppendGtsoBox(string fileName, GtsoBox box);
         [DispId(45)]
         void AppendIprBox(Stream stream, IprBox box);
         [DispId(46)]
         void AppendIprBox(string fileName, IprBox box);
         [DispId(47)]
         void AppendResolutionBox(Stream stream, ResolutionBox box);
         [DispId(48)]
         void AppendResolutionBox(string fileName, ResolutionBox box);
      #endregion

      #region get
         /// <summary>
         /// These getters return the box object directly, in contrast to the void Get...Boxes
         /// members of the automatic group.
         /// </summary>
         [DispId(49)]
         CompositionBox GetCompositionBox(Jpeg2000FileFormat format);
         [DispId(50)]
         GtsoBox GetGtsoBox(Jpeg2000FileFormat format);
         [DispId(51)]
         IprBox GetIprBox(Jpeg2000FileFormat format);
         [DispId(52)]
         ResolutionBox GetResolutionBox(Jpeg2000FileFormat format);
      #endregion
#endregion

#region Boxes Read Boxes
   /// <summary>
   /// Each reader returns one box of a given kind, chosen by boxIndex, from a stream or a named
   /// file. The interface does not say whether the index is zero- or one-based, or what happens
   /// when it is out of range.
   /// </summary>
   [DispId(53)]
   AssociationBox ReadAssociationBox(Stream stream, int boxIndex);
   [DispId(54)]
   AssociationBox ReadAssociationBox(string fileName, int boxIndex);
   [DispId(55)]
   BinaryFilterBox ReadBinaryFilterBox(Stream stream, int boxIndex);
   [DispId(56)]
   BinaryFilterBox ReadBinaryFilterBox(string fileName, int boxIndex);
   [DispId(57)]
   DigitalSignatureBox ReadDigitalSignatureBox(Stream stream, int boxIndex); 
   [DispId(58)]
   DigitalSignatureBox ReadDigitalSignatureBox(string fileName, int boxIndex); 
   [DispId(59)]
   FreeBox ReadFreeBox(Stream stream, int boxIndex); 
   [DispId(60)]
   FreeBox ReadFreeBox(string fileName, int boxIndex); 
   [DispId(61)]
   MediaDataBox ReadMediaDataBox(Stream stream, int boxIndex); 
   [DispId(62)]
   MediaDataBox ReadMediaDataBox(string fileName, int boxIndex); 
   [DispId(63)]
   Mpeg7Box ReadMpeg7Box(Stream stream, int boxIndex);
   [DispId(64)]
   Mpeg7Box ReadMpeg7Box(string fileName, int boxIndex);
   [DispId(65)]
   UuidBox ReadUuidBox(Stream stream, int boxIndex);
   [DispId(66)]
   UuidBox ReadUuidBox(string fileName, int boxIndex);
   [DispId(67)]
   UuidInformationBox ReadUuidInformationBox(Stream stream, int boxIndex);
   [DispId(68)]
   UuidInformationBox ReadUuidInformationBox(string fileName, int boxIndex);
   [DispId(69)]
   XmlBox ReadXmlBox(Stream stream, int boxIndex);
   [DispId(70)]
   XmlBox ReadXmlBox(string fileName, int boxIndex);

   /// <summary>
   /// The four semi-automatic box kinds also have readers, with the same Stream and file-name
   /// pairing as the readers above.
   /// </summary>
   [DispId(71)]
   CompositionBox ReadCompositionBox(Stream stream, int boxIndex);
   [DispId(72)]
   CompositionBox ReadCompositionBox(string fileName, int boxIndex);
   [DispId(73)]
   GtsoBox ReadGtsoBox(Stream stream, int boxIndex);
   [DispId(74)]
   GtsoBox ReadGtsoBox(string fileName, int boxIndex);
   [DispId(75)]
   IprBox ReadIprBox(Stream stream, int boxIndex);
   [DispId(76)]
   IprBox ReadIprBox(string fileName, int boxIndex);
   [DispId(77)]
   ResolutionBox ReadResolutionBox(Stream stream, int boxIndex);
   [DispId(78)]
   ResolutionBox ReadResolutionBox(string fileName, int boxIndex);

#endregion

#region Load/Save
      /// <summary>
      /// Save needs a RasterCodecs instance, the image, a file format, a bit depth and a quality
      /// factor. Load returns a new RasterImage, converted to the requested bits per pixel and byte
      /// order.
      /// </summary>
      [DispId(79)]
      void Save(RasterCodecs codecs, Stream stream, RasterImage image, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor);
      [DispId(80)]
      void Save(RasterCodecs codecs, string fileName, RasterImage image, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor);
      [DispId(81)]
      RasterImage Load(RasterCodecs codecs, Stream steam, int bitsPerPixel, CodecsLoadByteOrder order);
      [DispId(82)]
      RasterImage Load(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order);


      /// <summary>
      /// The composite variants take no image argument and return none. The images they write or
      /// fill therefore do not pass through this signature; CompositeImages is the collection on
      /// this interface that holds composite images.
      /// </summary>
      [DispId(83)]
      void SaveComposite(RasterCodecs codecs, Stream stream, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor);
      [DispId(84)]
      void SaveComposite(RasterCodecs codecs, string fileName, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor);
      [DispId(85)]
      void LoadComposite(RasterCodecs codecs, Stream stream, int bitsPerPixel, CodecsLoadByteOrder order);
      [DispId(86)]
      void LoadComposite(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order);
#endregion

#region File Information
      /// <summary>
      /// File information is returned as a separate object instead of being stored on the engine.
      /// </summary>
      [DispId(87)]
      Jpeg2000FileInformation GetFileInformation(Stream stream);
      [DispId(88)]
      Jpeg2000FileInformation GetFileInformation(string fileName);
#endregion

#region Frames Related Methods
      /// <summary>
      /// ReadFrames and AppendFrames return void, like the composite methods, so the frame images
      /// travel through engine state rather than through parameters.
      /// </summary>
      [DispId(89)]
      void ReadFrames(RasterCodecs codecs, Stream stream, int bitsPerPixel, CodecsLoadByteOrder order);
      [DispId(90)]
      void ReadFrames(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order);
      [DispId(91)]
      void AppendFrames(RasterCodecs codecs, Stream stream, int bitsPerPixel, int qualityFactor);
      [DispId(92)]
      void AppendFrames(RasterCodecs codecs, string fileName, int bitsPerPixel, int qualityFactor);
      [DispId(93)]
      void ExtractFrames(string inputFileName, string outputFileName);
      /// <summary>
      /// ExtractFramesNativeMemory returns a RasterNativeBuffer, which is the type
      /// FreeFramesNativeMemory accepts. The two calls form a pair around a native buffer.
      /// </summary>
      [DispId(94)]
      RasterNativeBuffer ExtractFramesNativeMemory(Stream stream);
      [DispId(95)]
      RasterNativeBuffer ExtractFramesNativeMemory(string fileName);
      [DispId(96)]
      void FreeFramesNativeMemory(RasterNativeBuffer buffer);
      [DispId(97)]
      void ExtractFramesMemory(Stream stream);
      [DispId(98)]
      void ExtractFramesMemory(string fileName);
      [DispId(99)]
      void FragmentJpxFile(string inputFileName, string outputFileName);

      /// <summary>
      /// GML data is read from, and appended to, a stream or a named file, with the same
      /// two-overload pattern as the box methods.
      /// </summary>
      [DispId(100)]
      GmlData ReadGmlData(Stream stream);
      [DispId(101)]
      GmlData ReadGmlData(string fileName);
      [DispId(102)]
      void AppendGmlData(Stream stream, GmlData gmlData);
      [DispId(103)]
      void AppendGmlData(string fileName, GmlData gmlData);

#endregion

#region Additional Methods
      /// <summary>
      /// ResetEngineBoxes takes no arguments and acts on the box collections held by the engine
      /// object.
      /// </summary>
      [DispId(104)]
      void ResetEngineBoxes();
      /// <summary>
      /// Dispose is declared here with its own DispId so that late-bound COM callers, which cannot
      /// use IDisposable, can still invoke it.
      /// </summary>
      [DispId(105)]
      void Dispose();
      /// <summary>
      /// Each collection below is an indexed property paired with a Count property. Most counts
      /// have setters as well as getters, so callers can write the size themselves.
      /// </summary>
      [DispId(106)]
      IByteIndexProperty SaveImageBuffer { get; }
      [DispId(107)]
      int SaveImageBufferCount { get; set; }
      [DispId(108)]
      IByteIndexProperty LoadImageBuffer { get; }
      [DispId(109)]
      int LoadImageBufferCount { get; set; }
      [DispId(110)]
      ICompositeJpxImagesIndexProperty CompositeImages { get; }
      [DispId(111)]
      int CompositeImagesCount { get; set; }
      [DispId(112)]
      ICompositeJpxImagesIndexProperty FrameImages { get; }
      [DispId(113)]
      int FrameImagesCount { get; set; }
      [DispId(114)]
      IInt32IndexProperty Frames { get; }
      [DispId(115)]
      int FramesCount { get; set; }
      [DispId(116)]
      IByteIndexProperty ExtractedFrames { get; }
      /// <summary>
      /// ExtractedFramesCount is the only count here with a getter and no setter.
      /// </summary>
      [DispId(117)]
      int ExtractedFramesCount { get; }
      [DispId(118)]
      IUuidUrlIndexProperty Urls { get; }
      [DispId(119)]
      int UrlsCount { get; set; }
      [DispId(120)]
      IFragmentIndexProperty Fragments { get; }
      [DispId(121)]
      int FragmentsCount { get; set; }
      [DispId(122)]
      IAssociationBoxesIndexProperty AssociationBoxes{ get; }
      [DispId(123)]
      int AssociationBoxesCount { get; set; }
      [DispId(124)]
      IBinaryFilterBoxesIndexProperty BinaryFilterBoxes{ get; }
      [DispId(125)]
      int BinaryFilterBoxesCount { get; set; }
      [DispId(126)]
      IDigitalSignatureBoxesIndexProperty DigitalSignatureBoxes{ get; }
      [DispId(127)]
      int DigitalSignatureBoxesCount { get; set; }
      [DispId(128)]
      IFreeBoxesIndexProperty FreeBoxes{ get; }
      [DispId(129)]
      int FreeBoxesCount { get; set; }
      [DispId(130)]
      IMediaDataBoxesIndexProperty MediaDataBoxes{ get; }
      [DispId(131)]
      int MediaDataBoxesCount { get; set; }
      [DispId(132)]
      IMpeg7BoxesIndexProperty Mpeg7Boxes { get; }
      [DispId(133)]
      int Mpeg7BoxesCount{ get; set; }
      [DispId(134)]
      IUuidBoxesIndexProperty UuidBoxes{ get; }
      [DispId(135)]
      int UuidBoxesCount { get; set; }
      [DispId(136)]
      IUuidInformationBoxesIndexProperty UuidInformationBoxes{ get; }
      [DispId(137)]
      int UuidInformationBoxesCount { get; set; }
      [DispId(138)]
      IXmlBoxesIndexProperty XmlBoxes{ get; }
      [DispId(139)]
      int XmlBoxesCount { get; set; }
      #endregion

    /// <summary>
    /// The event id argument selects which callback from IJpeg2000EngineEvents to enable or
    /// disable.
    /// </summary>
    [DispId(140)]
    void EnableEvent(Jpeg2000EngineEventsIDs EventNameStringId); 
    [DispId(141)]
    void DisableEvent(Jpeg2000EngineEventsIDs EventNameStringId); 
   }
}
