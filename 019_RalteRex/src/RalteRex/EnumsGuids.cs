/*
 * Holds a flat table of GUID strings as compile-time constants, one per name, with no methods, no
 * other kinds of fields and no state. Every value ends in the same four groups,
 * -B1BA-11CE-ABC6-F5B2E79D9E3F. Only the first eight-digit group varies, and it rises through the
 * list from 01652000 at the top to 01652266 at the bottom. Because the members are const, each
 * value is copied into the code that reads it when that code is compiled. The strings use the
 * hyphenated 8-4-4-4-12 form that System.Guid parses, so callers can turn them into Guid values or
 * pass them where C# requires a constant string.
 */
using Leadtools;

namespace RalteRex
{
    /// <summary>
    /// Every member is a const string, and const members are implicitly static, so code reads them
    /// as EnumsGuids.SomeName without creating an instance. The class declares no constructor, so
    /// C# gives it a public parameterless one. An instance would carry no data, because there are
    /// no instance fields. Keeping new entries in the same const string form keeps them usable as
    /// attribute arguments and as switch case labels; a static readonly field could be used in
    /// neither place.
    /// </summary>
    internal class EnumsGuids
    {
        /// <summary>
        /// This is the first entry and the base of the numbering: its first group, 01652000, is the
        /// lowest in the class. The offset of any later entry is its first group minus 01652000,
        /// read as hexadecimal. Here the offset is 0, and the 01652001 of the next entry gives 1.
        /// Each string is 36 characters long: 32 hex digits plus hyphens at zero-based indices 8,
        /// 13, 18 and 23, a layout that Guid.Parse and new Guid(string) both accept.
        /// </summary>
        public const string AnnAutomationEventsIDsGuid = "01652000-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The compiler does not check GUID syntax, because these are plain string literals; a
        /// malformed value only shows up when code parses it. For example, deleting one hyphen
        /// leaves 35 characters, which fits none of the layouts Guid.Parse accepts. Guid.Parse then
        /// throws FormatException, while Guid.TryParse returns false and sets its out value to
        /// Guid.Empty.
        /// </summary>
        public const string AnnObjectChangedTypeGuid = "01652001-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Guid parsing ignores letter case, so text that holds the same digits in lowercase parses
        /// to a Guid equal to the one parsed from this uppercase string. String equality with the
        /// default ordinal comparison does not ignore case. Code that matches one of these values
        /// against text from elsewhere therefore gets a reliable match only if it parses both sides
        /// to Guid or compares with StringComparison.OrdinalIgnoreCase.
        /// </summary>
        public const string AnnCodecsFormatGuid = "01652002-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Guid.ToString() with no format, or with "D", writes lowercase hex. So new
        /// Guid(AnnCodecsSavePageModeGuid).ToString() yields 01652003-b1ba-11ce-abc6-f5b2e79d9e3f.
        /// Under ordinal comparison that is not equal to this constant, even though both name the
        /// same GUID. The "N" format drops the hyphens too, giving 32 lowercase characters.
        /// </summary>
        public const string AnnCodecsSavePageModeGuid = "01652003-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// A const value is copied into every compiled use site. Because the class is internal,
        /// readers outside this assembly can only exist through InternalsVisibleTo. Such assemblies
        /// keep the old string until they are rebuilt, while code in this assembly picks up an
        /// edited value on the next build.
        /// </summary>
        public const string AnnCodecsTagFormatGuid = "01652004-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Each value is a compile-time constant, so it can be passed directly as an attribute
        /// argument. One example is System.Runtime.InteropServices.GuidAttribute, whose constructor
        /// takes a string in this same hyphenated form. A Guid-typed value could not be passed
        /// there, because attribute arguments must be constants of a permitted type.
        /// </summary>
        public const string AnnContainerEventsIDsGuid = "01652005-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnUserModeGuid = "01652006-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// None of these strings has braces. Guid.Parse accepts the bare "D" layout used here and
        /// also the braced "B" layout, so wrapping a value in { } before parsing produces the same
        /// Guid. Guid.ParseExact with "D" accepts only the bare layout, so the choice of parse
        /// method decides which wrapped forms are tolerated.
        /// </summary>
        public const string AnnDesignerOperationStatusGuid = "01652007-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDrawDesignerEventsIDsGuid = "01652008-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEditDesignerEventsIDsGuid = "01652009-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The last digit of the first group counts in hexadecimal. The previous entry's 01652009
        /// is followed here by 0165200A, and the letters continue through 0165200F. The entry after
        /// that carries to 01652010.
        /// </summary>
        public const string AnnEditDesignerOperationGuid = "0165200A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRunDesignerEventsIDsGuid = "0165200B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// C# can read these through reflection: typeof(EnumsGuids).GetFields() returns them as
        /// fields whose IsLiteral is true, and GetRawConstantValue() returns the string.
        /// nameof(EnumsGuids.AnnPictureTransparentModeGuid) yields the member name, not the GUID
        /// text.
        /// </summary>
        public const string AnnPictureTransparentModeGuid = "0165200C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnGetGraphicsPathModeGuid = "0165200D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTransformObjectModeGuid = "0165200E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTransformObjectOperationGuid = "0165200F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The first group 01652010 is offset 0x10, which is 16 in decimal. The sixteen constants
        /// from 01652000 through 0165200F come before it.
        /// </summary>
        public const string AnnRubberStampTypeGuid = "01652010-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextRotateGuid = "01652011-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnUnitGuid = "01652012-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAngularUnitGuid = "01652013-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Names starting with Barcode take eleven consecutive first groups, 01652014 through
        /// 0165201E; 0x1E minus 0x14 is 0x0A, or 10, plus one for the first. This entry's offset is
        /// 0x14, or 20, so twenty names precede it.
        /// </summary>
        public const string BarcodeExceptionCodeGuid = "01652014-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeMajorTypeFlagsGuid = "01652015-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeSearchTypeFlagsGuid = "01652016-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeUnitGuid = "01652017-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeReadFlagsGuid = "01652018-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeDirectionFlagsGuid = "01652019-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeWriteFlagsGuid = "0165201A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeQrEccLevelGuid = "0165201B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeJustifyFlagsGuid = "0165201C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Barcode1dStandardFlagsGuid = "0165201D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodePdf417EccLevelFlagsGuid = "0165201E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// From 0165201F to 01652036, twenty-four values, the names mostly begin with Codecs,
        /// though RasterCodecsEventsIDsGuid at 01652028 sits inside that run. The list is ordered
        /// by value, not by name. Sorting these lines alphabetically would leave the values
        /// unchanged, but the first groups would no longer rise from line to line.
        /// </summary>
        public const string CodecsCodecLoadModeGuid = "0165201F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsExtensionListFlagsGuid = "01652020-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsCompressionGuid = "01652021-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsDecompressDataFlagsGuid = "01652022-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsStartDecompressDataTypeGuid = "01652023-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsLoadImageFlagsGuid = "01652024-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPhotoInterpolationGuid = "01652025-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPageEventCommandGuid = "01652026-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPageEventStateGuid = "01652027-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCodecsEventsIDsGuid = "01652028-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTransformFlagsGuid = "01652029-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTransformMarkerActionGuid = "0165202A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPlanarConfigurationGuid = "0165202B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTiffPhotometricInterpretationGuid = "0165202C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsLoadByteOrderGuid = "0165202D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// CodecsSavePageModeGuid, 0165202E, and AnnCodecsSavePageModeGuid, 01652003, differ only
        /// by the Ann prefix in name. Their first groups differ by 0x2B, or 43. Both identifiers
        /// exist, so using one in place of the other still compiles and quietly selects a different
        /// GUID.
        /// </summary>
        public const string CodecsSavePageModeGuid = "0165202E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsOverlayCallbackModeGuid = "0165202F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsColorSpaceTypeGuid = "01652030-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsAbcQualityFactorGuid = "01652031-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// DicomJpeg2000RegionOfInterestGuid, further down, has the same name ending but the value
        /// 016521EF. That is 0x1BD, or 445, above this entry's 01652032. The two Jpeg2000 triplets
        /// are independent values.
        /// </summary>
        public const string CodecsJpeg2000RegionOfInterestGuid = "01652032-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpeg2000ProgressionsOrderGuid = "01652033-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpeg2000CompressionControlGuid = "01652034-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsCmpQualityFactorPredefinedGuid = "01652035-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPdfTextEncodingGuid = "01652036-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The seven Conversion entries run from 01652037 to 0165203D. The last digit reaches D
        /// rather than F, so the Icc names start at 0165203E, partway through a block of sixteen,
        /// with no value skipped.
        /// </summary>
        public const string ConversionColorFormatGuid = "01652037-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionMethodFlagsGuid = "01652038-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionLabMaskFlagsGuid = "01652039-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionYuvRangeGuid = "0165203A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionYuvMaskFlagsGuid = "0165203B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionCmykMaskGuid = "0165203C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionWhitePointTypeGuid = "0165203D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Icc names occupy fifteen values, 0165203E through 0165204C. Inside this stretch the
        /// offset reaches 0x40, or 64, at IccMeasurementGeometryTypeGuid, where the second-to-last
        /// digit of the first group moves from 3 to 4.
        /// </summary>
        public const string IccDataTypeGuid = "0165203E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccStandardObserverTypeGuid = "0165203F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMeasurementGeometryTypeGuid = "01652040-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMeasurementFlareTypeGuid = "01652041-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccStandardIlluminantTypeGuid = "01652042-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccFunctionsTypeGuid = "01652043-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMeasurementSignatureTypeGuid = "01652044-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantsTypeGuid = "01652045-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccTechnologySignatureTypeGuid = "01652046-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileFlagsGuid = "01652047-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileMediaFlagsGuid = "01652048-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileClassTypeGuid = "01652049-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorspaceTypeGuid = "0165204A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccRenderingIntentTypeGuid = "0165204B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccPlatformSignatureTypeGuid = "0165204C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// These three entries, 0165204D to 0165204F, fill the values between the Icc run and
        /// 01652050, where the RasterDocument names begin.
        /// </summary>
        public const string LookupTableRelevantPropertyGuid = "0165204D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string NamedColor2DataRelevantPropertyGuid = "0165204E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string NamedColor2RelevantPropertyGuid = "0165204F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// RasterDocument names take thirty-one consecutive values, 01652050 through 0165206E. That
        /// is the longest run sharing a single prefix up to this point.
        /// </summary>
        public const string RasterDocumentProcessIdGuid = "01652050-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentVerifyCodeGuid = "01652051-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentLanguageGuid = "01652052-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentOmrSenseGuid = "01652053-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentOmrFrameGuid = "01652054-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentHandRecognizeStyleGuid = "01652055-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentTradeoffGuid = "01652056-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentCharacterFilterGuid = "01652057-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFillMethodGuid = "01652058-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentPageParserGuid = "01652059-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFormatTypeGuid = "0165205A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentCharacterPositionFlagsGuid = "0165205B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFontFlagsGuid = "0165205C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Read as a 32-bit integer, the base first group 0x01652000 is 23,404,544. This entry's
        /// 0165205D adds 0x5D, or 93, giving 23,404,637. Every first group here stays well below
        /// 0x7FFFFFFF, so signed and unsigned readings of it agree.
        /// </summary>
        public const string RasterDocumentCodePageGuid = "0165205D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFileFormatInfoTypeGuid = "0165205E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentAlignmentGuid = "0165205F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentSelectorGuid = "01652060-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentLineSpacingGuid = "01652061-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFormatLevelGuid = "01652062-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentTableMethodGuid = "01652063-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRetainGraphicsModeGuid = "01652064-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentOptionsLanguageGuid = "01652065-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Guid.ToByteArray stores the first three groups little-endian and the last two in written
        /// order. For RasterDocumentPaperOrientationGuid that gives 66 20 65 01, then BA B1, then
        /// CE 11, then AB C6 F5 B2 E7 9D 9E 3F. Since only the first group differs between entries,
        /// only the first four bytes of those arrays differ.
        /// </summary>
        public const string RasterDocumentPaperOrientationGuid = "01652066-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentPaperTypeGuid = "01652067-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentColorFlagsGuid = "01652068-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentZoneFlagsGuid = "01652069-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentZoneTypeGuid = "0165206A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognizeModuleGuid = "0165206B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentDictionaryAttributeGuid = "0165206C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentExceptionCodeGuid = "0165206D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentEngineEventsIDsGuid = "0165206E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The two ImageOptimizer entries are 0165206F and 01652070. Between them the last digit
        /// wraps from F to 0 and the digit before it rises from 6 to 7.
        /// </summary>
        public const string ImageOptimizerDirectoryStatusGuid = "0165206F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageOptimizerJpegColorSpaceGuid = "01652070-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The longest stretch follows: 124 values from 01652071 to 016520EC, whose names mostly
        /// end in CommandType or CommandFlags. Some names in it, such as HistogramEqualizeTypeGuid,
        /// CurvePointsTypeGuid and NoiseLayoutTypeGuid, lack the word Command. A name pattern
        /// therefore does not mark the boundaries of the run; the first groups do.
        /// </summary>
        public const string AdaptiveContrastCommandTypeGuid = "01652071-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AddCommandTypeGuid = "01652072-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AddWeightedCommandTypeGuid = "01652073-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ApplyMathematicalLogicCommandFlagsGuid = "01652074-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AutoColorLevelCommandTypeGuid = "01652075-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AutoColorLevelCommandFlagsGuid = "01652076-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorLevelCommandFlagsGuid = "01652077-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorMergeCommandTypeGuid = "01652078-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorSeparateCommandTypeGuid = "01652079-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorThresholdCommandFlagsGuid = "0165207A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorThresholdCommandTypeGuid = "0165207B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayScaleToDuotoneCommandMixingTypeGuid = "0165207C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HistogramEqualizeTypeGuid = "0165207D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GammaCorrectExtendedCommandTypeGuid = "0165207E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayScaleToMultitoneCommandDistributionTypeGuid = "0165207F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayScaleToMultitoneCommandToneTypeGuid = "01652080-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HistogramCommandFlagsGuid = "01652081-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IntensityDetectCommandFlagsGuid = "01652082-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LightControlCommandTypeGuid = "01652083-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MathematicalFunctionCommandTypeGuid = "01652084-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RemapIntensityCommandFlagsGuid = "01652085-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SampleTargetCommandFlagsGuid = "01652086-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SegmentCommandFlagsGuid = "01652087-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SelectiveCommandColorTypesGuid = "01652088-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SwapColorsCommandTypeGuid = "01652089-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// 0165208A follows 01652089. In ordinal comparison 'A' (0x41) sorts after '9' (0x39), so
        /// for uppercase hex strings of equal length, string.CompareOrdinal orders them the same
        /// way as their numeric first groups.
        /// </summary>
        public const string ApplyTransformationParametersCommandFlagsGuid = "0165208A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BorderRemoveBorderFlagsGuid = "0165208B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BorderRemoveCommandFlagsGuid = "0165208C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConvertSignedToUnsignedCommandTypeGuid = "0165208D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConvertUnsignedToSignedCommandTypeGuid = "0165208E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CountLookupTableColorsTypeGuid = "0165208F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeskewCommandFlagsGuid = "01652090-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeskewExtendedCommandFlagsGuid = "01652091-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DigitalSubtractCommandFlagsGuid = "01652092-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DiscreteFourierTransformCommandFlagsGuid = "01652093-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DotRemoveCommandFlagsGuid = "01652094-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ModalityLookupTableCommandFlagsGuid = "01652095-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string VoiLookupTableCommandFlagsGuid = "01652096-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// RemoveStatusGuid, 01652097, has no Command in its name but still sits in the command
        /// run. It is one above VoiLookupTableCommandFlagsGuid's 01652096 and one below
        /// RegistrationMarkCommandTypeGuid's 01652098.
        /// </summary>
        public const string RemoveStatusGuid = "01652097-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RegistrationMarkCommandTypeGuid = "01652098-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FastFourierTransformCommandFlagsGuid = "01652099-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FourierTransformDisplayCommandFlagsGuid = "0165209A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FrequencyFilterCommandFlagsGuid = "0165209B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GetLinearVoiLookupTableCommandFlagsGuid = "0165209C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HalfToneCommandTypeGuid = "0165209D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HalfTonePatternCommandTypeGuid = "0165209E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HolePunchRemoveCommandEventsIDsGuid = "0165209F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Here two digits change at once: the previous entry's 0165209F becomes 016520A0. The
        /// strings first differ at the seventh character, '9' against 'A', so ordinal comparison
        /// still places 0165209F first.
        /// </summary>
        public const string HolePunchRemoveCommandFlagsGuid = "016520A0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HolePunchRemoveCommandLocationGuid = "016520A1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InvertedTextCommandEventsIDsGuid = "016520A2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InvertedTextCommandFlagsGuid = "016520A3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineRemoveCommandEventsIDsGuid = "016520A4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineRemoveCommandFlagsGuid = "016520A5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineRemoveCommandTypeGuid = "016520A6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MultiscaleEnhancementCommandTypeGuid = "016520A7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MultiscaleEnhancementCommandFlagsGuid = "016520A8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResizeInterpolateCommandTypeGuid = "016520A9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SliceCommandEventsIDsGuid = "016520AA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SliceCommandFlagsGuid = "016520AB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothCommandEventsIDsGuid = "016520AC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothCommandFlagsGuid = "016520AD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothCommandBumpNickTypeGuid = "016520AE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothCommandDirectionTypeGuid = "016520AF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SubtractBackgroundCommandTypeGuid = "016520B0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SubtractBackgroundCommandFlagsGuid = "016520B1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// AntiAliasingCommandTypeGuid is 016520B2, offset 0xB2, or 178, from the base. Within the
        /// 124-value run it is preceded by 0xB2 minus 0x71, that is 0x41 or 65, entries.
        /// </summary>
        public const string AntiAliasingCommandTypeGuid = "016520B2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BinaryFilterCommandPredefinedGuid = "016520B3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CombineCommandFlagsGuid = "016520B4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ContourFilterCommandTypeGuid = "016520B5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CubismCommandFlagsGuid = "016520B6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeinterlaceCommandFlagsGuid = "016520B7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DisplacementCommandFlagsGuid = "016520B8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EdgeDetectEffectCommandTypeGuid = "016520B9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EdgeDetectorCommandTypeGuid = "016520BA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CurvePointsTypeGuid = "016520BB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FunctionalLookupTableFlagsGuid = "016520BC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EmbossCommandDirectionGuid = "016520BD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FadedMaskCommandFlagsGuid = "016520BE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MaskConvolutionCommandTypeGuid = "016520BF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string OffsetCommandTypeGuid = "016520C0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RegionContourPointsCommandFlagsGuid = "016520C1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResizeRegionCommandTypeGuid = "016520C2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpatialFilterCommandPredefinedGuid = "016520C3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UnsharpMaskCommandColorTypeGuid = "016520C4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UserFilterCommandTypeGuid = "016520C5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AgingCommandFlagsGuid = "016520C6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BendCommandFlagsGuid = "016520C7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BricksTextureCommandFlagsGuid = "016520C8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CanvasCommandFlagsGuid = "016520C9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CloudsCommandTypeGuid = "016520CA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColoredBallsCommandFlagsGuid = "016520CB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CylinderCommandTypeGuid = "016520CC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DiceEffectCommandFlagsGuid = "016520CD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DrawStarCommandFlagsGuid = "016520CE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PlaneCommandFlagsGuid = "016520CF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeHandShearCommandFlagsGuid = "016520D0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeHandWaveCommandFlagsGuid = "016520D1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreePlaneBendCommandFlagsGuid = "016520D2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeRadialBendCommandFlagsGuid = "016520D3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FunctionalLightCommandFlagsGuid = "016520D4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GlassEffectCommandFlagsGuid = "016520D5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LensFlareCommandTypeGuid = "016520D6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LightCommandTypeGuid = "016520D7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// ShadowCommandAngleGuid, 016520D8, and ShadowCommandTypeGuid, 016520E6, share a name stem
        /// but are 0x0E, or 14, apart. Nothing in the class links the two values, so each must be
        /// referenced by its own name.
        /// </summary>
        public const string ShadowCommandAngleGuid = "016520D8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MosaicTilesCommandFlagsGuid = "016520D9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string NoiseLayoutTypeGuid = "016520DA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PerspectiveCommandTypeGuid = "016520DB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PixelateCommandFlagsGuid = "016520DC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PlasmaCommandFlagsGuid = "016520DD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PointillistCommandFlagsGuid = "016520DE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PolarCommandFlagsGuid = "016520DF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PunchCommandFlagsGuid = "016520E0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PuzzleEffectCommandFlagsGuid = "016520E1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RadialWaveCommandFlagsGuid = "016520E2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RingEffectCommandFlagsGuid = "016520E3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RippleCommandTypeGuid = "016520E4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RomanMosaicCommandFlagsGuid = "016520E5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ShadowCommandTypeGuid = "016520E6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SphereCommandFlagsGuid = "016520E7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TunnelCommandFlagsGuid = "016520E8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string VignnetCommandFlagsGuid = "016520E9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string WaveCommandFlagsGuid = "016520EA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ZigZagCommandFlagsGuid = "016520EB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// ZoomWaveCommandTypeGuid, 016520EC, closes the 124-value run. The next value, 016520ED,
        /// starts names with no library-style prefix.
        /// </summary>
        public const string ZoomWaveCommandTypeGuid = "016520EC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The thirteen values 016520ED through 016520F9 have names such as PixelFormat, FillMode
        /// and LineCap. They are only string constants: nothing here ties a string to a type of the
        /// same name, so the constant a caller chooses decides which GUID is used.
        /// </summary>
        public const string PixelFormatGuid = "016520ED-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FillModeGuid = "016520EE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string StringAlignmentGuid = "016520EF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HatchStyleGuid = "016520F0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FontStyleGuid = "016520F1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PenAlignmentGuid = "016520F2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DashCapGuid = "016520F3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DashStyleGuid = "016520F4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineCapGuid = "016520F5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineJoinGuid = "016520F6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LinearGradientModeGuid = "016520F7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SortOrderGuid = "016520F8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MatrixOrderGuid = "016520F9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Names starting with Raster dominate the fifty values from 016520FA to 0165212B. Others
        /// are mixed in, such as PenStyleGuid, SourceDataTypeGuid, ChangeToGdiPlusImageFlagsGuid
        /// and the ColorResolution, Combine, Rotate and Scramble entries.
        /// </summary>
        public const string RasterExceptionCodeGuid = "016520FA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterConvertBufferFlagsGuid = "016520FB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterColorSpaceFormat8Guid = "016520FC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterColorSpaceFormat16Guid = "016520FD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCurveCloseGuid = "016520FE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// 016520FF is offset 0xFF, or 255. The entries from 01652000 to here use all 256
        /// combinations of the last two digits.
        /// </summary>
        public const string RasterCurveTypeGuid = "016520FF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The third digit from the right of the first group changes from 0 to 1 here, so 01652100
        /// is offset 0x100, or 256. From this point on, the first four characters of the first
        /// group, 0165, are the only part that stays the same.
        /// </summary>
        public const string RasterPaletteWindowLevelFlagsGuid = "01652100-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PenStyleGuid = "01652101-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SourceDataTypeGuid = "01652102-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageEventsIDsGuid = "01652103-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterGrayscaleModeGuid = "01652104-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageChangedFlagsGuid = "01652105-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterByteOrderGuid = "01652106-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterRegionCombineModeGuid = "01652107-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCompressionGuid = "01652108-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterViewPerspectiveGuid = "01652109-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterWindowLevelModeGuid = "0165210A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageUnderlayFlagsGuid = "0165210B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterPaintSizeModeGuid = "0165210C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterConvertToDibTypeGuid = "0165210D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMetadataFlagsGuid = "0165210E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDitheringMethodGuid = "0165210F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterGdiPlusIncompatibleReasonGuid = "01652110-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeToGdiPlusImageFlagsGuid = "01652111-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterGetSetOverlayImageModeGuid = "01652112-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterUpdateOverlayBitsFlagsGuid = "01652113-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterGetSetOverlayAttributesFlagsGuid = "01652114-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterPaintAlignModeGuid = "01652115-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSizeFlagsGuid = "01652116-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageInformationFlagsGuid = "01652117-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterPaintDisplayModeFlagsGuid = "01652118-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterPaintEngineGuid = "01652119-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageFormatGuid = "0165211A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandEventsIDsGuid = "0165211B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterColorChannelGuid = "0165211C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandProcessorEventsIDsGuid = "0165211D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandProcessorCancelGuid = "0165211E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMemoryFlagsGuid = "0165211F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorResolutionEventsIDsGuid = "01652120-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorResolutionCommandModeGuid = "01652121-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorResolutionCommandPaletteFlagsGuid = "01652122-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CombineFastCommandFlagsGuid = "01652123-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CombineWarpCommandFlagsGuid = "01652124-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// RotateCommandFlagsGuid, 01652125, sits 0x39, or 57, above ZoomWaveCommandTypeGuid's
        /// 016520EC. Names ending in CommandFlags are not confined to the long command run, so
        /// searching by value range alone would miss this one.
        /// </summary>
        public const string RotateCommandFlagsGuid = "01652125-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScrambleCommandFlagsGuid = "01652126-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommentMetadataDataTypeGuid = "01652127-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommentMetadataTypeGuid = "01652128-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterTagMetadataDataTypeGuid = "01652129-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterKernelTypeGuid = "0165212A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSupportTypeGuid = "0165212B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The eleven Mrc entries run from 0165212C to 01652136; 0x136 minus 0x12C is 0x0A,
        /// confirming eleven consecutive values between the Raster stretch and the PDF entries.
        /// </summary>
        public const string MrcCombineSegmentFlagsGuid = "0165212C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcImageFormatGuid = "0165212D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcT44ImageFormatGuid = "0165212E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcImageListFormatGuid = "0165212F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmentImageFlagsGuid = "01652130-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmentTypeGuid = "01652131-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcMaskCompressionGuid = "01652132-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcPictureCompressionGuid = "01652133-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcGrayscaleCompression2BitCoderGuid = "01652134-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcGrayscaleCompression8BitCoderGuid = "01652135-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcTextCompression2BitCoderGuid = "01652136-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Nine values, 01652137 to 0165213F, hold the PdfCompressor names together with
        /// SegmentTypeFlagsGuid, EnabledCompressionsFlagsGuid and SegmentationOptionsFlagsGuid,
        /// interleaved in that order.
        /// </summary>
        public const string SegmentTypeFlagsGuid = "01652137-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EnabledCompressionsFlagsGuid = "01652138-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorPictureCompressionGuid = "01652139-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressor2BitCompressionGuid = "0165213A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressor1BitCompressionGuid = "0165213B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SegmentationOptionsFlagsGuid = "0165213C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorOutputQualityGuid = "0165213D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorImageQualityGuid = "0165213E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorEventsIDsGuid = "0165213F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// ScreenCapture names fill thirteen values, 01652140 to 0165214C; the run starts where the
        /// last digit returns to 0.
        /// </summary>
        public const string ScreenCaptureResourceTypeGuid = "01652140-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureAreaZoomGuid = "01652141-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureAreaFlagsGuid = "01652142-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureAreaLineStyleGuid = "01652143-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureAreaFillPatternGuid = "01652144-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureAreaTypeGuid = "01652145-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureWindowTypeGuid = "01652146-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureDialogFlagsGuid = "01652147-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureFromExeDialogTypeGuid = "01652148-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureHelpTypeGuid = "01652149-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureControlIdGuid = "0165214A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureExceptionCodeGuid = "0165214B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureEngineEventsIDsGuid = "0165214C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// SpecialEffects names fill another thirteen values, 0165214D to 01652159, directly after
        /// the ScreenCapture run.
        /// </summary>
        public const string SpecialEffectsTypeGuid = "0165214D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsShapeGuid = "0165214E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsTextAlignmentFlagsGuid = "0165214F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsTextStyleGuid = "01652150-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsOuterStyleGuid = "01652151-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsInnerStyleGuid = "01652152-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsBackStyleGuid = "01652153-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsFillStyleGuid = "01652154-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsBorderStyleGuid = "01652155-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsFrameStyleFlagsGuid = "01652156-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsTransitionStyleGuid = "01652157-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsGradientStyleGuid = "01652158-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsPatternStyleGuid = "01652159-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Twain names take twenty-eight consecutive values, 0165215A through 01652175.
        /// </summary>
        public const string TwainItemTypeGuid = "0165215A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainContainerTypeGuid = "0165215B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainCapabilityTypeGuid = "0165215C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainDuplexScanningModeGuid = "0165215D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainPaperSizeGuid = "0165215E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainPaperOrientationGuid = "0165215F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainImageUnitGuid = "01652160-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainStartupFlagsGuid = "01652161-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainGetCapabilityModeGuid = "01652162-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainSetCapabilityModeGuid = "01652163-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainUserInterfaceFlagsGuid = "01652164-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFastUserInterfaceFlagsGuid = "01652165-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainTransferMechanismGuid = "01652166-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainTransferModeGuid = "01652167-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFileSystemMessageGuid = "01652168-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainColorSchemeGuid = "01652169-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainRgbResponseFlagsGuid = "0165216A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// TwainConditionCodeGuid is 0165216B, offset 0x16B, or 363, from 01652000.
        /// </summary>
        public const string TwainConditionCodeGuid = "0165216B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainExtendedImageGuid = "0165216C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainImageEffectsFlagsGuid = "0165216D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainCompressionModeGuid = "0165216E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainImagePixelFlavorGuid = "0165216F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFileFormatGuid = "01652170-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainDataTransferFillOrderGuid = "01652171-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainMemoryDataFlagsGuid = "01652172-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainCapabilityValueGuid = "01652173-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainExceptionCodeGuid = "01652174-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainSessionEventsIDsGuid = "01652175-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Six viewer entries follow, 01652176 to 0165217B. Two of their names start with
        /// TiledImageViewer rather than ImageViewer, but they sit in the same run.
        /// </summary>
        public const string ImageViewerSizeModeGuid = "01652176-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageViewerAlignModeGuid = "01652177-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TiledImageViewerScrollBarStyleGuid = "01652178-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageViewerTileSizeFlagsGuid = "01652179-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageViewerEventsIDsGuid = "0165217A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TiledImageViewerEventsIDsGuid = "0165217B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Dialog names take sixty-four values, 0165217C through 016521BB; 0x1BB minus 0x17C is
        /// 0x3F, or 63, plus one for the first.
        /// </summary>
        public const string RasterColorDialogStringsIdGuid = "0165217C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterColorDialogHelpNameGuid = "0165217D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterWindowLevelDialogEventsIDsGuid = "0165217E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogStringsIdGuid = "0165217F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogHelpNameGuid = "01652180-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterOpenDialogEventsIDsGuid = "01652181-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileOptionsTypeGuid = "01652182-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogEventsIDsGuid = "01652183-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileTypesIndexGuid = "01652184-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileFormatDataContentGuid = "01652185-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogBitsPerPixelDataContentGuid = "01652186-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileSubTypeDataContentGuid = "01652187-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogFormatFlagsGuid = "01652188-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Within the dialog block, the names ending in SubTypesIndexGuid run from 01652189 to
        /// 016521BB, fifty-one values with no other name among them.
        /// </summary>
        public const string RasterDialogCmp1SubTypesIndexGuid = "01652189-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogCmpSubTypesIndexGuid = "0165218A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogJpeg24SubTypesIndexGuid = "0165218B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogJpeg12SubTypesIndexGuid = "0165218C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogJpeg8SubTypesIndexGuid = "0165218D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogCalsSubTypesIndexGuid = "0165218E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogClpSubTypesIndexGuid = "0165218F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogDicomGray8SubTypesIndexGuid = "01652190-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogDicomGray16SubTypesIndexGuid = "01652191-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogDicomColor24SubTypesIndexGuid = "01652192-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFaxSubTypesIndexGuid = "01652193-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogModca1SubTypesIndexGuid = "01652194-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogModca4SubTypesIndexGuid = "01652195-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogMrcSubTypesIndexGuid = "01652196-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogItgSubTypesIndexGuid = "01652197-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogRawIcaSubTypesIndexGuid = "01652198-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogWfxSubTypesIndexGuid = "01652199-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogSmpSubTypesIndexGuid = "0165219A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogExifSubTypesIndexGuid = "0165219B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFpxSubTypesIndexGuid = "0165219C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogGifSubTypesIndexGuid = "0165219D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogOs2SubTypesIndexGuid = "0165219E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff1SubTypesIndexGuid = "0165219F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// RasterDialogTiffOtherSubTypesIndexGuid moves from 0165219F on the previous entry to
        /// 016521A0, the same two-digit change seen earlier at 016520A0, one block of 0x100 higher.
        /// </summary>
        public const string RasterDialogTiffOtherSubTypesIndexGuid = "016521A0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff4SubTypesIndexGuid = "016521A1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff8SubTypesIndexGuid = "016521A2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff12SubTypesIndexGuid = "016521A3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff16SubTypesIndexGuid = "016521A4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff24SubTypesIndexGuid = "016521A5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff32SubTypesIndexGuid = "016521A6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff48SubTypesIndexGuid = "016521A7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTiff64SubTypesIndexGuid = "016521A8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogBmpSubTypesIndexGuid = "016521A9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPpmSubTypesIndexGuid = "016521AA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTifx1SubTypesIndexGuid = "016521AB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTifx3SubTypesIndexGuid = "016521AC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTifx8SubTypesIndexGuid = "016521AD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTifx24SubTypesIndexGuid = "016521AE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPgmSubTypesIndexGuid = "016521AF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPbmSubTypesIndexGuid = "016521B0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogIffSubTypesIndexGuid = "016521B1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogSgiSubTypesIndexGuid = "016521B2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPdf1SubTypesIndexGuid = "016521B3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPdf2SubTypesIndexGuid = "016521B4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPdf4SubTypesIndexGuid = "016521B5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPdf8SubTypesIndexGuid = "016521B6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPdf24SubTypesIndexGuid = "016521B7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogJ2kSubTypesIndexGuid = "016521B8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogTgaSubTypesIndexGuid = "016521B9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogRasSubTypesIndexGuid = "016521BA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogXwdSubTypesIndexGuid = "016521BB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Eighteen values, 016521BC to 016521CD, carry clipboard, image list, thumbnail browser,
        /// magnify glass, pan viewer, printer and interactive viewer names.
        /// </summary>
        public const string RasterClipboardCopyFlagsGuid = "016521BC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListSelectionModeGuid = "016521BD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListViewStyleGuid = "016521BE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListScrollStyleGuid = "016521BF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterThumbnailBrowserLoadFlagsGuid = "016521C0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListEventsIDsGuid = "016521C1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterThumbnailBrowserEventsIDsGuid = "016521C2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMagnifyGlassEventsIDsGuid = "016521C3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMagnifyGlassCrosshairGuid = "016521C4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMagnifyGlassShapeGuid = "016521C5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePanViewerEventsIDsGuid = "016521C6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePanViewerStatusGuid = "016521C7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePrinterEventsIDsGuid = "016521C8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageViewerEventsIDsGuid = "016521C9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterViewerInteractiveRegionTypeGuid = "016521CA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterViewerInteractiveModeGuid = "016521CB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ViewerBorderPaddingEventsIDsGuid = "016521CC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterViewerInteractiveStatusGuid = "016521CD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAutomationManagerEventsIDsGuid = "016521CD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Dicom names take sixty-eight values from 016521CE through 01652211. The first groups
        /// advance by one per entry across this run. That sequence is interrupted only by
        /// TextAnnotationJustificationTypeGuid, whose name has no Dicom prefix, not by any gap in
        /// the values.
        /// </summary>
        public const string DicomAgeReferenceTypeGuid = "016521CE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAnnotationUnitsRelativityTypeGuid = "016521CF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAnnotationTypeGuid = "016521D0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAssociateAcceptResultTypeGuid = "016521D1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomRoleSupportGuid = "016521D2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCharacterSetTypeGuid = "016521D3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCommandTypeGuid = "016521D4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCommandStatusTypeGuid = "016521D5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCommandPriorityTypeGuid = "016521D6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomContextIdentifierTypeGuid = "016521D7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomContextGroupTableInsertFlagsGuid = "016521D8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDataSetFlagsGuid = "016521D9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDataSetInitializeTypeGuid = "016521DA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDataSetLoadFlagsGuid = "016521DB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDataSetSaveFlagsGuid = "016521DC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeTransferSyntaxFlagsGuid = "016521DD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCertificateFormatGuid = "016521DE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomMacAlgorithmGuid = "016521DF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomSetOverlayFlagsGuid = "016521E0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomSecurityProfileGuid = "016521E1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDirKeyTypeGuid = "016521E2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDirInsertFileStatusGuid = "016521E3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDirInsertFileCommandGuid = "016521E4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomExceptionCodeGuid = "016521E5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomGetImageFlagsGuid = "016521E6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomSetImageFlagsGuid = "016521E7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomImageCompressionTypeGuid = "016521E8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// DicomImagePhotometricInterpretationTypeGuid, 016521E9, and
        /// CodecsTiffPhotometricInterpretationGuid, 0165202C, share part of their names but differ
        /// by 0x1BD, or 445, in their first groups.
        /// </summary>
        public const string DicomImagePhotometricInterpretationTypeGuid = "016521E9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomClassTypeGuid = "016521EA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIodTypeGuid = "016521EB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIodUsageTypeGuid = "016521EC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomJpeg2000CompressionControlGuid = "016521ED-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomJpeg2000ProgressionsOrderGuid = "016521EE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomJpeg2000RegionOfInterestGuid = "016521EF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomModuleTypeGuid = "016521F0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomOpenSslOptionsFlagsGuid = "016521F1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomOpenSslVerificationFlagsGuid = "016521F2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomNetSecurityeModeGuid = "016521F3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTlsCipherSuiteTypeGuid = "016521F4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTlsEncryptionMethodTypeGuid = "016521F5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTlsMacMethodTypeGuid = "016521F6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTlsAuthenticationMethodTypeGuid = "016521F7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTlsExchangeMethodTypeGuid = "016521F8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomSslMethodTypeGuid = "016521F9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTlsCertificateTypeGuid = "016521FA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIsclMutualAuthenticationModeGuid = "016521FB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIsclEncryptionMethodTypeGuid = "016521FC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIsclSigningMethodTypeGuid = "016521FD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAssociateRejectResultTypeGuid = "016521FE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAssociateRejectSourceTypeGuid = "016521FF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// 01652200 is offset 0x200, or 512. The third digit from the right of the first group
        /// changes from 1 to 2 here, the second such change after 01652100.
        /// </summary>
        public const string DicomAssociateRejectReasonTypeGuid = "01652200-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAbortSourceTypeGuid = "01652201-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAbortReasonTypeGuid = "01652202-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPaletteColorLutTypeGuid = "01652203-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPduTypeGuid = "01652204-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintScuPrintManagementClassFlagsGuid = "01652205-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintScuStatusGuid = "01652206-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomRangeTypeGuid = "01652207-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTagTypeGuid = "01652208-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// TextAnnotationJustificationTypeGuid takes 01652209, between DicomTagTypeGuid at 01652208
        /// and DicomUIDCategoryGuid at 0165220A.
        /// </summary>
        public const string TextAnnotationJustificationTypeGuid = "01652209-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomUIDCategoryGuid = "0165220A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomVRTypeGuid = "0165220B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomVRRestrictionGuid = "0165220C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTemporalRangeTypeGuid = "0165220D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTemporalPointTypeGuid = "0165220E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomChannelStatusTypeGuid = "0165220F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomWaveformSampleInterpretationTypeGuid = "01652210-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomWaveformOriginalityTypeGuid = "01652211-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Five names ending in EventsIDsGuid take 01652212 through 01652216. They belong to border
        /// removal, dot removal, image optimizer, MRC segmenter and special effects, whose other
        /// constants sit far earlier in the list.
        /// </summary>
        public const string BorderRemoveCommandEventsIDsGuid = "01652212-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DotRemoveCommandEventsIDsGuid = "01652213-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageOptimizerEventsIDsGuid = "01652214-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmenterEventsIDsGuid = "01652215-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsProcessorEventsIDsGuid = "01652216-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// From 01652217 to 0165221F, nine values, the names mix Ann, Cursors, Barcode,
        /// DragDropEffects, DicomNet and WarpMode prefixes. Neighbouring lines here share only
        /// consecutive values, not a common prefix, so these constants are found by name.
        /// </summary>
        public const string AnnObjectsTypesGuid = "01652217-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnBaseDesignersTypesGuid = "01652218-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDesignersTypesGuid = "01652219-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CursorsGuid = "0165221A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Barcode1dAdvancedFlagsGuid = "0165221B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DragDropEffectsGuid = "0165221C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnBrushTypesGuid = "0165221D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomNetEventsIDsGuid = "0165221E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string WarpModeGuid = "0165221F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Twenty-three annotation names ending in EventsIDsGuid take 01652220 through 01652236.
        /// </summary>
        public const string AnnObjectEventsIDsGuid = "01652220-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleControlPointEventsIDsGuid = "01652221-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEllipseControlPointEventsIDsGuid = "01652222-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolylineObjectEventsIDsGuid = "01652223-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnControlPointEventsIDsEventsIDsGuid = "01652224-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnClosedCurveEventsIDsGuid = "01652225-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextPointerObjectEventsIDsGuid = "01652226-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnStampObjectEventsIDsGuid = "01652227-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRulerObjectEventsIDsGuid = "01652228-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRubberStampObjectEventsIDsGuid = "01652229-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleObjectEventsIDsGuid = "0165222A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnProtractorObjectEventsIDsGuid = "0165222B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolyRulerObjectEventsIDsGuid = "0165222C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolygonObjectEventsIDsGuid = "0165222D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointerObjectEventsIDsGuid = "0165222E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointObjectEventsIDsGuid = "0165222F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnNoteObjectEventsIDsGuid = "01652230-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnLineObjectEventsIDsGuid = "01652231-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnImageObjectEventsIDsGuid = "01652232-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnGroupObjectEventsIDsGuid = "01652233-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEllipseObjectEventsIDsGuid = "01652234-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCurveObjectEventsIDsGuid = "01652235-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCrossProductObjectEventsIDsGuid = "01652236-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Eight barcode search-type names take 01652237 through 0165223E.
        /// Barcode1dAdvancedFlagsGuid, 0165221B, lies earlier and outside this run.
        /// </summary>
        public const string BarcodeQrReadSearchTypeFlagsGuid = "01652237-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeQrWriteSearchTypeFlagsGuid = "01652238-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Barcode1dSearchTypeFlagsGuid = "01652239-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeDataMatrixReadSearchTypeFlagsGuid = "0165223A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeDataMatrixWriteSearchTypeFlagsGuid = "0165223B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeCodeOneReadSearchTypeFlagsGuid = "0165223C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeCodeOneWriteSearchTypeFlagsGuid = "0165223D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodePdfSearchTypeFlagsGuid = "0165223E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// MedicalViewer names take twenty-three consecutive values, 0165223F through 01652255.
        /// MedicalViewerRegionActionTypeGuid lies outside that run at 0165225A, five above the
        /// run's last value.
        /// </summary>
        public const string MedicalViewerActionFlagsGuid = "0165223F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerActionTypeGuid = "01652240-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnimationFlagsGuid = "01652241-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationFlagsGuid = "01652242-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerBorderStyleGuid = "01652243-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerCellMaintenanceGuid = "01652244-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerCrosshairStyleGuid = "01652245-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerFileOperationGuid = "01652246-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerIconStatusGuid = "01652247-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerLookupTableTypeGuid = "01652248-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerMeasurementUnitGuid = "01652249-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerModifiersGuid = "0165224A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerMouseButtonsGuid = "0165224B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerPaintingMethodGuid = "0165224C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerRegionStateGuid = "0165224D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerRulersGuid = "0165224E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerRulerStyleGuid = "0165224F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerSplitterStyleGuid = "01652250-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerTagAlignmentGuid = "01652251-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerTagsGuid = "01652252-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerTagTypeGuid = "01652253-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerTextQualityGuid = "01652254-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerEventsIDsGuid = "01652255-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// CompositeJpxImageFormatGuid, Jpeg2000EngineEventsIDsGuid and Jpeg2000FileFormatGuid take
        /// 01652256 to 01652258. Jpeg2000BoxTypeGuid follows at 0165225B, after
        /// BarcodeDataFlagsGuid and MedicalViewerRegionActionTypeGuid.
        /// </summary>
        public const string CompositeJpxImageFormatGuid = "01652256-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000EngineEventsIDsGuid = "01652257-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000FileFormatGuid = "01652258-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeDataFlagsGuid = "01652259-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerRegionActionTypeGuid = "0165225A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000BoxTypeGuid = "0165225B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageListItemsComparerEventsIDsGuid = "0165225C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// These three designer-type names take 0165225D to 0165225F. They are separate from
        /// AnnDesignersTypesGuid at 01652219, which is 0x44, or 68, lower than the first of them.
        /// </summary>
        public const string AnnEditDesignersTypesGuid = "0165225D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDrawDesignersTypesGuid = "0165225E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRunDesignersTypesGuid = "0165225F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Four more Dicom names take 01652260 through 01652263, 0x4F, or 79, above 01652211, where
        /// the main Dicom run ends.
        /// </summary>
        public const string DicomEncapsulatedDocumentTypeGuid = "01652260-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDataSetInitializeFlagsGuid = "01652261-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomGetValueResultGuid = "01652262-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomInsertElementAndSetValueResultGuid = "01652263-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// DateTimeKindGuid and DayOfWeekGuid have names matching System types, but like every
        /// member here they are plain strings. Nothing in the class ties either value to those
        /// types.
        /// </summary>
        public const string DateTimeKindGuid = "01652264-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DayOfWeekGuid = "01652265-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// This is the last and highest entry: 01652266 is offset 0x266, or 614, from the base, and
        /// as a 32-bit integer it is 23,405,158. An entry appended after it in the same pattern
        /// would take 01652267, with the same -B1BA-11CE-ABC6-F5B2E79D9E3F tail.
        /// </summary>
        public const string DeskewCheckCommandFlagsGuid = "01652266-B1BA-11CE-ABC6-F5B2E79D9E3F";
    }
}
