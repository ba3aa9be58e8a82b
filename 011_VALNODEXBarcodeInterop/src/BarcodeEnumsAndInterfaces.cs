namespace VALNODEXBarcodeInterop
{
	/// <summary>
	/// Values that represent barcode exceptions codes.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652014-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeExceptionCode
	{
		DllNotFound = -1382,
		QrWriteLocked = -1381,
		QrReadLocked = -1380,
		DatamatrixWriteLocked = -433,
		DatamatrixReadLocked = -432,
		FoundCorrupt = -431,
		PdfWriteLocked = -430,
		PdfReadLocked = -429,
		Barcode2dWriteLocked = -428,
		Barcode2dReadLocked = -427,
		Barcode1dLocked = -426,
		Location = -425,
		StringLength = -424,
		LastDuplicated = -423,
		NotFoundDuplicated = -422,
		NoData = -421,
		Group = -420,
		MultipleMaxCount = -419,
		Units = -418,
		NotFound = -417,
		InvalidBarcodeString = -416,
		ToSmall = -415,
		Height = -414,
		Width = -413,
		TextOutW = -412,
		InvalidType = -411,
		DigitCheck = -410
	}

	/// <summary>
	/// Values that represent barcode justify flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165201C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeJustifyFlags
	{
		None = 0,
		Right = 4096,
		HorizontalCenter = 8192,
		Bottom = 16384,
		VerticalCenter = 32768
	}

	/// <summary>
	/// Values that represent barcode major type flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652015-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeMajorTypeFlags
	{
		None = 0,
		Barcodes1d = 1,
		Barcodes2dRead = 2,
		Barcodes2dWrite = 4,
		BarcodesPdfRead = 8,
		BarcodesPdfWrite = 16,
		BarcodesDatamatrixRead = 32,
		BarcodesDatamatrixWrite = 64,
		BarcodesQrRead = 128,
		BarcodesQrWrite = 256
	}

	/// <summary>
	/// Values that represent barcode Pdf417 Ecc level flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165201E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodePdf417EccLevelFlags
	{
		None = 0,
		Level0 = 1,
		Level1 = 2,
		Level2 = 4,
		Level3 = 8,
		Level4 = 16,
		Level5 = 32,
		Level6 = 64,
		Level7 = 128,
		Level8 = 256,
		UsePercent = 4095
	}

	/// <summary>
	/// Values that represent barcode PDF search type flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165223E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodePdfSearchTypeFlags
	{
		None = 0,
		Pdf417 = 0x20002000,
		MicroPdf417 = 0x20000001
	}

	/// <summary>
	/// Values that represent barcode QR Ecc level.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165201B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeQrEccLevel
	{
		LevelL = 0,
		LevelM = 1,
		LevelQ = 2,
		LevelH = 3
	}

	/// <summary>
	/// Values that represent barcode Qr read search type flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652237-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeQrReadSearchTypeFlags
	{
		None = 0,
		QrCode = 1
	}

	/// <summary>
	/// Values that represent barcode Qr write search type flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652238-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeQrWriteSearchTypeFlags
	{
		None = 0,
		QrDefault = 1,
		QrModel2Version1 = 2,
		QrModel2Version2 = 3,
		QrModel2Version3 = 4,
		QrModel2Version4 = 5,
		QrModel2Version5 = 6,
		QrModel2Version6 = 7,
		QrModel2Version7 = 8,
		QrModel2Version8 = 9,
		QrModel2Version9 = 10,
		QrModel2Version10 = 11,
		QrModel2Version11 = 12,
		QrModel2Version12 = 13,
		QrModel2Version13 = 14,
		QrModel2Version14 = 15,
		QrModel2Version15 = 16,
		QrModel2Version16 = 17,
		QrModel2Version17 = 18,
		QrModel2Version18 = 19,
		QrModel2Version19 = 20,
		QrModel2Version20 = 21,
		QrModel2Version21 = 22,
		QrModel2Version22 = 23,
		QrModel2Version23 = 24,
		QrModel2Version24 = 25,
		QrModel2Version25 = 26,
		QrModel2Version26 = 27,
		QrModel2Version27 = 28,
		QrModel2Version28 = 29,
		QrModel2Version29 = 30,
		QrModel2Version30 = 31,
		QrModel2Version31 = 32,
		QrModel2Version32 = 33,
		QrModel2Version33 = 34,
		QrModel2Version34 = 35,
		QrModel2Version35 = 36,
		QrModel2Version36 = 37,
		QrModel2Version37 = 38,
		QrModel2Version38 = 39,
		QrModel2Version39 = 40,
		QrModel2Version40 = 41,
		QrModel1Version1 = 42,
		QrModel1Version2 = 43,
		QrModel1Version3 = 44,
		QrModel1Version4 = 45,
		QrModel1Version5 = 46,
		QrModel1Version6 = 47,
		QrModel1Version7 = 48,
		QrModel1Version8 = 49,
		QrModel1Version9 = 50,
		QrModel1Version10 = 51,
		QrModel1Version11 = 52,
		QrModel1Version12 = 53,
		QrModel1Version13 = 54,
		QrModel1Version14 = 55,
		QrModel1Default = 56
	}

	/// <summary>
	/// Values that represent barcode read flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652018-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeReadFlags
	{
		None                      = 0,
		PdfReadMode0              = 0,
		Markers                   = 0x00000001,
		BlockSearch               = 0x00000002,
		ReturnCorrupt             = 0x00000080,
		UseColors                 = 0x00000200,
		DotmatrixForceInvert      = 0x00000800,
		DotmatrixFastFindDisable  = 0x00001000,
		ReturnCheck               = 0x00001000,
		PdfReadMode1              = 0x00001000,
		ReturnFourPoints          = 0x00002000,
		PdfReadMode2              = 0x00004000,
		PdfReadMode3Basic         = 0x00005000,
		PdfReadMode3Extended      = 0x00008000,
		MicroPdfReadModeBasic     = 0x00009000,
		MicroPdfReadModeExtended  = 0x0000C000,
		PdfReadMacroOption0       = 0x00010000,
		PdfReadMacroOption1       = 0x00020000,
		PdfReadMacroOption2       = 0x00040000,
		PdfReadMacroOption3       = 0x00080000,
		PdfReadMacroOption4       = 0x00100000,
		PdfReadMacroOption5       = 0x00200000,
		PdfReadMacroOption6       = 0x00400000,
		PdfReadMacroOption79Az    = 0x00800000,
		PdfReadReturnPartial      = 0x01000000,
		PdfFastRead               = 0x02000000
	}

	/// <summary>
	/// Values that represent barcode units.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01652017-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeUnit
	{
		ScanlinesPerPixels = 0,
		Inches = 1,
		Millimeters = 2
	}

	/// <summary>
	/// Values that represent barcode write flags.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165201A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum BarcodeWriteFlags
	{
		None                    = 0,
		Truncate                = 0x0010,
		JustifyRight            = 0x0010,
		JustifyHorizontalCcenter = 0x0020,
		MessageAppened          = 0x0020,
		InitializationReader     = 0x0040,
		ColumnRowAsLimits       = 0x0080,
		DisableCompression      = 0x0100,
		UseColors               = 0x0200,
		Transparent             = 0x0400,
		Mode128                 = 0x1000,
		Linked                  = 0x2000
	}

	/// <summary>
	/// Provides access to the Barcode1d properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165005C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.CLSCompliant(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcode1d
	{
		[System.Runtime.InteropServices.DispId(1)]
		double AdvancedFlags
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(2)]
		Barcode1dStandardFlags StandardFlags
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(3)]
		int WhiteLines
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(4)]
		int MaximumLength
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(5)]
		int MinimumLength
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(6)]
		int Granularity
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(7)]
		bool ErrorCheck
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(8)]
		BarcodeDirectionFlags Direction
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(9)]
		bool OutShowText
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeColor properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165005D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcodeColor
	{
		[System.Runtime.InteropServices.DispId(2)]
		RalteRex.RasterColor SpaceColor
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(3)]
		RalteRex.RasterColor BarColor
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeData properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165005E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.CLSCompliant(true)]
	public interface IBarcodeData
	{
		[System.Runtime.InteropServices.DispId(2)]
		int DuplicatedIndex
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(3)]
		bool IsDuplicated
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(4)]
		int DuplicateCount
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(5)]
		int TotalCount
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(6)]
		int IndexDuplicate
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(7)]
		RalteRex.IByteIndexProperty Data
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(8)]
		RalteRex.Rectangle Location
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(9)]
		BarcodeUnit Unit
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(11)]
		int Group
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(12)]
		int GetFirstDuplicatedIndex(int index);
		[System.Runtime.InteropServices.DispId(13)]
		int GetNextDuplicated(int index);
		[System.Runtime.InteropServices.DispId(14)]
		void ConvertToStringArray();
		[System.Runtime.InteropServices.DispId(15)]
		void ConvertFromStringArray();

		[System.Runtime.InteropServices.DispId(16)]
		int DataCount
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(17)]
		RalteRex.IStringIndexProperty StringsArray
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(18)]
		int StringsArrayCount
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(19)]
		RalteRex.IByteIndexProperty BytesArray
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(20)]
		int BytesArrayCount
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(21)]
		Barcode1dSearchTypeFlags Barcode1dSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(22)]
		BarcodeQrReadSearchTypeFlags ReadBarcodeQrSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(23)]
		BarcodeQrWriteSearchTypeFlags WriteBarcodeQrSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(24)]
		BarcodeDataMatrixReadSearchTypeFlags ReadBarcodeDMSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(25)]
		BarcodeDataMatrixWriteSearchTypeFlags WriteBarcodeDMSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(26)]
		BarcodePdfSearchTypeFlags BarcodePdfSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(27)]
		BarcodeCodeOneReadSearchTypeFlags ReadBarcodeCodeOneSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(28)]
		BarcodeCodeOneWriteSearchTypeFlags WriteBarcodeCodeOneSearchType
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeDataIndexProperty properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01650237-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	public interface IBarcodeDataIndexProperty
	{
		[System.Runtime.InteropServices.DispId(1)]
		BarcodeData this[int Index]
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(2)]
		void CopyFrom(ref BarcodeData[] source, int sourceIndex, int destinationIndex, int length);
		[System.Runtime.InteropServices.DispId(3)]
		void CopyTo(ref IBarcodeData[] destination, int sourceIndex, int destinationIndex, int length);
	}

	/// <summary>
	/// Provides access to the BarcodeEngine properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("0165005F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.CLSCompliant(true)]
	public interface IBarcodeEngine
	{
		[System.Runtime.InteropServices.DispId(2)]
		void Startup(BarcodeMajorTypeFlags flags);
		[System.Runtime.InteropServices.DispId(3)]
		void Shutdown();
		[System.Runtime.InteropServices.DispId(4)]
		void Read(RalteRex.RasterImage image, RalteRex.Rectangle searchRectangle, BarcodeUnit units, BarcodeReadFlags flags, int multipleMaxCount, Barcode1d code1d, BarcodeReadPdf codePdf, BarcodeColor codeColor);
		[System.Runtime.InteropServices.DispId(5)]
		void Write(RalteRex.RasterImage image, BarcodeData data, BarcodeColor codeColor, BarcodeWriteFlags flags, Barcode1d code1d, BarcodeWritePdf codePdf, BarcodeWriteDatamatrix codeDatamatrix, BarcodeWriteQr codeQr, RalteRex.Rectangle sizeRectangle);

		[System.Runtime.InteropServices.DispId(6)]
		IBarcodeDataIndexProperty BarcodeData
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(7)]
		int BarcodeDataCount
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(8)]
		Barcode1dSearchTypeFlags Barcode1dSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(9)]
		BarcodeQrReadSearchTypeFlags ReadBarcodeQrSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(10)]
		BarcodeDataMatrixReadSearchTypeFlags ReadBarcodeDMSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(11)]
		BarcodePdfSearchTypeFlags BarcodePdfSearchType
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(12)]
		BarcodeCodeOneReadSearchTypeFlags ReadBarcodeCodeOneSearchType
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeException properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01650060-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcodeException
	{
		[System.Runtime.InteropServices.DispId(1)]
		void Ctor(BarcodeExceptionCode code);
		[System.Runtime.InteropServices.DispId(2)]
		void Ctor(string message, BarcodeExceptionCode code);
		[System.Runtime.InteropServices.DispId(3)]
		void Ctor(string message, System.Exception inner);
		[System.Runtime.InteropServices.DispId(4)]
		void Ctor(string message);

		[System.Runtime.InteropServices.DispId(6)]
		string Message
		{
			get;
		}

		[System.Runtime.InteropServices.DispId(7)]
		BarcodeExceptionCode Code
		{
			get;
			set;
		}
		[System.Runtime.InteropServices.DispId(8)]
		string GetCodeMessage(BarcodeExceptionCode code);
		[System.Runtime.InteropServices.DispId(9)]
		void SetCodeMessage(BarcodeExceptionCode code, string message);
	}

	/// <summary>
	/// Provides access to the BarcodeReadPdf properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01650061-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcodeReadPdf
	{
		[System.Runtime.InteropServices.DispId(2)]
		BarcodeDirectionFlags Direction
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeWriteDatamatrix properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01650062-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcodeWriteDatamatrix
	{
		[System.Runtime.InteropServices.DispId(2)]
		int XModule
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(3)]
		int FileIdHigh
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(4)]
		int FileIdLow
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(5)]
		int GroupTotal
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(6)]
		int GroupNumber
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(7)]
		BarcodeJustifyFlags Justify
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeWritePdf properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01650063-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcodeWritePdf
	{
		[System.Runtime.InteropServices.DispId(2)]
		BarcodeJustifyFlags Justify
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(3)]
		int Module
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(4)]
		int Rows
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(5)]
		int Columns
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(6)]
		int ModAspectRatio
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(7)]
		int AspectWidth
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(8)]
		int AspectHeight
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(9)]
		BarcodePdf417EccLevelFlags EccLevel
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(10)]
		int EccPercentage
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Provides access to the BarcodeWriteQr properties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("01650064-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IBarcodeWriteQr
	{
		[System.Runtime.InteropServices.DispId(2)]
		int XModule
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(3)]
		BarcodeQrEccLevel EccLevel
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(4)]
		int GroupTotal
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(5)]
		int GroupNumber
		{
			get;
			set;
		}

		[System.Runtime.InteropServices.DispId(6)]
		BarcodeJustifyFlags Justify
		{
			get;
			set;
		}
	}
}
