/*
 * Declares the COM-facing contract of the TWAIN session: callback delegate shapes, IDispatch event
 * and method interfaces whose DispIds late-bound clients bind to, and enums carrying TWAIN numeric
 * codes. Nothing here runs. The interfaces fix names, DispIds and signatures, and the enums fix
 * the values that casts to and from the toolkit's enums depend on. Changing a DispId, a parameter
 * order or an enum value therefore breaks existing script clients or those casts without any
 * compile error.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Leadtools.Twain;
using RalteRex;

namespace VALNODEXTwainInterop
{
   #region Delegates

   /// <summary>
   /// Raised for each capability a template or fast configuration sets; setting stop ends the run.
   /// </summary>
   public delegate void SetPropertyDelegate(TwainExceptionCode status, TwainCapabilityType capability, ref bool stop);

   /// <summary>
   /// Raised for each capability read from a template file.
   /// </summary>
   public delegate void LoadTemplateDelegate(TwainCapability capability);

   /// <summary>
   /// Raised for each capability written to a template file.
   /// </summary>
   public delegate void SaveTemplateDelegate(TwainCapability capability);

   #endregion

   #region Interfaces

   /// <summary>
   /// Outgoing event interface of TwainSession; a COM sink matches on these DispIds.
   /// </summary>
   [Guid("016502C4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ITwainSessionEvents
   {
      /// <summary>
      /// The ref flag is the only value a sink hands back. Whatever the sink writes there is what
      /// the raiser sees after the call.
      /// </summary>
      [DispId(1)]
      void OnFastConfiguration(ref bool stop, TwainFastConfiguration fastConfiguration);

      /// <summary>
      /// cancel is written back the same way. finishScan, fileName and pageNumber are by value, so
      /// a sink's changes to them go nowhere.
      /// </summary>
      [DispId(2)]
      void OnAcquireMultiPage(ref bool cancel, bool finishScan, string fileName, int pageNumber);

      /// <summary>
      /// Matches SetPropertyDelegate parameter for parameter, so a delegate handler can forward its
      /// arguments unchanged.
      /// </summary>
      [DispId(3)]
      void OnSetProperty(TwainExceptionCode status, TwainCapabilityType capability, ref bool stop);

      /// <summary>
      /// The template events pass only the capability and have nothing to write back.
      /// </summary>
      [DispId(4)]
      void OnLoadTemplate(TwainCapability capability);

      [DispId(5)]
      void OnSaveTemplate(TwainCapability capability);

      /// <summary>
      /// Hands over the RalteRex.RasterImage COM wrapper rather than a toolkit image, so a script
      /// sink receives an object it can call.
      /// </summary>
      [DispId(6)]
      void OnAcquirePage(ref bool cancel, RalteRex.RasterImage image);
   }

   /// <summary>
   /// The members TwainSession implements, in the order of its source; the DispIds follow that order.
   /// </summary>
   [Guid("016502C5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ITwainSession
   {
      /// <summary>
      /// Late-bound clients that cached an id call whatever member now holds it. New members should
      /// therefore take the next free id, 52, instead of being inserted among these.
      /// </summary>
      [DispId(1)]
      int MaximumTransferCount { get; set; }

      /// <summary>
      /// Read-only, unlike EnableDuplexScanning, which clients can also set.
      /// </summary>
      [DispId(2)]
      TwainDuplexScanningMode DuplexScanningMode { get; }

      [DispId(3)]
      bool EnableDuplexScanning { get; set; }

      [DispId(4)]
      TwainAcquirePageOptions AcquirePageOptions { get; set; }

      [DispId(5)]
      TwainImageEffects ImageEffects { get; set; }

      [DispId(6)]
      int ImageBitsPerPixel { get; set; }

      [DispId(7)]
      TwainImageUnit ImageUnit { get; set; }

      [DispId(8)]
      TwainFrame ImageFrame { get; set; }

      [DispId(9)]
      SizeF Resolution { get; set; }

      [DispId(10)]
      TwainTransferOptions TransferOptions { get; set; }

      [DispId(11)]
      bool EnableFastConfigurationEvent { get; set; }

      [DispId(12)]
      bool EnableAcquireMultiPageEvent { get; set; }

      [DispId(13)]
      TwainProperties Properties { get; set; }

      [DispId(14)]
      bool EnableSetPropertyEvent { get; set; }

      [DispId(15)]
      bool IsAvailable(int owner);

      [DispId(16)]
      void Startup(int owner, String manufacturer, String productFamily, String version, String application, TwainStartupFlags flags);

      [DispId(17)]
      void Shutdown();

      /// <summary>
      /// DialogResult crosses COM as its integer value, so clients compare against the Windows
      /// Forms numbers: None is 0, OK is 1, Cancel is 2.
      /// </summary>
      [DispId(18)]
      DialogResult SelectSource(String sourceName);

      [DispId(19)]
      String SelectedSourceName();

      [DispId(20)]
      TwainCapability GetCapability(TwainCapabilityType type, TwainGetCapabilityMode mode);

      /// <summary>
      /// These two return nothing, so anything they gather can only reach the client through other
      /// members, such as the index properties at DispIds 43 to 46.
      /// </summary>
      [DispId(21)]
      void QuerySupportedCapabilities();

      [DispId(22)]
      void QuerySourceInformation();

      [DispId(23)]
      TwainCapability QueryCapability(TwainCapabilityType type);

      [DispId(24)]
      void SetCapability(TwainCapability capability, TwainSetCapabilityMode mode);

      [DispId(25)]
      DialogResult Acquire(TwainUserInterfaceFlags flags);

      /// <summary>
      /// Returns the COM RasterImage wrapper, the same type OnAcquirePage delivers.
      /// </summary>
      [DispId(26)]
      RalteRex.RasterImage AcquireToImage(TwainUserInterfaceFlags flags);

      [DispId(27)]
      DialogResult ShowTemplateDialog(String templateFile);

      [DispId(28)]
      void SaveTemplateFile(String templateFileName);

      [DispId(29)]
      void LoadTemplateFile(String templateFileName);

      /// <summary>
      /// Returns a result object, whereas FindConfiguration below returns nothing.
      /// </summary>
      [DispId(30)]
      TwainFindFastConfigurationResult FindFastConfiguration(String workingFolder, TwainFastUserInterfaceFlags flags, int bitsPerPixel, int bufferIteration);

      [DispId(31)]
      void FindConfiguration(int bitsPerPixel, TwainTransferMechanism transferMechanism, int bufferIteration);

      [DispId(32)]
      void AcquireFast(String baseFileName, TwainFastUserInterfaceFlags flags, TwainTransferMode transferMode, RalteRex.RasterImageFormat format, int bitsPerPixel, bool multiPage, int bufferSize, bool usePreferredBufferSize);

      [DispId(33)]
      void QueryFileSystem(TwainFileSystem fileSystem, TwainFileSystemMessage message);

      [DispId(34)]
      TwainJpegCompression GetJpegCompression(bool defaultValues);

      [DispId(35)]
      void SetJpegCompression(TwainJpegCompression compression, bool resetValues);

      [DispId(36)]
      bool IsTransferModeAvailable(TwainTransferMode mode);

      [DispId(37)]
      void ShowProgressIndicator(bool show);

      [DispId(38)]
      void StopFeeder();

      [DispId(39)]
      void ModifyRgbResponse(int bitsPerPixel, TwainRgbResponseFlags flags);

      [DispId(40)]
      void UpdateExtraImageInformation(TwainExtraImageInformation info);

      /// <summary>
      /// EnableEvent and DisableEvent take an event id, alongside the Enable*Event flags at DispIds
      /// 11, 12 and 14.
      /// </summary>
      [DispId(41)]
      void EnableEvent(TwainSessionEventsIDs EventNameStringId);

      [DispId(42)]
      void DisableEvent(TwainSessionEventsIDs EventNameStringId);

      [DispId(43)]
      ITwainCapabilityTypeIndexPropertyInterface SupportedCapabilities { get; }

      [DispId(44)]
      int SupportedCapabilitiesCount { get; }

      [DispId(45)]
      ITwainSourceInformationIndexPropertyInterface SourceInformation { get; }

      [DispId(46)]
      int SourceInformationCount { get; }

      [DispId(47)]
      ITwainFastConfigurationIndexPropertyInterface FastConfiguration { get; }

      /// <summary>
      /// Unlike SupportedCapabilitiesCount and SourceInformationCount, this count and ElementsCount
      /// have setters, so a client can size those collections itself.
      /// </summary>
      [DispId(48)]
      int FastConfigurationCount { get; set; }

      [DispId(49)]
      ITwainElement8IndexPropertyInterface Elements { get; }

      [DispId(50)]
      int ElementsCount { get; set; }

      [DispId(51)]
      bool EnableShowUserInterfaceOnly { get; set; }
   }

   /// <summary>
   /// DispIds restart at 1 in each interface, so ids of one interface say nothing about another.
   /// </summary>
   [Guid("016502CD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ITwainTransferOptions
   {
      [DispId(1)]
      TwainCompressionMode CompressionMode { get; set; }

      [DispId(2)]
      RalteRex.RasterImageFormat FileFormat { get; set; }

      [DispId(3)]
      string FileName { get; set; }

      [DispId(4)]
      TwainTransferMode TransferMode { get; set; }

      /// <summary>
      /// Get-only, so clients can read this value but never assign it.
      /// </summary>
      [DispId(5)]
      TwainTransferOptions Default { get; }
   }

   [Guid("016502C6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ITwainSourceInformation
   {
      [DispId(1)]
      string Manufacturer { get; }

      [DispId(2)]
      string ProductFamily { get; }

      [DispId(3)]
      string Name { get; }
   }

   /// <summary>
   /// Declared dual, unlike the IDispatch-only interfaces above, so clients can bind through the
   /// vtable as well as by DispId.
   /// </summary>
   [Guid("0165024F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   [ComVisible(true)]
   public interface ITwainSourceInformationIndexPropertyInterface //for internal use only
   {
      [DispId(1)]
      TwainSourceInformation this[int Index] { get; set; }

      /// <summary>
      /// CopyFrom takes an array of the class type by ref, while CopyTo fills an array of the
      /// interface type, so callers need differently typed arrays for the two directions.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref TwainSourceInformation[] source, int sourceIndex, int destinationIndex, int length);

      [DispId(3)]
      void CopyTo(ref ITwainSourceInformation[] destination, int sourceIndex, int destinationIndex, int length);
   }

   #endregion

   #region Enums

   // The TWAIN standard's values (twain.h); the toolkit's enums of the same names are cast to and from these by value.

   [ComVisible(true), Guid("0165215C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainCapabilityType
   {
      /// <summary>
      /// As in TWAIN, 0x0100 to 0x0103 and the 0x11xx block are image capabilities, and 0x0001 and
      /// the 0x10xx block are general ones. The codes are not contiguous, so never step through
      /// them numerically. Casting an unlisted code gives an unnamed value, not an error.
      /// </summary>
      TransferCount = 0x0001, Compression = 0x0100, PixelType = 0x0101, Units = 0x0102, TransferMechanism = 0x0103,
      Author = 0x1000, Caption = 0x1001, FeederEnabled = 0x1002, FeederLoaded = 0x1003, TimeDate = 0x1004, SupportedCapabilities = 0x1005,
      ExtendedCapabilities = 0x1006, AutoFeed = 0x1007, ClearPage = 0x1008, FeedPage = 0x1009, RewindPage = 0x100A, Indicators = 0x100B,
      PaperDetectable = 0x100D, UIControllable = 0x100E, DeviceOnline = 0x100F, AutoScan = 0x1010, ThumbnailsEnabled = 0x1011,
      Duplex = 0x1012, DuplexEnabled = 0x1013, EnableDSUIOnly = 0x1014, CustomDSData = 0x1015, Endorser = 0x1016, JobControl = 0x1017,
      AutoBright = 0x1100, Brightness = 0x1101, Contrast = 0x1103, CustomHalftone = 0x1104, ExposureTime = 0x1105, Filter = 0x1106,
      FlashUsed = 0x1107, Gamma = 0x1108, Halftones = 0x1109, Highlight = 0x110A, ImageFileFormat = 0x110C, LampState = 0x110D,
      LightSource = 0x110E, Orientation = 0x1110, PhysicalWidth = 0x1111, PhysicalHeight = 0x1112, Shadow = 0x1113, Frames = 0x1114,
      XNativeResolution = 0x1116, YNativeResolution = 0x1117, XResolution = 0x1118, YResolution = 0x1119, MaxFrames = 0x111A,
      Tiles = 0x111B, BitOrder = 0x111C, CcittKFactor = 0x111D, LightPath = 0x111E, PixelFlavor = 0x111F, PlanarChunky = 0x1120,
      Rotation = 0x1121, SupportedSizes = 0x1122, Threshold = 0x1123, XScaling = 0x1124, YScaling = 0x1125, BitOrderCodes = 0x1126,
      PixelFlavorCodes = 0x1127, JpegPixelType = 0x1128, TimeFill = 0x112A, BitDepth = 0x112B, BitDepthReduction = 0x112C,
      UndefinedImageSize = 0x112D, ImageDataSet = 0x112E, ExtendedImageInfo = 0x112F, MinimumHeight = 0x1130, MinimumWidth = 0x1131
   }

   [ComVisible(true), Guid("01652174-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainExceptionCode
   {
      /// <summary>
      /// 7 and 8 have no member, so Enum.IsDefined returns false for them, although a cast still
      /// succeeds.
      /// </summary>
      Success = 0, Bummer = 1, LowMemory = 2, NoDataSource = 3, MaxConnections = 4, OperationError = 5, BadCapability = 6,
      BadProtocol = 9, BadValue = 10, SequenceError = 11, BadDestination = 12, CapabilityUnsupported = 13, CapabilityBadOperation = 14,
      CapabilitySequenceError = 15, Denied = 16, FileExists = 17, FileNotFound = 18, NotEmpty = 19, PaperJam = 20, PaperDoubleFeed = 21,
      FileWriteError = 22, CheckDeviceOnline = 23
   }

   [ComVisible(true), Guid("0165216B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainConditionCode
   {
      /// <summary>
      /// Same names and values as TwainExceptionCode, so a cast between the two keeps the member
      /// name.
      /// </summary>
      Success = 0, Bummer = 1, LowMemory = 2, NoDataSource = 3, MaxConnections = 4, OperationError = 5, BadCapability = 6,
      BadProtocol = 9, BadValue = 10, SequenceError = 11, BadDestination = 12, CapabilityUnsupported = 13, CapabilityBadOperation = 14,
      CapabilitySequenceError = 15, Denied = 16, FileExists = 17, FileNotFound = 18, NotEmpty = 19, PaperJam = 20, PaperDoubleFeed = 21,
      FileWriteError = 22, CheckDeviceOnline = 23
   }

   [ComVisible(true), Guid("01652170-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainFileFormat
   {
      /// <summary>
      /// 12 has no member, so Jp2 at 11 is followed by Jpx at 13.
      /// </summary>
      Tiff = 0, Pict = 1, Bmp = 2, Xbm = 3, Jfif = 4, Fpx = 5, TiffMulti = 6, Png = 7, Spiff = 8, Exif = 9, Pdf = 10, Jp2 = 11, Jpx = 13,
      Dejavu = 14, PdfA = 15, PdfA2 = 16
   }

   [ComVisible(true), Guid("0165216E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainCompressionMode
   {
      /// <summary>
      /// Runs without gaps from 0 to 14, so default(TwainCompressionMode) is None.
      /// </summary>
      None = 0, PackBits = 1, Group31D = 2, Group31DEol = 3, Group32D = 4, Group4 = 5, Jpeg = 6, Lzw = 7, Jbig = 8, Png = 9, Rle4 = 10,
      Rle8 = 11, BitFields = 12, Zip = 13, Jpeg2000 = 14
   }

   [ComVisible(true), Guid("0165215D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainDuplexScanningMode
   {
      None = 0, OnePassDuplex = 1, TwoPassDuplex = 2
   }

   [ComVisible(true), Guid("01652169-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainColorScheme
   {
      /// <summary>
      /// 12 to 15 have no member, and Infrared sits at 16.
      /// </summary>
      BW = 0, Gray = 1, Rgb = 2, Palette = 3, Cmy = 4, Cmyk = 5, Yuv = 6, Yuvk = 7, CieXyz = 8, Lab = 9, SRgb = 10, ScRgb = 11, Infrared = 16
   }

   [ComVisible(true), Guid("0165215E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainPaperSize
   {
      /// <summary>
      /// Sparse: several numbers between 1 and 53 have no member, so a size cast from a source
      /// value may be unnamed.
      /// </summary>
      None = 0, A4 = 1, JisB5 = 2, UsLetter = 3, UsLegal = 4, A5 = 5, IsoB4 = 6, IsoB6 = 7, UsLedger = 9, UsExecutive = 10, A3 = 11,
      IsoB3 = 12, A6 = 13, C4 = 14, C5 = 15, C6 = 16, A0 = 19, A1 = 20, A2 = 21, BusinessCard = 53, MaxSize = 54
   }

   [ComVisible(true), Guid("0165216C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainExtendedImage
   {
      /// <summary>
      /// The ids jump from 0x1209 to 0x1238, and nothing in between has a member here.
      /// </summary>
      BarcodeX = 0x1200, BarcodeY = 0x1201, BarcodeText = 0x1202, BarcodeType = 0x1203, DeshadeTop = 0x1204, DeshadeLeft = 0x1205,
      DeshadeHeight = 0x1206, DeshadeWidth = 0x1207, DeshadeSize = 0x1208, SpecklesRemoved = 0x1209, BookName = 0x1238,
      ChapterNumber = 0x1239, DocumentNumber = 0x123A, PageNumber = 0x123B, Camera = 0x123C, FrameNumber = 0x123D, Frame = 0x123E,
      PixelFlavor = 0x123F
   }

   [ComVisible(true), Guid("01652171-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainDataTransferFillOrder
   {
      /// <summary>
      /// LsbFirst is 0, so it is also the default value of this enum.
      /// </summary>
      LsbFirst = 0, MsbFirst = 1
   }

   [ComVisible(true), Guid("0165215B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum TwainContainerType
   {
      /// <summary>
      /// Starts at 3, so default(TwainContainerType) is an unnamed 0 rather than any listed
      /// container.
      /// </summary>
      Array = 3, Enumeration = 4, OneValue = 5, Range = 6
   }

   #endregion
}
