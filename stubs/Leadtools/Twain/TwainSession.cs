// Stands in for the imaging toolkit's TWAIN session (Leadtools.Twain), written from the wrapper 025 that calls it.
// A TWAIN data source is a device; this stand-in's source manager offers one source, "Stand-in Scanner", whose feeder holds one
// sheet: Acquire draws that page (a white sheet at the session's resolution and bits per pixel with a frame and dark bars standing
// for lines of text) and hands it over through AcquirePage (or into a file, TransferOptions with TransferMode File, reporting
// AcquireMultiPage); AcquireToImage and AcquireFast do the same without events. Capabilities are kept in a table (Set/Get/Query),
// template files keep that table (the .NET binary serializer) and report each capability through SaveTemplate/LoadTemplate;
// setting Properties reports SetProperty per capability; FindFastConfiguration times a real acquisition per configuration.
// No dialogs are shown (ShowTemplateDialog answers Cancel); the file system, JPEG compression, RGB response, feeder and
// progress-indicator calls keep what they are given.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Leadtools.Codecs;

namespace Leadtools.Twain
{
	/// <summary>
	/// Every device call first goes through Started, which throws a TwainException with
	/// SequenceError until Startup has run, and then through Source, which picks the one source
	/// itself if none was selected. Capabilities set through SetCapability or a loaded template
	/// land in one table, and Properties, SetCapability and the Resolution and ImageBitsPerPixel
	/// properties feed the same resolution and depth that Scan draws with. GetCapability answers
	/// from that table first and otherwise builds a one-value capability from those properties.
	/// </summary>
	public enum TwainGetCapabilityMode { DontGet = 0, GetCurrent = 3, GetDefault = 4, GetValues = 5 }
	public enum TwainImageEffectsFlags { None = 0x0000, NegotiateBrightness = 0x0010, NegotiateContrast = 0x0020, NegotiateHighlight = 0x0040 }
	public enum TwainImagePixelFlavor { Chocolate = 0, Vanilla }
	public enum TwainImageUnit { Inches = 0, Centimeters = 1, Picas = 2, Points = 3, Twips = 4, Pixels = 5 }
	public enum TwainItemType { Int8 = 0, Int16 = 1, Int32 = 2, Uint8 = 3, Uint16 = 4, Uint32 = 5, Bool = 6, Fix32 = 7, Frame = 8, Str32 = 9, Str64 = 10, Str128 = 11, Str255 = 12, Str1024 = 13, Uni512 = 14 }
	public enum TwainMemoryDataFlags { None = 0x0, Application = 0x0001, DataSourceManager = 0x0002, DataSource = 0x0004, UserPointer = 0x0008, UserData = 0x0010 }
	public enum TwainPaperOrientation { Portrait = 0x00, Rotate0 = 0x00, Rotate90 = 0x01, Rotate180 = 0x02, Rotate270 = 0x03, Landscape = 0x03 }
	public enum TwainRgbResponseFlags { None = 0x0000, TwainRgbResponseSet = 0x0001, TwainRgbResponseReset = 0x0002 }
	public enum TwainSetCapabilityMode { Set = 1, Reset = 2 }
	public enum TwainStartupFlags { None = 0, InitializeMultithreaded = 1 }
	public enum TwainTransferMechanism { Native = 0, File = 1, Memory = 2, File2 = 3 }
	public enum TwainTransferMode { File = 0x0001, Buffer = 0x0002, Native = 0x0004 }
	public enum TwainUserInterfaceFlags { None = 0x0000, Show = 0x0001, Modal = 0x0002, KeepOpen = 0x0020 }
	public enum TwainCapabilityType { TransferCount = 0x0001, Compression = 0x0100, PixelType = 0x0101, Units = 0x0102, TransferMechanism = 0x0103, Author = 0x1000, Caption = 0x1001, FeederEnabled = 0x1002, FeederLoaded = 0x1003, TimeDate = 0x1004, SupportedCapabilities = 0x1005, ExtendedCapabilities = 0x1006, AutoFeed = 0x1007, ClearPage = 0x1008, FeedPage = 0x1009, RewindPage = 0x100A, Indicators = 0x100B, PaperDetectable = 0x100D, UIControllable = 0x100E, DeviceOnline = 0x100F, AutoScan = 0x1010, ThumbnailsEnabled = 0x1011, Duplex = 0x1012, DuplexEnabled = 0x1013, EnableDSUIOnly = 0x1014, CustomDSData = 0x1015, Endorser = 0x1016, JobControl = 0x1017, AutoBright = 0x1100, Brightness = 0x1101, Contrast = 0x1103, CustomHalftone = 0x1104, ExposureTime = 0x1105, Filter = 0x1106, FlashUsed = 0x1107, Gamma = 0x1108, Halftones = 0x1109, Highlight = 0x110A, ImageFileFormat = 0x110C, LampState = 0x110D, LightSource = 0x110E, Orientation = 0x1110, PhysicalWidth = 0x1111, PhysicalHeight = 0x1112, Shadow = 0x1113, Frames = 0x1114, XNativeResolution = 0x1116, YNativeResolution = 0x1117, XResolution = 0x1118, YResolution = 0x1119, MaxFrames = 0x111A, Tiles = 0x111B, BitOrder = 0x111C, CcittKFactor = 0x111D, LightPath = 0x111E, PixelFlavor = 0x111F, PlanarChunky = 0x1120, Rotation = 0x1121, SupportedSizes = 0x1122, Threshold = 0x1123, XScaling = 0x1124, YScaling = 0x1125, BitOrderCodes = 0x1126, PixelFlavorCodes = 0x1127, JpegPixelType = 0x1128, TimeFill = 0x112A, BitDepth = 0x112B, BitDepthReduction = 0x112C, UndefinedImageSize = 0x112D, ImageDataSet = 0x112E, ExtendedImageInfo = 0x112F, MinimumHeight = 0x1130, MinimumWidth = 0x1131 }
	public enum TwainExceptionCode { Success = 0, Bummer = 1, LowMemory = 2, NoDataSource = 3, MaxConnections = 4, OperationError = 5, BadCapability = 6, BadProtocol = 9, BadValue = 10, SequenceError = 11, BadDestination = 12, CapabilityUnsupported = 13, CapabilityBadOperation = 14, CapabilitySequenceError = 15, Denied = 16, FileExists = 17, FileNotFound = 18, NotEmpty = 19, PaperJam = 20, PaperDoubleFeed = 21, FileWriteError = 22, CheckDeviceOnline = 23 }
	public enum TwainConditionCode { Success = 0, Bummer = 1, LowMemory = 2, NoDataSource = 3, MaxConnections = 4, OperationError = 5, BadCapability = 6, BadProtocol = 9, BadValue = 10, SequenceError = 11, BadDestination = 12, CapabilityUnsupported = 13, CapabilityBadOperation = 14, CapabilitySequenceError = 15, Denied = 16, FileExists = 17, FileNotFound = 18, NotEmpty = 19, PaperJam = 20, PaperDoubleFeed = 21, FileWriteError = 22, CheckDeviceOnline = 23 }
	public enum TwainFileFormat { Tiff = 0, Pict = 1, Bmp = 2, Xbm = 3, Jfif = 4, Fpx = 5, TiffMulti = 6, Png = 7, Spiff = 8, Exif = 9, Pdf = 10, Jp2 = 11, Jpx = 13, Dejavu = 14, PdfA = 15, PdfA2 = 16 }
	public enum TwainCompressionMode { None = 0, PackBits = 1, Group31D = 2, Group31DEol = 3, Group32D = 4, Group4 = 5, Jpeg = 6, Lzw = 7, Jbig = 8, Png = 9, Rle4 = 10, Rle8 = 11, BitFields = 12, Zip = 13, Jpeg2000 = 14 }
	public enum TwainDuplexScanningMode { None = 0, OnePassDuplex = 1, TwoPassDuplex = 2 }
	public enum TwainColorScheme { BW = 0, Gray = 1, Rgb = 2, Palette = 3, Cmy = 4, Cmyk = 5, Yuv = 6, Yuvk = 7, CieXyz = 8, Lab = 9, SRgb = 10, ScRgb = 11, Infrared = 16 }
	public enum TwainPaperSize { None = 0, A4 = 1, JisB5 = 2, UsLetter = 3, UsLegal = 4, A5 = 5, IsoB4 = 6, IsoB6 = 7, UsLedger = 9, UsExecutive = 10, A3 = 11, IsoB3 = 12, A6 = 13, C4 = 14, C5 = 15, C6 = 16, A0 = 19, A1 = 20, A2 = 21, BusinessCard = 53, MaxSize = 54 }
	public enum TwainExtendedImage { BarcodeX = 0x1200, BarcodeY = 0x1201, BarcodeText = 0x1202, BarcodeType = 0x1203, DeshadeTop = 0x1204, DeshadeLeft = 0x1205, DeshadeHeight = 0x1206, DeshadeWidth = 0x1207, DeshadeSize = 0x1208, SpecklesRemoved = 0x1209, BookName = 0x1238, ChapterNumber = 0x1239, DocumentNumber = 0x123A, PageNumber = 0x123B, Camera = 0x123C, FrameNumber = 0x123D, Frame = 0x123E, PixelFlavor = 0x123F }
	public enum TwainDataTransferFillOrder { LsbFirst = 0, MsbFirst = 1 }
	public enum TwainContainerType { Array = 3, Enumeration = 4, OneValue = 5, Range = 6 }
	public enum TwainFastUserInterfaceFlags { None = 0, Show = 1, Modal = 2 }
	public enum TwainFileSystemMessage { ChangeDirectory = 0, Copy = 1, CreateDirectory = 2, Delete = 3, FormatMedia = 4, GetClose = 5, GetFirstFile = 6, GetInfo = 7, GetNextFile = 8, Rename = 9 }

	public class TwainException : Exception
	{
		private static readonly Dictionary<TwainExceptionCode, string> _messages = new Dictionary<TwainExceptionCode, string>();
		public TwainException() { }
		public TwainException(TwainExceptionCode code) : base(GetCodeMessage(code)) { Code = code; }
		public TwainException(string message) : base(message) { }
		public TwainException(string message, TwainExceptionCode code) : base(message) { Code = code; }
		public TwainException(string message, Exception innerException) : base(message, innerException) { }
		public TwainExceptionCode Code { get; set; }
		public static string GetCodeMessage(TwainExceptionCode code) { string m; return _messages.TryGetValue(code, out m) ? m : code.ToString(); }
		public static void SetCodeMessage(TwainExceptionCode code, string message) { _messages[code] = message; }
	}

	[Serializable] public class TwainCapabilityBase { public TwainContainerType ContainerType { get; set; } public TwainCapabilityType Type { get; set; } }
	[Serializable] public class TwainOneValueCapability { public TwainItemType ItemType { get; set; } public object Value { get; set; } }
	[Serializable]
	public class TwainRangeCapability
	{
		public TwainItemType ItemType { get; set; }
		public object CurrentValue { get; set; }
		public object DefaultValue { get; set; }
		public object MaximumValue { get; set; }
		public object MinimumValue { get; set; }
		public object StepSize { get; set; }
	}
	[Serializable]
	public class TwainArrayCapability
	{
		private object[] _values = new object[0];
		public TwainItemType ItemType { get; set; }
		public int Count { get { return _values.Length; } set { Array.Resize(ref _values, value); } }
		public object GetValue(int index) { return _values[index]; }
		public void SetValue(int index, object value) { _values[index] = value; }
	}
	[Serializable]
	public class TwainEnumerationCapability : TwainArrayCapability
	{
		public int CurrentIndex { get; set; }
		public int DefaultIndex { get; set; }
	}
	[Serializable]
	public class TwainCapability : IDisposable
	{
		public TwainCapabilityBase Information { get; set; } = new TwainCapabilityBase { ContainerType = TwainContainerType.OneValue };
		public TwainOneValueCapability OneValueCapability { get; set; } = new TwainOneValueCapability();
		public TwainRangeCapability RangeCapability { get; set; } = new TwainRangeCapability();
		public TwainArrayCapability ArrayCapability { get; set; } = new TwainArrayCapability();
		public TwainEnumerationCapability EnumerationCapability { get; set; } = new TwainEnumerationCapability();
		public void Dispose() { }
	}

	public class TwainSourceInformation { public string Manufacturer { get; set; } public string Name { get; set; } public string ProductFamily { get; set; } }
	public class TwainFrame { public static TwainFrame Empty { get { return new TwainFrame(); } } public float LeftMargin { get; set; } public float TopMargin { get; set; } public float RightMargin { get; set; } public float BottomMargin { get; set; } }
	public class TwainAcquirePageOptions { public static TwainAcquirePageOptions Empty { get { return new TwainAcquirePageOptions(); } } public TwainPaperOrientation PaperOrientation { get; set; } public TwainPaperSize PaperSize { get; set; } = TwainPaperSize.UsLetter; }
	public class TwainImageEffects { public static TwainImageEffects Empty { get { return new TwainImageEffects(); } } public float Brightness { get; set; } public float Contrast { get; set; } public float Highlight { get; set; } = 255; public TwainImageEffectsFlags Flags { get; set; } }
	public class TwainTransferOptions
	{
		public static TwainTransferOptions Default { get { return new TwainTransferOptions(); } }
		public TwainCompressionMode CompressionMode { get; set; }
		public RasterImageFormat FileFormat { get; set; } = RasterImageFormat.Bmp;
		public string FileName { get; set; }
		public TwainTransferMode TransferMode { get; set; } = TwainTransferMode.Native;
	}
	public class TwainDataTransferProperties
	{
		public static TwainDataTransferProperties Empty { get { return new TwainDataTransferProperties(); } }
		public bool AppendToFile { get; set; }
		public TwainCompressionMode BufferedMemoryCompression { get; set; }
		public bool DumpMemoryBuffersToFile { get; set; }
		public string FileName { get; set; }
		public TwainDataTransferFillOrder FillOrder { get; set; }
		public int MemoryBufferSize { get; set; }
		public bool SaveToOneFile { get; set; }
		public TwainFileFormat ScanFileFormat { get; set; }
		public TwainTransferMechanism TransferMechanism { get; set; }
	}
	public class TwainImageEffectsProperties
	{
		public static TwainImageEffectsProperties Empty { get { return new TwainImageEffectsProperties(); } }
		public float Brightness { get; set; }
		public TwainColorScheme ColorScheme { get; set; } = TwainColorScheme.Rgb;
		public float Contrast { get; set; }
		public string Halftone { get; set; }
		public float Highlight { get; set; } = 255;
		public TwainImagePixelFlavor PixelFlavor { get; set; }
		public float Shadow { get; set; }
	}
	public class TwainImageResolutionProperties
	{
		public static TwainImageResolutionProperties Empty { get { return new TwainImageResolutionProperties(); } }
		public int BitsPerPixel { get; set; } = 24;
		public float BottomMargin { get; set; }
		public float HorizontalResolution { get; set; } = 75;
		public float LeftMargin { get; set; }
		public float RightMargin { get; set; }
		public float RotationAngle { get; set; }
		public float TopMargin { get; set; }
		public TwainImageUnit UnitOfResolution { get; set; }
		public float VerticalResolution { get; set; } = 75;
		public float XScaling { get; set; } = 1;
		public float YScaling { get; set; } = 1;
	}
	public class TwainProperties
	{
		public static TwainProperties Empty { get { return new TwainProperties(); } }
		public TwainDataTransferProperties DataTransfer { get; set; } = new TwainDataTransferProperties();
		public TwainDuplexScanningMode DuplexScanning { get; set; }
		public bool EnableAutoFeed { get; set; }
		public TwainImageEffectsProperties ImageEffects { get; set; } = new TwainImageEffectsProperties();
		public TwainImageResolutionProperties ImageResolution { get; set; } = new TwainImageResolutionProperties();
		public int MaximumNumberOfPages { get; set; } = -1;
	}
	public class TwainElement8 { public static TwainElement8 Empty { get { return new TwainElement8(); } } public int Channel1 { get; set; } public int Channel2 { get; set; } public int Channel3 { get; set; } public int Index { get; set; } }
	public class TwainMemoryData { public static TwainMemoryData Empty { get { return new TwainMemoryData(); } } public IntPtr Data { get; set; } public TwainMemoryDataFlags Flags { get; set; } public int Length { get; set; } }
	public class TwainJpegCompression
	{
		private TwainMemoryData[] _huffmanAC = new TwainMemoryData[0], _huffmanDC = new TwainMemoryData[0], _quantizationTable = new TwainMemoryData[0];
		private int[] _huffmanMap = new int[0], _quantizationMap = new int[0];
		public static TwainJpegCompression Empty { get { return new TwainJpegCompression(); } }
		public int ColorComponentCount { get; set; } = 3;
		public TwainColorScheme ColorScheme { get; set; } = TwainColorScheme.Rgb;
		public int RestartFrequency { get; set; }
		public int SubSampling { get; set; }
		public TwainMemoryData[] GetHuffmanAC() { return _huffmanAC; }
		public TwainMemoryData[] GetHuffmanDC() { return _huffmanDC; }
		public int[] GetHuffmanMap() { return _huffmanMap; }
		public int[] GetQuantizationMap() { return _quantizationMap; }
		public TwainMemoryData[] GetQuantizationTable() { return _quantizationTable; }
		public void SetHuffmanAC(TwainMemoryData[] value) { _huffmanAC = value; }
		public void SetHuffmanDC(TwainMemoryData[] value) { _huffmanDC = value; }
		public void SetHuffmanMap(int[] value) { _huffmanMap = value; }
		public void SetQuantizationMap(int[] value) { _quantizationMap = value; }
		public void SetQuantizationTable(TwainMemoryData[] value) { _quantizationTable = value; }
	}
	public class TwainInformation
	{
		private readonly Dictionary<int, object> _items = new Dictionary<int, object>();
		public TwainConditionCode ConditionCode { get; set; }
		public int Count { get; set; }
		public TwainExtendedImage InfoId { get; set; }
		public TwainItemType ItemType { get; set; }
		/// <summary>
		/// The size argument is ignored, and nothing ever fills the item table, so this stub always
		/// gives null; a real source reports the extended image information it gathered for the
		/// scanned page.
		/// </summary>
		public object GetItem(int index, int size) { object v; return _items.TryGetValue(index, out v) ? v : null; }
	}
	public class TwainExtraImageInformation : IDisposable
	{
		private readonly TwainInformation[] _information;
		public TwainExtraImageInformation(int count) { _information = Enumerable.Range(0, count).Select(i => new TwainInformation()).ToArray(); }
		public int Count { get { return _information.Length; } }
		public TwainInformation GetInformation(int index) { return _information[index]; }
		public void Dispose() { }
	}
	public class TwainFastConfiguration
	{
		public static TwainFastConfiguration Default { get { return new TwainFastConfiguration(); } }
		public int BitsPerPixel { get; set; } = 24;
		public int BufferSize { get; set; }
		public RasterImageFormat ImageFormat { get; set; } = RasterImageFormat.Bmp;
		public int RequiredTime { get; set; }
		public bool Success { get; set; }
		public TwainTransferMode TransferMechanism { get; set; } = TwainTransferMode.Native;
	}
	public class TwainFindFastConfigurationResult { public TwainFastConfiguration Best { get; set; } public RasterCollection<TwainFastConfiguration> Tested { get; set; } = new RasterCollection<TwainFastConfiguration>(); }
	public class TwainFileSystem
	{
		public string CreateTimeDate { get; set; }
		public int DeviceGroupMask { get; set; }
		public TwainFileFormat FileFormat { get; set; }
		public int FileSize { get; set; }
		public int FreeSpace { get; set; }
		public string InputName { get; set; }
		public string ModifiedTimeDate { get; set; }
		public int NewImageSize { get; set; }
		public int NumberOfAudioSnippets { get; set; }
		public int NumberOfFiles { get; set; }
		public string OutputName { get; set; }
		public bool Recursive { get; set; }
	}

	public class TwainAcquirePageEventArgs : EventArgs { public TwainAcquirePageEventArgs(RasterImage image) { Image = image; } public bool Cancel { get; set; } public RasterImage Image { get; private set; } }
	public class TwainAcquireMultiPageEventArgs : EventArgs
	{
		public TwainAcquireMultiPageEventArgs(int pageNumber, string fileName, bool finishScan) { PageNumber = pageNumber; FileName = fileName; FinishScan = finishScan; }
		public bool Cancel { get; set; }
		public string FileName { get; private set; }
		public bool FinishScan { get; private set; }
		public int PageNumber { get; private set; }
	}
	public class TwainSetPropertyEventArgs : EventArgs
	{
		public TwainSetPropertyEventArgs(TwainCapabilityType capability, TwainExceptionCode status) { Capability = capability; Status = status; }
		public TwainCapabilityType Capability { get; private set; }
		public TwainExceptionCode Status { get; private set; }
		public bool Stop { get; set; }
	}
	public class TwainTemplateEventArgs : EventArgs { public TwainTemplateEventArgs(TwainCapability capability) { Capability = capability; } public TwainCapability Capability { get; private set; } }
	public class TwainFastConfigurationEventArgs : EventArgs { public TwainFastConfigurationEventArgs(TwainFastConfiguration configuration) { FastConfiguration = configuration; } public TwainFastConfiguration FastConfiguration { get; private set; } public bool Stop { get; set; } }

	public class TwainSession
	{
		private const string SourceName = "Stand-in Scanner";
		private readonly Dictionary<TwainCapabilityType, TwainCapability> _capabilities = new Dictionary<TwainCapabilityType, TwainCapability>();
		private bool _started;
		private string _selected;
		private TwainProperties _properties = new TwainProperties();

		public event EventHandler<TwainAcquirePageEventArgs> AcquirePage;
		public event EventHandler<TwainAcquireMultiPageEventArgs> AcquireMultiPage;
		public event EventHandler<TwainSetPropertyEventArgs> SetProperty;
		public event EventHandler<TwainTemplateEventArgs> LoadTemplate;
		public event EventHandler<TwainTemplateEventArgs> SaveTemplate;
		public event EventHandler<TwainFastConfigurationEventArgs> FastConfiguration;

		public int MaximumTransferCount { get; set; } = -1;
		/// <summary>
		/// This always reports None, whatever EnableDuplexScanning holds; with the toolkit the
		/// value depends on what the selected device supports.
		/// </summary>
		public TwainDuplexScanningMode DuplexScanningMode { get { return TwainDuplexScanningMode.None; } }
		public bool EnableDuplexScanning { get; set; }
		public TwainAcquirePageOptions AcquirePageOptions { get; set; } = new TwainAcquirePageOptions();
		public TwainImageEffects ImageEffects { get; set; } = new TwainImageEffects();
		public int ImageBitsPerPixel { get; set; } = 24;
		public TwainImageUnit ImageUnit { get; set; }
		public TwainFrame ImageFrame { get; set; } = new TwainFrame { RightMargin = 8.5f, BottomMargin = 11f };
		public SizeF Resolution { get; set; } = new SizeF(75, 75);
		public TwainTransferOptions TransferOptions { get; set; } = new TwainTransferOptions();
		public bool EnableFastConfigurationEvent { get; set; }
		public bool EnableAcquireMultiPageEvent { get; set; }
		public bool EnableSetPropertyEvent { get; set; }
		public bool EnableShowUserInterfaceOnly { get; set; }

		public TwainProperties Properties
		{
			get { return _properties; }
			set
			{
				_properties = value;
				ImageBitsPerPixel = value.ImageResolution.BitsPerPixel;
				Resolution = new SizeF(value.ImageResolution.HorizontalResolution, value.ImageResolution.VerticalResolution);
				if (value.MaximumNumberOfPages != 0) MaximumTransferCount = value.MaximumNumberOfPages;
				if (!EnableSetPropertyEvent) return;
				foreach (var type in new[] { TwainCapabilityType.BitDepth, TwainCapabilityType.XResolution, TwainCapabilityType.YResolution, TwainCapabilityType.TransferCount, TwainCapabilityType.AutoFeed })
				{
					var e = new TwainSetPropertyEventArgs(type, TwainExceptionCode.Success);
					SetProperty?.Invoke(this, e);
					if (e.Stop) break;
				}
			}
		}

		/// <summary>The stand-in's source manager is always there.</summary>
		public static bool IsAvailable(IWin32Window owner) { return true; }

		/// <summary>
		/// Only the started flag is set here: the manufacturer, product family, version and
		/// application arguments and the flags are ignored. A TWAIN session uses these to identify
		/// the application to the source manager. Shutdown also forgets the selected source, so any
		/// later call throws SequenceError until Startup runs again.
		/// </summary>
		public void Startup(IWin32Window owner, string manufacturer, string productFamily, string version, string application, TwainStartupFlags flags) { _started = true; }
		public void Shutdown() { _started = false; _selected = null; }

		public DialogResult SelectSource(string sourceName)
		{
			Started();
			if (!string.IsNullOrEmpty(sourceName) && sourceName != SourceName) throw new TwainException(TwainExceptionCode.NoDataSource);
			_selected = SourceName;
			return DialogResult.OK;
		}
		public string SelectedSourceName() { return _selected; }

		public TwainSourceInformation[] QuerySourceInformation()
		{
			Started();
			return new[] { new TwainSourceInformation { Name = SourceName, Manufacturer = "Stand-in", ProductFamily = "Flatbed" } };
		}

		public TwainCapabilityType[] QuerySupportedCapabilities() { Started(); return (TwainCapabilityType[])Enum.GetValues(typeof(TwainCapabilityType)); }

		public TwainCapability GetCapability(TwainCapabilityType type, TwainGetCapabilityMode mode)
		{
			// The mode is ignored here, so current, default and value queries give the same
			// answer. Under TWAIN a default query returns the device's default rather than the
			// value currently set. A capability outside the table and outside the four that can be
			// derived gives null.
			Source();
			TwainCapability capability;
			if (_capabilities.TryGetValue(type, out capability)) return capability;
			object value = type == TwainCapabilityType.XResolution ? (object)Resolution.Width : type == TwainCapabilityType.YResolution ? (object)Resolution.Height
				: type == TwainCapabilityType.BitDepth ? (object)ImageBitsPerPixel : type == TwainCapabilityType.TransferCount ? (object)MaximumTransferCount : null;
			if (value == null) return null;
			return new TwainCapability { Information = new TwainCapabilityBase { Type = type, ContainerType = TwainContainerType.OneValue }, OneValueCapability = new TwainOneValueCapability { ItemType = value is float ? TwainItemType.Fix32 : TwainItemType.Int32, Value = value } };
		}
		public TwainCapability QueryCapability(TwainCapabilityType type) { return GetCapability(type, TwainGetCapabilityMode.GetValues); }

		public void SetCapability(TwainCapability capability, TwainSetCapabilityMode mode)
		{
			Source();
			TwainCapabilityType type = capability.Information.Type;
			if (mode == TwainSetCapabilityMode.Reset) { _capabilities.Remove(type); return; }
			_capabilities[type] = capability;
			object value = capability.OneValueCapability.Value;
			if (value == null) return;
			if (type == TwainCapabilityType.XResolution) Resolution = new SizeF(Convert.ToSingle(value), Resolution.Height);
			else if (type == TwainCapabilityType.YResolution) Resolution = new SizeF(Resolution.Width, Convert.ToSingle(value));
			else if (type == TwainCapabilityType.BitDepth) ImageBitsPerPixel = Convert.ToInt32(value);
			else if (type == TwainCapabilityType.TransferCount) MaximumTransferCount = Convert.ToInt32(value);
		}

		/// <summary>Scans the one sheet of the feeder: AcquirePage gets it (transfer mode File: saved and reported by AcquireMultiPage).</summary>
		public DialogResult Acquire(TwainUserInterfaceFlags flags)
		{
			Source();
			if (MaximumTransferCount == 0) return DialogResult.OK;
			RasterImage page = Scan(ImageBitsPerPixel, Resolution);
			if (TransferOptions.TransferMode == TwainTransferMode.File)
			{
				using (var codecs = new RasterCodecs()) codecs.Save(page, TransferOptions.FileName, TransferOptions.FileFormat, 0);
				if (EnableAcquireMultiPageEvent) AcquireMultiPage?.Invoke(this, new TwainAcquireMultiPageEventArgs(1, TransferOptions.FileName, true));
				return DialogResult.OK;
			}
			AcquirePage?.Invoke(this, new TwainAcquirePageEventArgs(page));
			return DialogResult.OK;
		}

		/// <summary>
		/// No AcquirePage event is raised here, and the flags are ignored just as in Acquire.
		/// </summary>
		public RasterImage AcquireToImage(TwainUserInterfaceFlags flags) { Source(); return Scan(ImageBitsPerPixel, Resolution); }

		public void AcquireFast(string baseFileName, TwainFastUserInterfaceFlags flags, TwainTransferMode transferMode, RasterImageFormat format, int bitsPerPixel, bool multiPage, int bufferSize, bool usePreferredBufferSize)
		{
			Source();
			using (var codecs = new RasterCodecs()) codecs.Save(Scan(bitsPerPixel, Resolution), baseFileName, format, 0);
		}

		public RasterCollection<TwainFastConfiguration> FindConfiguration(int bitsPerPixel, TwainTransferMechanism transferMechanism, int bufferIteration)
		{
			Source();
			var result = new RasterCollection<TwainFastConfiguration>();
			foreach (var format in new[] { RasterImageFormat.Bmp, RasterImageFormat.Tif, RasterImageFormat.Png })
				result.Add(new TwainFastConfiguration { BitsPerPixel = bitsPerPixel, ImageFormat = format, TransferMechanism = transferMechanism == TwainTransferMechanism.Native ? TwainTransferMode.Native : transferMechanism == TwainTransferMechanism.Memory ? TwainTransferMode.Buffer : TwainTransferMode.File });
			return result;
		}

		public TwainFindFastConfigurationResult FindFastConfiguration(string workingFolder, TwainFastUserInterfaceFlags flags, int bitsPerPixel, int bufferIteration, RasterCollection<TwainFastConfiguration> configurations)
		{
			Source();
			var result = new TwainFindFastConfigurationResult();
			foreach (var configuration in configurations ?? FindConfiguration(bitsPerPixel, TwainTransferMechanism.File, bufferIteration))
			{
				var watch = Stopwatch.StartNew();
				string file = Path.Combine(workingFolder, "fastconfig." + configuration.ImageFormat.ToString().ToLowerInvariant());
				AcquireFast(file, flags, configuration.TransferMechanism, configuration.ImageFormat, configuration.BitsPerPixel, false, configuration.BufferSize, true);
				File.Delete(file);
				configuration.RequiredTime = (int)watch.ElapsedMilliseconds;
				configuration.Success = true;
				result.Tested.Add(configuration);
				if (result.Best == null || configuration.RequiredTime < result.Best.RequiredTime) result.Best = configuration;
				if (!EnableFastConfigurationEvent) continue;
				var e = new TwainFastConfigurationEventArgs(configuration);
				FastConfiguration?.Invoke(this, e);
				if (e.Stop) break;
			}
			return result;
		}

		public void SaveTemplateFile(string templateFileName)
		{
			Source();
			using (var s = File.Create(templateFileName)) new BinaryFormatter().Serialize(s, _capabilities.Values.ToList());
			foreach (var capability in _capabilities.Values) SaveTemplate?.Invoke(this, new TwainTemplateEventArgs(capability));
		}

		public void LoadTemplateFile(string templateFileName)
		{
			Source();
			List<TwainCapability> capabilities;
			using (var s = File.OpenRead(templateFileName)) capabilities = (List<TwainCapability>)new BinaryFormatter().Deserialize(s);
			foreach (var capability in capabilities)
			{
				SetCapability(capability, TwainSetCapabilityMode.Set);
				LoadTemplate?.Invoke(this, new TwainTemplateEventArgs(capability));
			}
		}

		public DialogResult ShowTemplateDialog(string templateFile) { Source(); return DialogResult.Cancel; }
		/// <summary>
		/// Nothing is done beyond the session and source checks, and the fileSystem argument is
		/// left as given; the toolkit sends the message to the camera or scanner file system and
		/// fills in the result.
		/// </summary>
		public void QueryFileSystem(TwainFileSystem fileSystem, TwainFileSystemMessage message) { Source(); }
		private TwainJpegCompression _jpegCompression = new TwainJpegCompression();
		public TwainJpegCompression GetJpegCompression(bool defaultValues) { Source(); return defaultValues ? new TwainJpegCompression() : _jpegCompression; }
		public void SetJpegCompression(TwainJpegCompression compression, bool resetValues) { Source(); _jpegCompression = resetValues ? new TwainJpegCompression() : compression; }
		/// <summary>
		/// Every mode is reported as available, where the toolkit asks the selected source which
		/// transfer mechanisms it supports.
		/// </summary>
		public bool IsTransferModeAvailable(TwainTransferMode mode) { Source(); return true; }
		/// <summary>
		/// The call is ignored; with the toolkit it switches the source's progress indicator on or
		/// off during acquisition.
		/// </summary>
		public void ShowProgressIndicator(bool show) { }
		/// <summary>
		/// Beyond the checks there is no effect, while the toolkit asks the source to stop feeding
		/// further sheets.
		/// </summary>
		public void StopFeeder() { Source(); }
		/// <summary>
		/// The elements, bits per pixel and flags are ignored, so the drawn page never changes; the
		/// toolkit passes a new RGB response curve to the source.
		/// </summary>
		public void ModifyRgbResponse(RasterCollection<TwainElement8> elements, int bitsPerPixel, TwainRgbResponseFlags flags) { Source(); }
		/// <summary>
		/// The info argument is left untouched, where the toolkit fills it with the extended image
		/// information the source reports.
		/// </summary>
		public void UpdateExtraImageInformation(TwainExtraImageInformation info) { Source(); }

		private void Started() { if (!_started) throw new TwainException(TwainExceptionCode.SequenceError); }
		private void Source() { Started(); if (_selected == null) _selected = SourceName; }

		/// <summary>Draws the sheet: the page size (letter, or A4) at the resolution asked for, in the bits per pixel asked for.</summary>
		private RasterImage Scan(int bitsPerPixel, SizeF resolution)
		{
			SizeF inches = AcquirePageOptions.PaperSize == TwainPaperSize.A4 ? new SizeF(8.27f, 11.69f) : new SizeF(8.5f, 11f);
			if (AcquirePageOptions.PaperOrientation == TwainPaperOrientation.Landscape) inches = new SizeF(inches.Height, inches.Width);
			int w = Math.Max(1, (int)(inches.Width * resolution.Width)), h = Math.Max(1, (int)(inches.Height * resolution.Height));
			using (var bmp = new Bitmap(w, h))
			{
				using (var g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.DrawRectangle(Pens.Black, w / 20, h / 20, w - w / 10, h - h / 10);
					for (int line = 0; line < 12; line++)
						g.FillRectangle(Brushes.Black, w / 10, h / 8 + line * h / 16, w * (6 + line % 3) / 10, Math.Max(1, h / 60));
				}
				var image = new RasterImage(bmp);
				image.XResolution = (int)resolution.Width; image.YResolution = (int)resolution.Height;
				if (bitsPerPixel > 0 && bitsPerPixel != image.BitsPerPixel)
					new ImageProcessing.ColorResolutionCommand(ImageProcessing.ColorResolutionCommandMode.InPlace, bitsPerPixel, RasterByteOrder.Bgr, RasterDitheringMethod.None, ImageProcessing.ColorResolutionCommandPaletteFlags.Optimized, null).Run(image);
				return image;
			}
		}
	}
}
