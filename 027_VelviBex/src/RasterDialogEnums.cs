using System;
using System.Text;
using System.Windows.Forms;
using Leadtools.Codecs;
using System.Runtime.InteropServices;

namespace VelviBex
{
    /// <summary>
    /// Identifies the type of the currently selected options button in RasterDialog.
    /// </summary>
   
    [ComVisible(true)]
    [Guid("01652182-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogFileOptionsType
    {
        /// <summary>
        /// None is 0, so a zero-initialized field or an unset value from native code reads as None
        /// rather than as any options page.
        /// </summary>
        None = 0,
        Pdf = 1,
        Misc = 2,
        Meta = 3,
        Xps = 4
    }

    /// <summary>
    /// Each enum here is ComVisible with a fixed Guid, so native callers see it as a type library
    /// type. Changing a Guid or any member value changes the interface native code was built
    /// against. The Guids of these enums differ only in the first group.
    /// </summary>
    [ComVisible(true)]
    [Guid("01652187-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogFileSubTypeDataContent
    {
        /// <summary>
        /// Default is 0, so an untouched value from a caller selects Default content.
        /// </summary>
        Default = 0,
        User = 1
    }

    /// <summary>
    /// These values are positions in the dialog's file-type list shared with native callers. Only
    /// the number crosses the boundary, not the name. Inserting a member or reordering members
    /// shifts every later index, so new formats have to take an unused number.
    /// </summary>
    [ComVisible(true)]
    [Guid("01652184-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogFileTypesIndex
    {
        Lead = 0,
        Jpeg = 1,
        Cmw = 2,
        Jpeg2000 = 3,
        Tiff = 4,
        CompuServeGif = 5,
        CServePng = 6,
        WindowsBitmap = 7,
        Abc = 8,
        Abic = 9,
        AnimatedCursor = 10,
        Cals = 11,
        Cineon = 12,
        Clipboard = 13,
        Wmz = 14,
        DicomGray = 15,
        DicomColor = 16,
        DrHalo = 17,
        Ecw = 18,
        Eps = 19,
        Exif = 20,
        FaxRaw = 21,
        FlexibleImageTransportSystem = 22,
        Flc = 23,
        Fpx = 24,
        Gem = 25,
        GeoTiff = 26,
        Iff = 27,
        Itg = 28,
        Jbig = 29,
        Jbig2 = 30,
        MacPaint = 31,
        MacPict = 32,
        ModcaIoca = 33,
        Mrc = 34,
        Awd = 35,
        MSPaint = 36,
        Os2Bitmap = 37,
        Pbm = 38,
        Pcx = 39,
        Pdf = 40,
        Pgm = 41,
        Ppm = 42,
        Psd = 43,
        RawData = 44,
        RawIoca = 45,
        ScitexContinuousToneSct = 46,
        Sgi = 47,
        StructuredFaxFile = 48,
        SunRaster = 49,
        Tga = 50,
        Tifx = 51,
        WindowsCursor = 52,
        WindowsEnhancedMetafile = 53,
        WindowsIcon = 54,
        WindowsMetafile = 55,
        WinFax = 56,
        WirelessBitmap = 57,
        WordPerfectGraphic = 58,
        Xbm = 59,
        XiconisSmp = 60,
        Xpm = 61,
        Xwd = 62,
        /// <summary>
        /// IndexEnd is not one past Xwd. Xwd is 62 and IndexEnd is 67, so 63 to 66 have no name. A
        /// loop from 0 up to IndexEnd visits those four values, and casting them gives enum values
        /// that match no member.
        /// </summary>
        IndexEnd = 67
    }

    /// <summary>
    /// A subtype index only has meaning inside its own enum, chosen by the file type. The same
    /// number means different compressions in different lists. For example, 2 is JpegDefaultQFactor
    /// here but CcittGroup4 in the Modca1 list.
    /// </summary>
    [ComVisible(true)]
    [Guid("0165219C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogFpxSubTypesIndex
    {
        /// <summary>
        /// Values start at 0 and have no gaps, so they can line up with the items of a zero-based
        /// list.
        /// </summary>
        Uncompressed = 0,
        SingleColor = 1,
        JpegDefaultQFactor = 2,
        JpegSpecifyQFactor = 3
    }

#if SUBTYPE_REPEATS // RasterDialogGifSubTypesIndex is built from RasterDialogGifSubTypesIndex.cs
    [ComVisible(true)]
    [Guid("0165219D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogGifSubTypesIndex
    {
        Interlaced89a = 0,
        NonInterlaced89a = 1
    }

#endif
    /// <summary>
    /// Members below run in display order from 0. Swapping two members changes which choice an
    /// existing caller's number selects.
    /// </summary>
    [ComVisible(true)]
    [Guid("01652180-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogHelpName
    {
        /// <summary>
        /// Unknown is 0, so a help request that never set a topic falls on Unknown.
        /// </summary>
        Unknown = 0,
        Open = 1,
        Save = 2,
        LoadOptions = 3,
        SaveOptions = 4,
        J2kOptions = 5,
        FileInformation = 6
    }

    [ComVisible(true)]
    [Guid("016521B1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogIffSubTypesIndex
    {
        IlbmUncompressed = 0,
        IlbmRleCompressed = 1,
        CatUncompressed = 2,
        CatRleCompressed = 3
    }

    [ComVisible(true)]
    [Guid("01652197-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogItgSubTypesIndex
    {
        RleUncompressed = 0,
        CcittGroup4 = 1
    }

    [ComVisible(true)]
    [Guid("016521B8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogJ2kSubTypesIndex
    {
        Jpeg2000Stream = 0,
        Jpeg2000File = 1
    }

    /// <summary>
    /// The Jpeg lists reuse member names with different values. Lossless is 1 here, 2 in the Jpeg8
    /// list and 6 in the Jpeg24 list. Converting between lists by value picks the wrong entry; only
    /// a name-to-name mapping keeps the meaning.
    /// </summary>
    [ComVisible(true)]
    [Guid("0165218C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogJpeg12SubTypesIndex
    {
        Yuv400 = 0,
        Lossless = 1
    }

    [ComVisible(true)]
    [Guid("0165218B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogJpeg24SubTypesIndex
    {
        /// <summary>
        /// Yuv444, Yuv422 and Yuv411 repeat as the Progressive group at 3 to 5 and the Lab group at
        /// 7 to 9. That keeps each group three apart at 0 to 2, 3 to 5 and 7 to 9, with Lossless at
        /// 6 between them.
        /// </summary>
        Yuv444 = 0,
        Yuv422 = 1,
        Yuv411 = 2,
        Progressive444 = 3,
        Progressive422 = 4,
        Progressive411 = 5,
        Lossless = 6,
        Lab444 = 7,
        Lab422 = 8,
        Lab411 = 9
    }

    [ComVisible(true)]
    [Guid("0165218D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogJpeg8SubTypesIndex
    {
        Yuv400 = 0,
        ProgressiveYuv400 = 1,
        Lossless = 2
    }

    [ComVisible(true)]
    [Guid("01652194-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogModca1SubTypesIndex
    {
        CcittGroup3OneDimension = 0,
        CcittGroup3TwoDimension = 1,
        CcittGroup4 = 2,
        IbmMmr = 3,
        Uncompressed = 4,
        Abic = 5
    }

    [ComVisible(true)]
    [Guid("01652195-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogModca4SubTypesIndex
    {
        /// <summary>
        /// A one-member list still starts at 0. Abic is index 0 here, while in the Modca1 list it
        /// is 5.
        /// </summary>
        Abic = 0
    }

    [ComVisible(true)]
    [Guid("01652196-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogMrcSubTypesIndex
    {
        LeadMrc = 0,
        Mrc = 1
    }

    [ComVisible(true)]
    [Guid("0165219E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogOs2SubTypesIndex
    {
        Version1 = 0,
        Version2 = 1
    }

    [ComVisible(true)]
    [Guid("016521B0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPbmSubTypesIndex
    {
        Ascii = 0,
        Binary = 1
    }

    /// <summary>
    /// In the Pdf lists LzwRgb moves: 4 here, 0 in Pdf2 and Pdf4, 2 in Pdf8 and 4 in Pdf24. Code
    /// must resolve the index through the list for the current file type.
    /// </summary>
    [ComVisible(true)]
    [Guid("016521B3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPdf1SubTypesIndex
    {
        Uncompressed = 0,
        CcittGroup3OneDimension = 1,
        CcittGroup3TwoDimension = 2,
        CcittGroup4 = 3,
        LzwRgb = 4,
        Jbig2 = 5
    }

    [ComVisible(true)]
    [Guid("016521B7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPdf24SubTypesIndex
    {
        Uncompressed = 0,
        JpegYuv444 = 1,
        JpegYuv422 = 2,
        JpegYuv411 = 3,
        LzwRgb = 4,
        LeadMrc = 5
    }

    [ComVisible(true)]
    [Guid("016521B4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPdf2SubTypesIndex
    {
        /// <summary>
        /// This is the only member, so 0 is the only index this list names.
        /// </summary>
        LzwRgb = 0
    }

    [ComVisible(true)]
    [Guid("016521B5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPdf4SubTypesIndex
    {
        LzwRgb = 0
    }

    [ComVisible(true)]
    [Guid("016521B6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPdf8SubTypesIndex
    {
        Uncompressed = 0,
        LosslessJpeg = 1,
        LzwRgb = 2
    }

    [ComVisible(true)]
    [Guid("016521AF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPgmSubTypesIndex
    {
        Ascii = 0,
        Binary = 1
    }

    [ComVisible(true)]
    [Guid("016521AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogPpmSubTypesIndex
    {
        Ascii = 0,
        Binary = 1
    }

    /// <summary>
    /// Order differs between lists. RleCompressed is 0 here and in the Tga list, while the Sgi list
    /// puts Uncompressed at 0. Code that assumes 0 always means uncompressed would be wrong for
    /// this list.
    /// </summary>
    [ComVisible(true)]
    [Guid("016521BA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogRasSubTypesIndex
    {
        RleCompressed = 0,
        Uncompressed = 1
    }

    [ComVisible(true)]
    [Guid("01652198-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogRawIcaSubTypesIndex
    {
        CcittGroup3OneDimension = 0,
        CcittGroup3TwoDimension = 1,
        CcittGroup4 = 2,
        IbmMmr = 3,
        Uncompressed = 4
    }

#if SUBTYPE_REPEATS // RasterDialogSgiSubTypesIndex is built from RasterDialogSgiSubTypesIndex.cs
    [ComVisible(true)]
    [Guid("016521B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogSgiSubTypesIndex
    {
        Uncompressed = 0,
        /// <summary>
        /// The member name is used as it stands. Renaming it would break managed callers by name,
        /// though not native callers, who use the value.
        /// </summary>
        RleCompressede = 1
    }
#endif

    [ComVisible(true)]
    [Guid("0165219A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogSmpSubTypesIndex
    {
        CcittGroup3OneDimension = 0,
        CcittGroup3TwoDimension = 1,
        CcittGroup4 = 2,
        Uncompressed = 3
    }

    /// <summary>
    /// These IDs select captions and messages by number, and native callers use the same numbers.
    /// Groups are contiguous per dialog: Open 0 to 16, FileInformation 17 to 46, LoadOptions 47 to
    /// 83, Save 84 to 117, FileSaveOptions 118 to 173 and J2kAdvanceOptions 174 to 210. The
    /// file-format names follow at 211 to 364.
    /// </summary>
    [ComVisible(true)]
    [Guid("0165217F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogStringsId
    {
        /// <summary>
        /// Renumbering any ID makes every caller that passes the old number get a different string.
        /// New IDs have to use unused numbers.
        /// </summary>
        OpenOk = 0,
        OpenCancel = 1,
        OpenHelp = 2,
        OpenPreviewNotAvailable = 3,
        OpenFileInfoToolTip = 4,
        OpenPreviewSelectedFileToolTip = 5,
        OpenPreviewPage = 6,
        OpenDeletePage = 7,
        OpenLookin = 8,
        OpenFileName = 9,
        OpenFilesoftype = 10,
        OpenShowOptionsonOpen = 11,
        OpenDeletePageMessageBody = 12,
        OpenDeletePageMessageTitle = 13,
        OpenErrorDeletingMessageBody = 14,
        OpenFileInfoErrorMessageBody = 15,
        OpenFileInfoErrorMessageTitle = 16,

        /// <summary>
        /// FileInformation captions start right after the last Open ID (16). The groups have no
        /// gaps between them, so inserting an entry inside a group shifts all later IDs.
        /// </summary>
        FileInformationCaption = 17,
        FileInformationItem = 18,
        FileInformationValue = 19,
        FileInformationFormat = 20,
        FileInformationName = 21,
        FileInformationWidth = 22,
        FileInformationHeight = 23,
        FileInformationBitsPerPixel = 24,
        FileInformationSizeOnDisk = 25,
        FileInformationSizeInMemory = 26,
        FileInformationCompression = 27,
        FileInformationPage = 28,
        FileInformationArtist = 29,
        FileInformationCopyright = 30,
        FileInformationDateTime = 31,
        FileInformationDescription = 32,
        FileInformationHostComputer = 33,
        FileInformationMake = 34,
        FileInformationTitle = 35,
        FileInformationModel = 36,
        FileInformationMisc = 37,
        FileInformationNameofDocument = 38,
        FileInformationNameofPage = 39,
        FileInformationSoftware = 40,
        FileInformationXResolutionDPI = 41,
        FileInformationYResolutionDPI = 42,
        FileInformationWarning = 43,
        FileInformationDisclaimer = 44,
        FileInformationClose = 45,
        FileInformationHelp = 46,

        LoadOptionsCaption = 47,
        LoadOptionsOk = 48,
        LoadOptionsCancel = 49,
        LoadOptionsHelp = 50,
        LoadOptionsFullPath = 51,
        LoadOptionsGeneral = 52,
        LoadOptionsGeneralProressivePasses = 53,
        LoadOptionsGeneralPassesAll = 54,
        LoadOptionsGeneralPassesMeaningfulOnly = 55,
        /// <summary>
        /// Passes1 to Passes10 are consecutive (56 to 65). A pass count n maps to 55 + n, for
        /// example 3 passes gives 58. That only holds while these stay consecutive.
        /// </summary>
        LoadOptionsGeneralPasses1 = 56,
        LoadOptionsGeneralPasses2 = 57,
        LoadOptionsGeneralPasses3 = 58,
        LoadOptionsGeneralPasses4 = 59,
        LoadOptionsGeneralPasses5 = 60,
        LoadOptionsGeneralPasses6 = 61,
        LoadOptionsGeneralPasses7 = 62,
        LoadOptionsGeneralPasses8 = 63,
        LoadOptionsGeneralPasses9 = 64,
        LoadOptionsGeneralPasses10 = 65,
        LoadOptionsGeneralLoadRotated = 66,
        LoadOptionsGeneralLoadCompressed = 67,
        LoadOptionsGeneralPageNo = 68,
        LoadOptionsResolution = 69,
        LoadOptionsRasterDpi = 70,
        LoadOptionsRasterResolution = 71,
        LoadOptionsRasterWidth = 72,
        LoadOptionsRasterHeight = 73,
        LoadOptionsRasterNoResolutions = 74,
        LoadOptionsNotImageFormatFile = 75,
        LoadOptionsNoOptions = 76,
        LoadOptionsPdf = 77,
        LoadOptionsPdfResolutionDpi = 78,
        LoadOptionsPdfHorizontal = 79,
        LoadOptionsPdfVertical = 80,
        LoadOptionsPdfDisplayDepth = 81,
        LoadOptionsPdfGraphicsAlpha = 82,
        LoadOptionsPdfTextAlpha = 83,

        SaveOk = 84,
        SaveCancel = 85,
        SaveHelp = 86,
        SaveLookin = 87,
        SaveFileName = 88,
        SaveFilesoftype = 89,
        SaveSubType = 90,
        SaveBPP = 91,
        SaveOptions = 92,
        SaveQualityFactor = 93,
        /// <summary>
        /// The Save quality-factor captions (94 to 103) and the FileSaveOptions quality-factor
        /// captions (139 to 148) are separate IDs for the same labels. Each dialog looks up its
        /// own, so changing one group does not change the other.
        /// </summary>
        SaveQualityFactorPerfectQuality1 = 94,
        SaveQualityFactorPerfectQuality2 = 95,
        SaveQualityFactorSuperQuality = 96,
        SaveQualityFactorQuality = 97,
        SaveQualityFactorQualityAndSize = 98,
        SaveQualityFactorSharp = 99,
        SaveQualityFactorLessTiling = 100,
        SaveQualityFactorMaximumQuality = 101,
        SaveQualityFactorMaximumCompression = 102,
        SaveQualityFactorCustom = 103,
        SaveQualityFactorAbcLossless = 104,
        SaveQualityFactorAbcLosslessFast = 105,
        SaveQualityFactorAbcLossyFast = 106,
        SaveQualityFactorAbcVirtualLossless = 107,
        SaveQualityFactorAbcRemoveBorder = 108,
        SaveQualityFactorAbcEnhance = 109,
        SaveQualityFactorAbcModified1 = 110,
        SaveQualityFactorAbcModified1Fast = 111,
        SaveQualityFactorAbcModified2 = 112,
        SaveQualityFactorAbcModified2Fast = 113,
        SaveQualityFactorAbcModified3 = 114,
        SaveQualityFactorAbcModified3Fast = 115,
        SaveMultipageUpdateErrorMessageBody = 116,
        SaveMultipageOverwriteErrorMessageBody = 117,

        FileSaveOptionsCaption = 118,
        FileSaveOptionsOk = 119,
        FileSaveOptionsCancel = 120,
        FileSaveOptionsHelp = 121,
        FileSaveOptionsCompression = 122,
        FileSaveOptionsGeneral = 123,
        FileSaveOptionsMultipage = 124,
        FileSaveOptionsStampOptions = 125,
        FileSaveOptionsStampBpp = 126,
        FileSaveOptionsCompressionControl = 127,
        FileSaveOptionsCompressionRatio = 128,
        FileSaveOptionsProgressingOrder = 129,
        FileSaveOptionsTargetSize = 130,
        FileSaveOptionsOperation = 131,
        FileSaveOptionsPageNo = 132,
        FileSaveOptionsProgOptions = 133,
        FileSaveOptionsQualityFactor = 134,
        FileSaveOptionsStampHeight = 135,
        FileSaveOptionsStampWidth = 136,
        FileSaveOptionsStampSave = 137,
        FileSaveOptionsJ2kAdvanced = 138,
        FileSaveOptionsQualityFactorPerfectQuality1 = 139,
        FileSaveOptionsQualityFactorPerfectQuality2 = 140,
        FileSaveOptionsQualityFactorSuperQuality = 141,
        FileSaveOptionsQualityFactorQuality = 142,
        FileSaveOptionsQualityFactorQualityAndSize = 143,
        FileSaveOptionsQualityFactorSharp = 144,
        FileSaveOptionsQualityFactorLessTiling = 145,
        FileSaveOptionsQualityFactorMaximumQuality = 146,
        FileSaveOptionsQualityFactorMaximumCompression = 147,
        FileSaveOptionsQualityFactorCustom = 148,
        FileSaveOptionsOverwrite = 149,
        FileSaveOptionsAppend = 150,
        FileSaveOptionsReplace = 151,
        FileSaveOptionsInsert = 152,
        FileSaveOptionsProgMeaningful = 153,
        FileSaveOptionsProgAll = 154,
        /// <summary>
        /// Prog1 to Prog10 are consecutive (155 to 164). A count n maps to 154 + n, for example 5
        /// gives 159.
        /// </summary>
        FileSaveOptionsProg1 = 155,
        FileSaveOptionsProg2 = 156,
        FileSaveOptionsProg3 = 157,
        FileSaveOptionsProg4 = 158,
        FileSaveOptionsProg5 = 159,
        FileSaveOptionsProg6 = 160,
        FileSaveOptionsProg7 = 161,
        FileSaveOptionsProg8 = 162,
        FileSaveOptionsProg9 = 163,
        FileSaveOptionsProg10 = 164,
        FileSaveOptionsJ2kLossless = 165,
        FileSaveOptionsJ2kCompRatio = 166,
        FileSaveOptionsJ2kTargetSize = 167,
        FileSaveOptionsJ2kQualityFactor = 168,
        FileSaveOptionsJ2kQuality = 169,
        FileSaveOptionsJ2kResolution1 = 170,
        FileSaveOptionsJ2kResolution2 = 171,
        FileSaveOptionsJ2kColor = 172,
        FileSaveOptionsJ2kPosition = 173,

        J2kAdvanceOptionsCaption = 174,
        J2kAdvanceOptionsOk = 175,
        J2kAdvanceOptionsCancel = 176,
        J2kAdvanceOptionsHelp = 177,
        J2kAdvanceOptionsOffset = 178,
        J2kAdvanceOptionsOffsetHorizontal = 179,
        J2kAdvanceOptionsOffsetVertical = 180,
        J2kAdvanceOptionsFileSize = 181,
        J2kAdvanceOptionsFileWidth = 182,
        J2kAdvanceOptionsFileHeight = 183,
        J2kAdvanceOptionsFileOffset = 184,
        J2kAdvanceOptionsFileHorizontal = 185,
        J2kAdvanceOptionsFileVertical = 186,
        J2kAdvanceOptionsGeneralSettings = 187,
        J2kAdvanceOptionsUseColorTransform = 188,
        J2kAdvanceOptionsUseDerivedQuantization = 189,
        J2kAdvanceOptionsDecompressLevel = 190,
        J2kAdvanceOptionsGuardBits = 191,
        J2kAdvanceOptionsMarkers = 192,
        J2kAdvanceOptionsUseSopMarker = 193,
        J2kAdvanceOptionsUseEphMarker = 194,
        J2kAdvanceOptionsDerivedBase = 195,
        J2kAdvanceOptionsMantissa = 196,
        J2kAdvanceOptionsExponent = 197,
        J2kAdvanceOptionsCodeBlock = 198,
        J2kAdvanceOptionsCodeBlockWidth = 199,
        J2kAdvanceOptionsCodeBlockHeight = 200,
        J2kAdvanceOptionsSelectiveAcBypass = 201,
        J2kAdvanceOptionsResetContext = 202,
        J2kAdvanceOptionsTermination = 203,
        J2kAdvanceOptionsVerticallyCausal = 204,
        J2kAdvanceOptionsPredictableTermination = 205,
        J2kAdvanceOptionsErrorResilience = 206,
        J2kAdvanceOptionsDefaultOptions = 207,
        J2kAdvanceOptionsAlphaChannel = 208,
        J2kAdvanceOptionsAlphaChannelLossless = 209,
        J2kAdvanceOptionsAlphaChannelActiveBits = 210,
        /// <summary>
        /// The format-name IDs follow the J2kAdvanceOptions group directly. They belong to the file
        /// information display even though they come after the J2k entries.
        /// </summary>
        FileInformationFormatUnknown = 211,
        FileInformationFormatPcx = 212,
        FileInformationFormatGif = 213,
        FileInformationFormatTif = 214,
        FileInformationFormatTga = 215,
        FileInformationFormatCmp = 216,
        FileInformationFormatBmp = 217,
        FileInformationFormatJpeg = 218,
        FileInformationFormatTifJpeg = 219,
        FileInformationFormatOs2 = 220,
        FileInformationFormatWmf = 221,
        FileInformationFormatEps = 222,
        FileInformationFormatTifLzw = 223,
        FileInformationFormatJpeg411 = 224,
        FileInformationFormatTifJpeg411 = 225,
        FileInformationFormatJpeg422 = 226,
        FileInformationFormatTifJpeg422 = 227,
        FileInformationFormatCcitt = 228,
        FileInformationFormatLead1Bit = 229,
        FileInformationFormatCcittGroup31Dim = 230,
        FileInformationFormatCcittGroup32Dim = 231,
        FileInformationFormatCcittGroup4 = 232,
        FileInformationFormatCals = 233,
        FileInformationFormatMac = 234,
        FileInformationFormatImg = 235,
        FileInformationFormatMsp = 236,
        FileInformationFormatWpg = 237,
        FileInformationFormatRas = 238,
        FileInformationFormatFli = 239,
        FileInformationFormatEpsTiff = 240,
        FileInformationFormatEpsWmf = 241,
        FileInformationFormatFaxG31Dim = 242,
        FileInformationFormatFaxG32Dim = 243,
        FileInformationFormatFaxG4 = 244,
        FileInformationFormatWfxG31Dim = 245,
        FileInformationFormatWfxG4 = 246,
        FileInformationFormatIcaG31Dim = 247,
        FileInformationFormatIcaG32Dim = 248,
        FileInformationFormatIcaG4 = 249,
        FileInformationFormatOs22 = 250,
        FileInformationFormatPng = 251,
        FileInformationFormatPsd = 252,
        FileInformationFormatRawIcaG31Dim = 253,
        FileInformationFormatRawIcaG32Dim = 254,
        FileInformationFormatRawIcaG4 = 255,
        FileInformationFormatBmpRle = 256,
        FileInformationFormatTifCmyk = 257,
        FileInformationFormatTifLzwCmyk = 258,
        FileInformationFormatTifPackBits = 259,
        FileInformationFormatTifPackBitsCmyk = 260,
        FileInformationFormatWinIco = 261,
        FileInformationFormatWinCur = 262,
        FileInformationFormatTifYcc = 263,
        FileInformationFormatTifLzwYcc = 264,
        FileInformationFormatTifPackbitsYcc = 265,
        FileInformationFormatExif = 266,
        FileInformationFormatExifYcc = 267,
        FileInformationFormatExifJpeg422 = 268,
        FileInformationFormatExifJpeg = 269,
        FileInformationFormatExifJpeg411 = 270,
        FileInformationFormatPbmAscii = 271,
        FileInformationFormatPbmBinary = 272,
        FileInformationFormatPgmAscii = 273,
        FileInformationFormatPgmBinary = 274,
        FileInformationFormatPpmAscii = 275,
        FileInformationFormatPpmBinary = 276,
        FileInformationFormatCut = 277,
        FileInformationFormatXpm = 278,
        FileInformationFormatXbm = 279,
        FileInformationFormatIffIlbm = 280,
        FileInformationFormatIffCat = 281,
        FileInformationFormatXwd = 282,
        FileInformationFormatClp = 283,
        FileInformationFormatJbig = 284,
        FileInformationFormatEmf = 285,
        FileInformationFormatIcaIbmMmr = 286,
        FileInformationFormatRawIcaIbmMmr = 287,
        FileInformationFormatAni = 288,
        FileInformationFormatLaserData = 289,
        FileInformationFormatIntergraphRle = 290,
        FileInformationFormatCals4 = 291,
        FileInformationFormatCals2 = 292,
        FileInformationFormatCals3 = 293,
        FileInformationFormatXwd10 = 294,
        FileInformationFormatXwd11 = 295,
        FileInformationFormatFlc = 296,
        FileInformationFormatTifCmp = 297,
        FileInformationFormatTifJbig = 298,
        FileInformationFormatTifDxf = 299,
        FileInformationFormatTifUnknown = 300,
        FileInformationFormatSgi = 301,
        FileInformationFormatSgiRle = 302,
        FileInformationFormatRasPdf = 303,
        FileInformationFormatRasPdfG31Dim = 304,
        FileInformationFormatRasPdfG32Dim = 305,
        FileInformationFormatRasPdfG4 = 306,
        FileInformationFormatRasPdfJpeg = 307,
        FileInformationFormatRasPdfJpeg422 = 308,
        FileInformationFormatRasPdfJpeg411 = 309,
        FileInformationFormatRaw = 310,
        FileInformationFormatTifCustom = 311,
        FileInformationFormatRawRgb = 312,
        FileInformationFormatRawRle4 = 313,
        FileInformationFormatRawRle8 = 314,
        FileInformationFormatRawBitfields = 315,
        FileInformationFormatRawPackBits = 316,
        FileInformationFormatRawJpeg = 317,
        FileInformationFormatFaxG31DimNoEol = 318,
        FileInformationFormatRawCcitt = 319,
        FileInformationFormatJp2 = 320,
        FileInformationFormatJ2k = 321,
        FileInformationFormatCmw = 322,
        FileInformationFormatTifJ2k = 323,
        FileInformationFormatTifCmw = 324,
        FileInformationFormatMrc = 325,
        FileInformationFormatLeadMrc = 326,
        FileInformationFormatTifMrc = 327,
        FileInformationFormatTifLeadMrc = 328,
        FileInformationFormatWbmp = 329,
        FileInformationFormatJpegLab444 = 330,
        FileInformationFormatJpegLab411 = 331,
        FileInformationFormatJpegLab422 = 332,
        FileInformationFormatGeoTiff = 333,
        FileInformationFormatTifLead1Bit = 334,
        FileInformationFormatPtoca = 335,
        FileInformationFormatSct = 336,
        FileInformationFormatAfp = 337,
        FileInformationFormatIcaUncompressed = 338,
        FileInformationFormatRawIcaUncompressed = 339,
        FileInformationFormatSmp = 340,
        FileInformationFormatSmpG31Dim = 341,
        FileInformationFormatSmpG32Dim = 342,
        FileInformationFormatSmpG4 = 343,
        FileInformationFormatTgaRle = 344,
        FileInformationFormatRasRle = 345,
        FileInformationFormatClpRle = 346,
        FileInformationFormatFit = 347,
        FileInformationFormatCin = 348,
        FileInformationFormatEpsPostscript = 349,
        FileInformationFormatIntergraphCcittG4 = 350,
        FileInformationFormatSff = 351,
        FileInformationFormatIffIlbmUncompressed = 352,
        FileInformationFormatIffCatUncompressed = 353,
        FileInformationFormatAfpIcaG31Dim = 354,
        FileInformationFormatAfpIcaG32Dim = 355,
        FileInformationFormatAfpIcaG4 = 356,
        FileInformationFormatAfpIcaUncompressed = 357,
        FileInformationFormatAfpIcaIbmMmr = 358,
        FileInformationFormatJpeg8 = 359,
        FileInformationFormatTifJpeg8 = 360,
        FileInformationFormatLosslessJpeg = 361,
        FileInformationFormatLosslessTifJpeg = 362,
        FileInformationFormatJbig2 = 363,
        FileInformationFormatGeoTif = 364,
        /// <summary>
        /// The Xps entries jump from 364 to 437. The values 365 to 436 have no name, and casting
        /// one of them gives an unnamed value.
        /// </summary>
        FileInformationXps = 437,
        LoadOptionsXps = 438,
        LoadOptionsXpsResolutionDpi = 439,
        LoadOptionsXpsHorizontal = 440,
        LoadOptionsXpsVertical = 441
    }

    [ComVisible(true)]
    [Guid("016521B9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogTgaSubTypesIndex
    {
        RleCompressed = 0,
        Uncompressed = 1
    }

    [ComVisible(true)]
    [Guid("016521A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogTiff12SubTypesIndex
    {
        /// <summary>
        /// The Tiff12 and Tiff16 lists match up to LosslessJpeg at 2. Tiff12 then has JpegGrayYCbCr
        /// at 3, which puts Lzw, Jpeg2000Stream and Cmw at 4 to 6 here and at 3 to 5 in the Tiff16
        /// list.
        /// </summary>
        Uncompressed = 0,
        PackbitsRle = 1,
        LosslessJpeg = 2,
        JpegGrayYCbCr = 3,
        Lzw = 4,
        Jpeg2000Stream = 5,
        Cmw = 6
    }

    [ComVisible(true)]
    [Guid("016521A4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogTiff16SubTypesIndex
    {
        Uncompressed = 0,
        PackbitsRle = 1,
        LosslessJpeg = 2,
        Lzw = 3,
        Jpeg2000Stream = 4,
        Cmw = 5
    }

    [ComVisible(true)]
    [Guid("0165219F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterDialogTiff1SubTypesIndex
    {
        /// <summary>
        /// This list has eleven entries, 0 to 10. Abc and Abic are 9 and 10 here, but in the
        /// file-type list Abc is 8 and Abic is 9. A file-type index and a subtype index are
        /// separate number spaces.
        /// </summary>
        Ccitt = 0,
        CcittGroup3OneDimension = 1,
        CcittGroup3TwoDimension = 2,
        CcittGroup4 = 3,
        UncompressedRgb = 4,
        PackbitsRleRgb = 5,
        LzwRgb = 6,
        Jbig = 7,
        Jbig2 = 8,
        Abc = 9,
        Abic = 10
    }
}
