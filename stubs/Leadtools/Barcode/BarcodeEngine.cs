// Stands in for the imaging toolkit's barcode engine (Leadtools.Barcode), written from the wrapper 011 that calls it.
// RasterSupport (the toolkit's licence check) unlocks nothing, so there is no barcode engine behind Read and Write: each first
// asks RasterSupport for every symbology family named (1D, PDF417, Data Matrix, QR; read and write apart) and refuses a locked
// one with its *Locked code; a search type of no such family is refused with InvalidType, and Write without data with NoData.
// Startup/Shutdown have nothing to load; the option objects and BarcodeData keep what is set on them, BarcodeData converts its
// data to and from strings (Latin-1, zero-ended), and as no read returns results, asking it for duplicates finds none
// (NotFoundDuplicated). BarcodeSearchTypeFlags values are those of the wrapper's BarcodeTypes: the top byte names the family.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Leadtools.Barcode
{
	public enum Barcode1dAdvancedFlags { Barcode1dAustralianCifC = 0x00000000, Barcode1dRss14Linkage = 0x00000001, Barcode1dRss14StackedOmni = 0x00000002, Barcode1dRss14ExpandedStackedRows1 = 0x00000004, Barcode1dRss14ExpandedStackedRows2 = 0x00000008, Barcode1dRss14ExpandedStackedRows3 = 0x0000000C, Barcode1dRss14ExpandedStackedRows4 = 0x00000010, Barcode1dRss14ExpandedStackedRows5 = 0x00000014, Barcode1dRss14ExpandedStackedRows6 = 0x00000018, Barcode1dAustralianCifN = 0x00000040, Barcode1dAustralianCifS = 0x00000080, Barcode1dRss14Truncated = 0x00000100 }
	public enum Barcode1dStandardFlags { Barcode1dMsiModulo10 = 0x00000000, Barcode1dFast = 0x00000000, Barcode1dCode11C = 0x00000000, Barcode1dMsi2Modulo10 = 0x00000001, Barcode1dMsiModulo11 = 0x00000002, Barcode1dMsiModulo11Modulo10 = 0x00000003, Barcode1dCode11K = 0x00000010, Barcode1dNormal = 0x00000100 }
	public enum BarcodeDirectionFlags { None = 0x0000, LeftToRight = 0x0001, RightToLeft = 0x0002, TopToBottom = 0x0004, BottomToTop = 0x0008, Skew = 0x0010, Horizontal = 0x0020, Vertical = 0x0040, Diagonal = 0x0080 }
	public enum BarcodeExceptionCode { DllNotFound = -1382, QrWriteLocked = -1381, QrReadLocked = -1380, DatamatrixWriteLocked = -433, DatamatrixReadLocked = -432, FoundCorrupt = -431, PdfWriteLocked = -430, PdfReadLocked = -429, Barcode2dWriteLocked = -428, Barcode2dReadLocked = -427, Barcode1dLocked = -426, Location = -425, StringLength = -424, LastDuplicated = -423, NotFoundDuplicated = -422, NoData = -421, Group = -420, MultipleMaxCount = -419, Units = -418, NotFound = -417, InvalidBarcodeString = -416, ToSmall = -415, Height = -414, Width = -413, TextOutW = -412, InvalidType = -411, DigitCheck = -410 }
	public enum BarcodeJustifyFlags { None = 0, Right = 4096, HorizontalCenter = 8192, Bottom = 16384, VerticalCenter = 32768 }
	public enum BarcodeMajorTypeFlags { None = 0, Barcodes1d = 1, Barcodes2dRead = 2, Barcodes2dWrite = 4, BarcodesPdfRead = 8, BarcodesPdfWrite = 16, BarcodesDatamatrixRead = 32, BarcodesDatamatrixWrite = 64, BarcodesQrRead = 128, BarcodesQrWrite = 256 }
	public enum BarcodePdf417EccLevelFlags { None = 0, Level0 = 1, Level1 = 2, Level2 = 4, Level3 = 8, Level4 = 16, Level5 = 32, Level6 = 64, Level7 = 128, Level8 = 256, UsePercent = 4095 }
	public enum BarcodeQrEccLevel { LevelL = 0, LevelM = 1, LevelQ = 2, LevelH = 3 }
	public enum BarcodeReadFlags { None = 0, PdfReadMode0 = 0, Markers = 0x00000001, BlockSearch = 0x00000002, ReturnCorrupt = 0x00000080, UseColors = 0x00000200, DotmatrixForceInvert = 0x00000800, DotmatrixFastFindDisable = 0x00001000, ReturnCheck = 0x00001000, PdfReadMode1 = 0x00001000, ReturnFourPoints = 0x00002000, PdfReadMode2 = 0x00004000, PdfReadMode3Basic = 0x00005000, PdfReadMode3Extended = 0x00008000, MicroPdfReadModeBasic = 0x00009000, MicroPdfReadModeExtended = 0x0000C000, PdfReadMacroOption0 = 0x00010000, PdfReadMacroOption1 = 0x00020000, PdfReadMacroOption2 = 0x00040000, PdfReadMacroOption3 = 0x00080000, PdfReadMacroOption4 = 0x00100000, PdfReadMacroOption5 = 0x00200000, PdfReadMacroOption6 = 0x00400000, PdfReadMacroOption79Az = 0x00800000, PdfReadReturnPartial = 0x01000000, PdfFastRead = 0x02000000 }
	public enum BarcodeUnit { ScanlinesPerPixels = 0, Inches = 1, Millimeters = 2 }
	public enum BarcodeWriteFlags { None = 0, Truncate = 0x0010, JustifyRight = 0x0010, JustifyHorizontalCcenter = 0x0020, MessageAppened = 0x0020, InitializationReader = 0x0040, ColumnRowAsLimits = 0x0080, DisableCompression = 0x0100, UseColors = 0x0200, Transparent = 0x0400, Mode128 = 0x1000, Linked = 0x2000 }

	[Flags]
	public enum BarcodeSearchTypeFlags : ulong
	{
		None = 0,
		Barcode1dAustralianPost = 0x0100000000000001UL,
		Barcode1dCodabar = 0x0100000000000002UL,
		Barcode1dCode11 = 0x0100000000000004UL,
		Barcode1dCode128 = 0x0100000000000008UL,
		Barcode1dCode3Of9 = 0x0100000000000010UL,
		Barcode1dCode93 = 0x0100000000000020UL,
		Barcode1dCodeInterleaved2Of5 = 0x0100000000000040UL,
		Barcode1dCodeStandard2Of5 = 0x0100000000000080UL,
		Barcode1dEan13 = 0x0100000000000100UL,
		Barcode1dEan8 = 0x0100000000000200UL,
		Barcode1dEanext2 = 0x0100000000000400UL,
		Barcode1dEanext5 = 0x0100000000000800UL,
		Barcode1dMsi = 0x0100000000001000UL,
		Barcode1dPatchcode = 0x0100000000002000UL,
		Barcode1dPlanet = 0x0100000000004000UL,
		Barcode1dPostnet = 0x0100000000008000UL,
		Barcode1dReadAnyType = 0x0100000003FFFFFFUL,
		Barcode1dReadAnyTypeNoRss14 = 0x0100000003C1FFFFUL,
		Barcode1dRm4scc = 0x0100000000010000UL,
		Barcode1dRss14 = 0x0100000000020000UL,
		Barcode1dRss14Expanded = 0x0100000000040000UL,
		Barcode1dRss14ExpandedStacked = 0x0100000000080000UL,
		Barcode1dRss14Limited = 0x0100000000100000UL,
		Barcode1dRss14Stacked = 0x0100000000200000UL,
		Barcode1dUccean128 = 0x0100000000400000UL,
		Barcode1dUpcVersionA = 0x0100000000800000UL,
		Barcode1dUpcVersionE = 0x0100000001000000UL,
		Barcode1dUsps4bc = 0x0100000002000000UL,
		Pdf417 = 0x0200000000000001UL,
		MicroPdf417 = 0x0200000000000002UL,
		DatamatrixReadSquare = 0x0400000000000001UL,
		DatamatrixReadRectangle = 0x0400000000000002UL,
		DatamatrixReadSmall = 0x0400000000000004UL,
		QrCode = 0x0800000000000001UL,
		ReadCodeOneAtoH = 0x1000000000000001UL,
		ReadCodeOneT = 0x1000000000000002UL,
		ReadCodeOneS = 0x1000000000000004UL,
		ReadCodeOneAnyType = 0x1000000000000007UL,
		DatamatrixDefault = 0x2000000000000001UL,
		QrCodeDefault = 0x4000000000000001UL,
		CodeOneDefault = 0x8000000000000001UL,
	}

	public class BarcodeException : Exception
	{
		private static readonly Dictionary<BarcodeExceptionCode, string> _messages = new Dictionary<BarcodeExceptionCode, string>();
		public BarcodeException() { }
		public BarcodeException(BarcodeExceptionCode code) : base(GetCodeMessage(code)) { Code = code; }
		public BarcodeException(string message) : base(message) { }
		public BarcodeException(string message, BarcodeExceptionCode code) : base(message) { Code = code; }
		public BarcodeException(string message, Exception innerException) : base(message, innerException) { }
		public BarcodeExceptionCode Code { get; set; }
		public static string GetCodeMessage(BarcodeExceptionCode code) { string m; return _messages.TryGetValue(code, out m) ? m : code.ToString(); }
		public static void SetCodeMessage(BarcodeExceptionCode code, string message) { _messages[code] = message; }
	}

	public class Barcode1d
	{
		public Barcode1dAdvancedFlags AdvancedFlags { get; set; }
		public BarcodeDirectionFlags Direction { get; set; } = BarcodeDirectionFlags.LeftToRight;
		public bool ErrorCheck { get; set; }
		public int Granularity { get; set; } = 9;
		public int MaximumLength { get; set; }
		public int MinimumLength { get; set; }
		public bool OutShowText { get; set; }
		public Barcode1dStandardFlags StandardFlags { get; set; }
		public int WhiteLines { get; set; } = 3;
	}
	public class BarcodeReadPdf { public BarcodeDirectionFlags Direction { get; set; } }
	public class BarcodeColor { public Color BarColor { get; set; } = Color.Black; public Color SpaceColor { get; set; } = Color.White; }
	public class BarcodeWritePdf
	{
		public int AspectHeight { get; set; }
		public int AspectWidth { get; set; }
		public int Columns { get; set; }
		public BarcodePdf417EccLevelFlags EccLevel { get; set; }
		public int EccPercentage { get; set; }
		public BarcodeJustifyFlags Justify { get; set; }
		public int ModAspectRatio { get; set; }
		public int Module { get; set; }
		public int Rows { get; set; }
	}
	public class BarcodeWriteDatamatrix
	{
		public int FileIdHigh { get; set; }
		public int FileIdLow { get; set; }
		public int GroupNumber { get; set; }
		public int GroupTotal { get; set; }
		public BarcodeJustifyFlags Justify { get; set; }
		public int XModule { get; set; }
	}
	public class BarcodeWriteQr
	{
		public BarcodeQrEccLevel EccLevel { get; set; }
		public int GroupNumber { get; set; }
		public int GroupTotal { get; set; }
		public BarcodeJustifyFlags Justify { get; set; }
		public int XModule { get; set; }
	}

	public class BarcodeData
	{
		public byte[] Data { get; set; }
		public int DuplicateCount { get; set; }
		public int DuplicatedIndex { get; set; } = -1;
		public int Group { get; set; }
		public int IndexDuplicate { get; set; }
		public bool IsDuplicated { get; set; }
		public Rectangle Location { get; set; }
		public BarcodeSearchTypeFlags SearchType { get; set; }
		public int TotalCount { get; set; }
		public BarcodeUnit Unit { get; set; }

		/// <summary>Splits the data at its zero bytes into strings (Latin-1).</summary>
		public static string[] ConvertToStringArray(byte[] data) { return Latin1.GetString(data ?? new byte[0]).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries); }
		/// <summary>Joins the strings into data, each ended by a zero byte.</summary>
		public static byte[] ConvertFromStringArray(string[] data) { return Latin1.GetBytes(string.Concat((data ?? new string[0]).Select(s => s + "\0"))); }
		internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		/// <summary>No read returns results here, so there is no duplicate to find.</summary>
		public int GetFirstDuplicatedIndex(int index) { throw new BarcodeException(BarcodeExceptionCode.NotFoundDuplicated); }
		public int GetNextDuplicated(int index) { throw new BarcodeException(BarcodeExceptionCode.NotFoundDuplicated); }
	}

	public class BarcodeEngine
	{
		private const ulong DatamatrixWrite = 1UL << 61, QrWrite = 1UL << 62;
		// Licence check per symbology family (top byte of the search type): the locked feature and the code it is refused with.
		private static readonly Tuple<ulong, RasterSupportType, BarcodeExceptionCode>[] ReadLocks =
		{
			Tuple.Create(1UL << 56, RasterSupportType.Barcodes1D, BarcodeExceptionCode.Barcode1dLocked), Tuple.Create(2UL << 56, RasterSupportType.BarcodesPdfRead, BarcodeExceptionCode.PdfReadLocked),
			Tuple.Create(4UL << 56, RasterSupportType.BarcodesDataMatrixRead, BarcodeExceptionCode.DatamatrixReadLocked), Tuple.Create(8UL << 56, RasterSupportType.BarcodesQRRead, BarcodeExceptionCode.QrReadLocked),
		};
		private static readonly Tuple<ulong, RasterSupportType, BarcodeExceptionCode>[] WriteLocks =
		{
			Tuple.Create(1UL << 56, RasterSupportType.Barcodes1D, BarcodeExceptionCode.Barcode1dLocked), Tuple.Create(2UL << 56, RasterSupportType.BarcodesPdfWrite, BarcodeExceptionCode.PdfWriteLocked),
			Tuple.Create(DatamatrixWrite, RasterSupportType.BarcodesDataMatrixWrite, BarcodeExceptionCode.DatamatrixWriteLocked), Tuple.Create(QrWrite, RasterSupportType.BarcodesQRWrite, BarcodeExceptionCode.QrWriteLocked),
		};
		private static void CheckLocked(BarcodeSearchTypeFlags types, Tuple<ulong, RasterSupportType, BarcodeExceptionCode>[] locks)
		{
			foreach (var l in locks) if (((ulong)types & l.Item1) != 0 && RasterSupport.IsLocked(l.Item2)) throw new BarcodeException(l.Item3);
		}
		public static void Startup(BarcodeMajorTypeFlags flags) { }
		public static void Shutdown() { }

		public void Write(RasterImage image, BarcodeData data, BarcodeColor color, BarcodeWriteFlags flags, Barcode1d code1d, BarcodeWritePdf codePdf, BarcodeWriteDatamatrix codeDatamatrix, BarcodeWriteQr codeQr, Rectangle sizeRectangle)
		{
			if (data == null || data.Data == null || data.Data.Length == 0) throw new BarcodeException(BarcodeExceptionCode.NoData);
			CheckLocked(data.SearchType, WriteLocks);
			// Even with every family unlocked, this stub writes nothing into the image and always
			// ends in InvalidType, unlike the real engine, which draws the barcode.
			throw new BarcodeException(BarcodeExceptionCode.InvalidType);
		}

		public RasterCollection<BarcodeData> Read(RasterImage image, Rectangle searchRectangle, BarcodeSearchTypeFlags searchType, BarcodeUnit unit, BarcodeReadFlags flags, int multipleMaxCount, Barcode1d code1d, BarcodeReadPdf codePdf, BarcodeColor color)
		{
			CheckLocked(searchType, ReadLocks);
			// Read never returns a collection here. After the licence check it always throws
			// InvalidType, whereas the real engine returns the barcodes it finds in the search
			// rectangle.
			throw new BarcodeException(BarcodeExceptionCode.InvalidType);
		}
	}
}
