// Stands in for the imaging toolkit's core (Leadtools) enumerations. Each copies the numeric values of the wrapper enum (RalteRex.* / FendeNo.*)
// of the same name that the wrappers cast to and from it (generated from 019_RalteRex; members added for toolkit callers are marked).
using System;

namespace Leadtools
{
	public enum RasterByteOrder
	{
		Rgb = 0,
		Bgr = 1,
		Gray = 2,
		Romm = 5
	}

	public enum RasterConvertToDibType
	{
		BitmapInfoHeader = 0,
		BitmapV4Header = 1,
		BitmapV5Header = 2
	}

	public enum RasterDitheringMethod
	{
		None = 0,
		FloydStein = 1,
		Stucki = 2,
		Burkes = 3,
		Sierra = 4,
		StevensonArce = 5,
		Jarvis = 6,
		Ordered = 7,
		Clustered = 8
	}

	public enum RasterGetSetOverlayAttributesFlags
	{
		None = 0,
		Origin = 1,
		Color = 2,
		Flags = 4,
		BitIndex = 8,
		Dicom = 16
	}

	public enum RasterGetSetOverlayImageMode
	{
		Copy = 0,
		NoCopy = 1,
		Move = 3
	}

	public enum RasterImageUnderlayFlags
	{
		None = 0,
		Stretch = 0x0001
	}

	public enum RasterMemoryFlags
	{
		None = 0,
		Conventional = 0x0001,
		User = 0x0002,
		Tiled = 0x0004,
		NoTiled = 0x0008,
		Disk = 0x0080,
		NoDisk = 0x0100,
		Compressed = 0x0200,
		SuperCompressed = 0x0400
	}

	public enum RasterMetadataFlags
	{
		None = 0,
		Comments = 0x0001,
		Tags = 0x0002,
		Markers = 0x0004,
		GeoKeys = 0x0008,
		All = 0x000F
	}

	public enum RasterPaintAlignMode
	{
		Near = 0,
		Center = 1,
		CenterAlways = 2,
		Far = 3
	}

	public enum RasterPaintSizeMode
	{
		Normal = 0,
		Fit = 1,
		FitAlways = 2,
		FitWidth = 3,
		Stretch = 4
	}

	public enum RasterRegionCombineMode
	{
		And = 0,
		Set = 1,
		AndNotImage = 2,
		AndNotRegion = 3,
		Or = 4,
		Xor = 5,
		SetNot = 6
	}

	public enum RasterSizeFlags
	{
		None = 0,
		FavorBlack = 0x0001,
		Resample = 0x0002,
		Bicubic = 0x0004
	}

	public enum RasterUpdateOverlayBitsFlags
	{
		None = 0,
		FromOverlay = 1,
		FromImage = 2,
		Clear = 4
	}

	public enum RasterViewPerspective
	{
		TopLeft = 1,
		BottomLeft180 = 2,
		TopRight = 2,
		BottomRight = 3,
		TopLeft180 = 3,
		BottomLeft = 4,
		BottomLeft90 = 5,
		LeftTop = 5,
		RightTop = 6,
		TopLeft90 = 6,
		BottomLeft270 = 7,
		RightBottom = 7,
		TopLeft270 = 8,
		LeftBottom = 8
	}

	public enum RasterWindowLevelMode
	{
		Paint = 0,
		PaintAndProcessing = 1
	}

	public enum RasterCompression
	{
		None = 0,
		Rle = 1,
		Super = 2
	}

	public enum ChangeToGdiPlusImageFlags
	{
		None = 0x00000000,
		ForceChange = 0x00000001,
		NoPalette = 0x00000002,
		TopLeftAlways = 0x00000004
	}

	public enum RasterCommentMetadataDataType
	{
		Ascii = 0,
		URational = 1,
		Rational = 2,
		Byte = 3,
		Int16 = 4
	}

	public enum RasterCommentMetadataType
	{
		Artist = 0,
		Copyright = 1,
		DateTime = 2,
		Description = 3,
		HostComputer = 4,
		Make = 5,
		Model = 6,
		NameOfDocument = 7,
		NameOfPage = 8,
		Software = 9,
		PatientName = 10,
		PatientId = 11,
		PatientBirthdate = 12,
		PatientSex = 13,
		StudyInstance = 14,
		StudyDate = 15,
		StudyTime = 16,
		StudyReferringPhysician = 17,
		SeriesModality = 18,
		SeriesId = 19,
		SeriesNumber = 20,
		ExifVersion = 21,
		DateTimeOriginal = 22,
		DateTimeDigitized = 23,
		ShutterSpeedValue = 24,
		Aperture = 25,
		Brightness = 26,
		ExposureBias = 27,
		MaxAperture = 28,
		SubjectDistance = 29,
		MeteringMode = 30,
		LightSource = 31,
		Flash = 32,
		FocalLength = 33,
		ExposureTime = 34,
		FNumber = 35,
		MakerNote = 36,
		UserComment = 37,
		SubSecTime = 38,
		SubSecTimeOriginal = 39,
		SubSecTimeDigitized = 40,
		GpsVersionId = 41,
		GpsLatitudeRef = 42,
		GpsLatitude = 43,
		GpsLongitudeRef = 44,
		GpsLongitude = 45,
		GpsAltitudeRef = 46,
		GpsAltitude = 47,
		GpsTimestamp = 48,
		GpsSatellites = 49,
		GpsStatus = 50,
		GpsMeasureMode = 51,
		GpsDop = 52,
		GpsSpeedRef = 53,
		GpsSpeed = 54,
		GpsTrackRef = 55,
		GpsTrack = 56,
		GpsImageDirectionRef = 57,
		GpsImageDirection = 58,
		GpsMapDatum = 59,
		GpsDestinationLatitudeRef = 60,
		GpsDestinationLatitude = 61,
		GpsDestinationLongitudeRef = 62,
		GpsDestinationLongitude = 63,
		GpsDestinationBearingRef = 64,
		GpsDestinationBearing = 65,
		GpsDestinationDistanceRef = 66,
		GpsDestinationDistance = 67,
		SupportedFlashPixVersion = 158,
		ColorSpace = 159,
		ExposureProgram = 160,
		SpectralSensitivity = 161,
		IsoSpeedRatings = 162,
		OptoElectricCoefficient = 163,
		RelatedSoundFile = 164,
		FlashEnergy = 165,
		SpatialFrequencyResponse = 166,
		FocalPlaneXResolution = 167,
		FocalPlaneYResolution = 168,
		SubjectLocation = 169,
		ExposureIndex = 170,
		SensingMethod = 171,
		FileSource = 172,
		SceneType = 173,
		CfaPattern = 174,
		Title = 175,
		Disclaimer = 176,
		Warning = 177,
		Misc = 178,
		Jpeg2000Binary = 179,
		Jpeg2000Latin = 180,
		IptcFirst = 181,
		IptcObjectTypeReference = 182,
		IptcObjectAttributeReference = 183,
		IptcObjectName = 184,
		IptcEditStatus = 185,
		IptcEditorialUpdate = 186,
		IptcUrgency = 187,
		IptcSubjectReference = 188,
		IptcCategory = 189,
		IptcSupplementalCategory = 190,
		IptcFixtureIdentifier = 191,
		IptcKeywords = 192,
		IptcContentLocationCode = 193,
		IptcContentLocationName = 194,
		IptcReleaseDate = 195,
		IptcReleaseTime = 196,
		IptcExpirationDate = 197,
		IptcExpirationTime = 198,
		IptcSpecialInstructions = 199,
		IptcActionAdvised = 200,
		IptcReferenceService = 201,
		IptcReferenceDate = 202,
		IptcReferenceNumber = 203,
		IptcDateCreated = 204,
		IptcTimeCreated = 205,
		IptcDigitalCreationDate = 206,
		IptcDigitalCreationTime = 207,
		IptcOriginatingProgram = 208,
		IptcProgramVersion = 209,
		IptcObjectCycle = 210,
		IptcByline = 211,
		IptcBylineTitle = 212,
		IptcCity = 213,
		IptcSubLocation = 214,
		IptcProvinceState = 215,
		IptcPrimaryLocationCode = 216,
		IptcPrimaryLocationName = 217,
		IptcOriginalTransmissionReference = 218,
		IptcHeadline = 219,
		IptcCredit = 220,
		IptcSource = 221,
		IptcCopyright = 222,
		IptcContact = 223,
		IptcCaption = 224,
		IptcAuthor = 225,
		IptcLanguageIdentifier = 226,
		SubjectArea = 227,
		CustomRendered = 228,
		ExposureMode = 229,
		WhiteBalance = 230,
		DigitalZoomRatio = 231,
		FocalLengthIn35MMFilm = 232,
		SceneCaptureType = 233,
		GainControl = 234,
		Contrast = 235,
		Saturation = 236,
		Sharpness = 237,
		DeviceSettingDescription = 238,
		SubjectDistanceRange = 239,
		ImageUniqueId = 240,
		GpsProcessingMethod = 241,
		GpsAreaInformation = 242,
		GpsDateStamp = 243,
		GpsDifferential = 244,
		FocalPlaneResolutionUnit = 245
	}

	public enum RasterCurveClose
	{
		NoClose = 0,
		Close = 1,
		PartialClose = 2
	}

	public enum RasterCurveType
	{
		Bezier = 0,
		Standard = 1
	}

	public enum RasterExceptionCode
	{
		Gray32Unsupported = -1364,
		NitfLocked = -1363,
		Jbig2Locked = -1362,
		AbcLocked = -1361,
		SignedDataNotSupported = -1360,
		InvalidCodecName = -1353,
		ProNotEnabled = -930,
		CompactAborted = -917,
		InvalidPassword = -912,
		NoMessage = -911,
		ImageSize = -910,
		Jb2CodecMissing = -824,
		AbiCodecMissing = -823,
		AbcCodecMissing = -822,
		DcsCodecMissing = -821,
		KdcCodecMissing = -820,
		DcrCodecMissing = -819,
		SegmentationDllMissing = -818,
		OverlayIndex = -816,
		NoOverlay = -815,
		NullPointer = -814,
		MarkerIndex = -811,
		ExtensionsMissing = -810,
		MarkerMissing = -809,
		MarkerSizeTooBig = -808,
		ColorConversionDllMissing = -807,
		BadResyncMarker = -806,
		FileReadOnly = -805,
		ExtGrayNotEnabled = -804,
		DicomNotEnabled = -803,
		AudioMissing = -802,
		BadMarker = -801,
		LayerMissing = -800,
		InvalidStructSize = -789,
		J2kLocked = -542,
		J2kCodecMissing = -541,
		J2kUnsupported = -540,
		J2kMarkerValue = -539,
		J2kDecompositionLevel = -538,
		J2kLowTargetSize = -537,
		J2kInformationSet = -536,
		J2kNoSot = -535,
		J2kNoSoc = -534,
		J2kFailure = -533,
		Jp2Unsupported = -532,
		Jp2Signature = -531,
		Jp2Failure = -530,
		PdfNotEnabled = -408,
		TagMissing = -404,
		TifCodecMissing = -359,
		PdfCodecMissing = -358,
		FaxCodecMissing = -357,
		CmpCodecMissing = -356,
		CmwCodecMissing = -355,
		CmwLocked = -354,
		VectorKernelMissing = -353,
		NothingToDo = -351,
		WmfCodecMissing = -349,
		JbigCodecMissing = -319,
		MedicalNetNotEnabled = -318,
		JbigNotEnabled = -315,
		MedicalNotEnabled = -314,
		DeleteLastPage = -311,
		PageNotFound = -310,
		DxfCodecMissing = -309,
		DiskIsFull = -295,
		BufferTooSmall = -290,
		InvalidHandle = -261,
		Exception = -149,
		LzwLocked = -146,
		NoChange = -145,
		ImageEmpty = -144,
		DocumentNotEnabled = -143,
		BadStamp = -142,
		InvalidStampSize = -141,
		BadTag = -140,
		UserAbort = -100,
		NotEnoughImages = -92,
		VersionNumber = -78,
		BadDecodeState = -77,
		Internal = -74,
		NoStamp = -65,
		CompressedDataFailure = -62,
		BadPointer = -60,
		CUFailure = -59,
		CUNoSupport = -58,
		InvalidAbortion = -57,
		InvalidSubImage = -56,
		TooManyACCodeTables = -55,
		TooManyDCCodeTables = -54,
		MissingFunctionPointer = -53,
		InsufficientData = -52,
		InvalidACCodeTable = -51,
		InvalidDCCodeTable = -50,
		InvalidQVisTable = -49,
		InvalidSubsampling = -48,
		SegmentOverflow = -47,
		InvalidPixBufferDimensions = -46,
		InvalidTileDimension = -45,
		InvalidImageDimensions = -44,
		InvalidPixelSampling = -41,
		InvalidPixelType = -40,
		InvalidComponentNumber = -39,
		InvalidCompressedType = -38,
		InvalidData = -37,
		InvalidQValue = -36,
		MissingTileData = -35,
		InvalidBuffer = -34,
		InvalidTableType = -32,
		CUBusy = -31,
		NotInitialized = -30,
		NormalAbort = -29,
		WindowSize = -28,
		BitsPerPixel = -27,
		OutputType = -23,
		QFactor = -21,
		FeatureNotSupported = -16,
		UnknownCompression = -15,
		FileOpen = -14,
		InvalidParameter = -13,
		ImageType = -12,
		InvalidRange = -11,
		FileNotFound = -10,
		FileFormat = -9,
		InvalidFileName = -8,
		FileRead = -7,
		FileGone = -6,
		FileWrite = -5,
		FileSeek = -4,
		MemoryTooLow = -3,
		NoImage = -2,
		NoMemory = -1,
		Failure = 0,
		Success = 1,
		SuccessAbort = 2,
		SuccessDelete = 3,
		SuccessRetry = 4,
		SuccessPartialFailure = 8
	}

	public enum RasterImageChangedFlags
	{
		None = 0,
		Data = 1,
		Size = 2,
		BitsPerPixel = 4,
		ViewPerspective = 8,
		Order = 16,
		Palette = 32,
		LookupTablePalette = 64,
		Region = 128,
		Resolution = 256,
		LowHighBit = 512,
		MinMaxValue = 1024,
		NoRegionClip = 2048,
		PaintLookupTable = 4096,
		PaintParameters = 8192,
		DitheringMethod = 16384,
		UseLookupTable = 32768,
		UsePaintLookupTable = 65536,
		TransparentColor = 131072,
		OverlaysInfo = 262144,
		PlayParameters = 524288,
		Page = 2097152,
		PageCount = 4194304,
		Tag = 8388608,
		Comment = 16777216,
		Marker = 33554432,
		GeoKey = 67108864,
		Format = 134217728
	}

	public enum RasterImageInformationFlags
	{
		None = 0,
		Memory = 0x0001,
		TileSize = 0x0002,
		TotalTiles = 0x0004,
		ConventionalTiles = 0x0008,
		MaximumTileViews = 0x0010,
		TileViews = 0x0020
	}

	public enum RasterPaintDisplayModeFlags
	{
		None = 0,
		OrderedDither = 1,
		FastPaint = 2,
		IndexedPaint = 4,
		DitheredPaint = 8,
		ScaleToGray = 16,
		HalftonePrint = 32,
		FavorBlack = 64,
		FixedPalette = 128,
		NetscapePalette = 256,
		Resample = 512,
		Bicubic = 1024
	}

	public enum RasterPaintEngine
	{
		Gdi = 0,
		GdiPlus = 1
	}

	public enum RasterKernelType
	{
		Release = 0,
		Evaluation = 1,
		Nag = 2
	}

	public enum RasterSupportType
	{
		Document = 0,
		Ocr = 0x0003,
		Medical = 0x0004,
		Vector = 0x0005,
		MedicalNet = 0x0006,
		Barcodes1D = 0x0007,
		BarcodesPdfRead = 0x000A,
		BarcodesPdfWrite = 0x000B,
		J2k = 0x000D,
		Cmw = 0x000E,
		Dicom = 0x000F,
		ExtGray = 0x0010,
		Bitonal = 0x0011,
		PdfSave = 0x0012,
		OcrPdfOutput = 0x0013,
		BarcodesDataMatrixRead = 0x0014,
		BarcodesDataMatrixWrite = 0x0015,
		Pro = 0x0016,
		OcrAsian = 0x0017,
		Icr = 0x0018,
		Omr = 0x0033,
		Abc = 0x001A,
		BarcodesQRRead = 0x001B,
		BarcodesQRWrite = 0x001C,
		Barcodes1DSilver = 0x001D,
		Mobile = 0x001E,
		Jbig2 = 0x001F,
		AbicRead = 0x0020,
		AbicSave = 0x0021,
		PdfRead = 0x0022,
		PdfAdvanced = 0x0023,
		Nitf = 0x0024,
		// members used by 032 only (not in the wrapper enum)
		Codecs = 0x0040,
		Config = 0x0041,
		ImageForge = 0x0042,
		Annotations = 0x0043,
		// members used by 007 only (not in the wrapper enum)
		OcrProfessionalRecognition = 0x0044,
		IcrProfessional = 0x0045,
		Micr = 0x0046,
		AutomaticRemoveLines = 0x0047,
		OcrEngineOmrOnly = 0x0048
	}

	public enum RasterGdiPlusIncompatibleReason
	{
		Compatible = 0,
		BitsPerPixel = 1,
		Order = 2,
		Palette = 3,
		Data = 4,
		ViewPerspective = 5,
		Other = 6
	}

	public enum RasterGrayscaleMode
	{
		None = 0,
		OrderedNormal = 1,
		OrderedInverse = 2,
		NotOrdered = 3
	}

	public enum RasterColorSpaceFormat8
	{
		Rgb = 0,
		Yuv = 1,
		Cmyk = 2,
		Hsv = 3,
		Hls = 4,
		Yiq = 5,
		Cmy = 6,
		Lab = 7,
		Xyz = 8,
		Yuy2 = 9,
		Yvu9 = 10,
		Ycck = 11,
		Bgr = 12,
		Y41p = 13,
		Uyvy = 14,
		Ycc = 15
	}

	public enum RasterColorSpaceFormat16
	{
		Rgb = 16,
		Yuv = 32,
		Yiq = 48,
		Hsv = 64,
		Hls = 80,
		Cmy = 96,
		Cmyk = 112,
		Ihs = 128
	}

	public enum RasterConvertBufferFlags
	{
		None = 0,
		SourceGray = 1,
		DestinationGray = 2,
		SourceUseBits = 4,
		DestinationUseBits = 8,
		AlphaInit = 32
	}

	public enum RasterPaletteWindowLevelFlags
	{
		None = 0,
		Inside = 0x00000001,
		Outside = 0x00000002,
		Linear = 0x00000010,
		Exponential = 0x00000020,
		Logarithmic = 0x00000030,
		Sigmoid = 0x00000040,
		Signed = 0x00000100,
		DicomStyle = 0x00001000
	}
}
