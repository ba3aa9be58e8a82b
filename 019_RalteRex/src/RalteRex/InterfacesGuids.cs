/*
 * Holds one internal class of string constants, each a GUID in the standard 8-4-4-4-12 hexadecimal
 * form, so code in the same assembly can refer to an identifier by member name instead of
 * repeating the literal. All values end in -B1BA-11CE-ABC6-F5B2E79D9E3F and begin with 0165, so
 * only the last four hex digits of the first group differ between members. Those four digits rise
 * in declaration order from 0000 at the top to 03A8 at the bottom, with some values skipped.
 * Because the members are const, each value is fixed at compile time and can appear wherever C#
 * needs a constant expression, such as an attribute argument or a case label.
 */
namespace RalteRex
{	
    /// <summary>
    /// The class declares no fields, constructors or methods other than these constants, so it
    /// holds no state. Internal visibility limits the constants to this assembly. A const is copied
    /// into each place that reads it when that code is compiled, so a changed value reaches a
    /// reader only after the reader is rebuilt; inside one assembly that happens in the same build.
    /// When adding a member, keep the shared tail and choose a first-group value no other member
    /// uses. No two members here share a value, and because the values ascend, a free slot can be
    /// checked by reading in order.
    /// </summary>
    internal class InterfacesGuids
    {
        /// <summary>
        /// This block runs from 01650000 to 0165005B, and every name in it starts with Ann. No
        /// member here uses 0005, 0006, 000C, 0011, 001D or 002C. An ...Events member comes
        /// directly before the member it pairs with and takes the next lower value, for example
        /// 0000 before 0001, 0002 before 0003, and 000A before 000B. Any value added in this range
        /// must avoid the numbers already taken. Each value is a string, not a System.Guid, so a
        /// caller that needs the struct has to parse it.
        /// </summary>
        public const string AnnAutomationEventsGuid = "01650000-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAutomationGuid = "01650001-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAutomationManagerEventsGuid = "01650002-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAutomationManagerGuid = "01650003-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAutomationObjectGuid = "01650004-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCodecsGuid = "01650007-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCodecsInformationGuid = "01650008-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCodecsInvalidFormatExceptionGuid = "01650009-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnContainerEventsGuid = "0165000A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnContainerGuid = "0165000B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The draw-designer members cover 000D through 0019, with 0011 left unused. The
        /// edit-designer members that follow cover 001A through 0025, with 001D left unused. In
        /// both runs the events member takes the value just before the plain designer member: 000F
        /// before 0010, and 001B before 001C.
        /// </summary>
        public const string AnnDesignerGuid = "0165000D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCrossProductDrawDesignerGuid = "0165000E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDrawDesignerEventsGuid = "0165000F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDrawDesignerGuid = "01650010-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnFreehandDrawDesignerGuid = "01650012-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnLineDrawDesignerGuid = "01650013-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointDrawDesignerGuid = "01650014-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolylineDrawDesignerGuid = "01650015-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnProtractorDrawDesignerGuid = "01650016-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleDrawDesignerGuid = "01650017-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextDrawDesignerGuid = "01650018-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextPointerDrawDesignerGuid = "01650019-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCrossProductEditDesignerGuid = "0165001A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEditDesignerEventsGuid = "0165001B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEditDesignerGuid = "0165001C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnGroupEditDesignerGuid = "0165001E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnLineEditDesignerGuid = "0165001F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnNewGroupEditDesignerGuid = "01650020-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointEditDesignerGuid = "01650021-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolylineEditDesignerGuid = "01650022-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnProtractorEditDesignerGuid = "01650023-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleEditDesignerGuid = "01650024-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextPointerEditDesignerGuid = "01650025-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The control-point members take four consecutive values, 0026 through 0029. The
        /// run-designer members that follow take 002A through 002F. AnnRunDesignerEventsGuid, at
        /// 002D, directly precedes AnnRunDesignerGuid at 002E.
        /// </summary>
        public const string AnnControlPointGuid = "01650026-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDottedEllipseControlPointGuid = "01650027-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEllipseControlPointGuid = "01650028-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleControlPointGuid = "01650029-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnAudioRunDesignerGuid = "0165002A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnButtonRunDesignerGuid = "0165002B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRunDesignerEventsGuid = "0165002D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRunDesignerGuid = "0165002E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextRollupRunDesignerGuid = "0165002F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The brush, pen, font, picture and transformer members take 0030 through 0038 with no
        /// gap. AnnTransformerGuid is 0038, while the separately named TransformerGuid further down
        /// is 0216, so the two names do not resolve to the same value.
        /// </summary>
        public const string AnnBrushGuid = "01650030-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnDrawableGuid = "01650031-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnFontGuid = "01650032-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnHatchBrushGuid = "01650033-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnLinearGradientBrushGuid = "01650034-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPenGuid = "01650035-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPictureGuid = "01650036-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnSolidBrushGuid = "01650037-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTransformerGuid = "01650038-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The object members take 0039 through 0055, one step each, and their names follow
        /// alphabetical order from AnnAudioObjectGuid to AnnTextRollupObjectGuid. AnnObjectGuid
        /// sits at 0047 within that order. Renaming or inserting a member does not change any
        /// existing value, because each value is written out literally rather than computed from
        /// its position.
        /// </summary>
        public const string AnnAudioObjectGuid = "01650039-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnButtonObjectGuid = "0165003A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnClosedCurveObjectGuid = "0165003B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCrossProductObjectGuid = "0165003C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnCurveObjectGuid = "0165003D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEllipseObjectGuid = "0165003E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnEncryptObjectGuid = "0165003F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnFreehandHotspotObjectGuid = "01650040-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnGroupObjectGuid = "01650041-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnHiliteObjectGuid = "01650042-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnHotspotObjectGuid = "01650043-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnImageObjectGuid = "01650044-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnLineObjectGuid = "01650045-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnNoteObjectGuid = "01650046-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnObjectGuid = "01650047-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointObjectGuid = "01650048-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointerObjectGuid = "01650049-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolygonObjectGuid = "0165004A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolylineObjectGuid = "0165004B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPolyRulerObjectGuid = "0165004C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnProtractorObjectGuid = "0165004D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleObjectGuid = "0165004E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRedactionObjectGuid = "0165004F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRubberStampObjectGuid = "01650050-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRulerObjectGuid = "01650051-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnStampObjectGuid = "01650052-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextObjectGuid = "01650053-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextPointerObjectGuid = "01650054-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnTextRollupObjectGuid = "01650055-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// These six members finish the Ann block at 0056 through 005B. AnnPointGuid (0058) and
        /// AnnRectangleGuid (0059) are different values from the later PointGuid (0222) and
        /// RectangleGuid (02A4), so the exact member name decides which identifier a caller gets.
        /// </summary>
        public const string AnnPrinterGuid = "01650056-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnLengthGuid = "01650057-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointGuid = "01650058-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnRectangleGuid = "01650059-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnSizeGuid = "0165005A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnUnitConverterGuid = "0165005B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Barcode members take ten consecutive values, 005C through 0065, and pick up where
        /// the Ann block stops. BarcodeByteIndexPropertyGuid at 0065 is separate from
        /// BarcodeDataIndexPropertyGuid, which is declared much later at 0237.
        /// </summary>
        public const string Barcode1dGuid = "0165005C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeColorGuid = "0165005D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeDataGuid = "0165005E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeEngineGuid = "0165005F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeExceptionGuid = "01650060-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeReadPdfGuid = "01650061-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeWriteDatamatrixGuid = "01650062-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeWritePdfGuid = "01650063-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeWriteQrGuid = "01650064-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeByteIndexPropertyGuid = "01650065-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The codec members start at 0066. No member uses 0069 through 006D, 0070 through 0073,
        /// 0075, 0076 or 007A, so the next value after CodecsExtensionListGuid (0068) is 006E.
        /// RasterCodecsEventsGuid (0078) directly precedes RasterCodecsGuid (0079), following the
        /// same events-then-main order as the earlier blocks.
        /// </summary>
        public const string CodecsCodecInformationGuid = "01650066-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsExtensionGuid = "01650067-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsExtensionListGuid = "01650068-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsCompressDataCallbackGuid = "0165006E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsStartDecompressOptionsGuid = "0165006F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsOverlayDataGuid = "01650074-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPsdLayerInfoGuid = "01650077-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCodecsEventsGuid = "01650078-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCodecsGuid = "01650079-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsThumbnailOptionsGuid = "0165007B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTransformMarkerCallbackGuid = "0165007C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The image-info members take 007D through 0082. CodecsImageInfoGuid sits at 007F, between
        /// the fax and gif members and the jpeg, psd and tiff members, rather than leading the
        /// group.
        /// </summary>
        public const string CodecsFaxImageInfoGuid = "0165007D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsGifImageInfoGuid = "0165007E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsImageInfoGuid = "0165007F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpegImageInfoGuid = "01650080-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPsdImageInfoGuid = "01650081-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTiffImageInfoGuid = "01650082-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// From 0083 to 00B2 the per-format option members mostly come as a base options value
        /// followed by save and load variants. For example, Abc takes 0083, 0084 and 0085, Jpeg2000
        /// takes 0096, 0097 and 0098, and Tiff takes 00AC, 00AD and 00AE. Formats with only one
        /// variant use two values, such as Ecw at 0089 and 008A. The run has no gaps, so any new
        /// format member has to take a value outside this run.
        /// </summary>
        public const string CodecsAbcOptionsGuid = "01650083-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsAbcSaveOptionsGuid = "01650084-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsAbcLoadOptionsGuid = "01650085-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// CodecsOptionsGuid, CodecsSaveOptionsGuid and CodecsLoadOptionsGuid (0086 to 0088) are
        /// the generic members in this run and sit between the Abc and Ecw format members. Their
        /// values differ from every format-specific options member.
        /// </summary>
        public const string CodecsOptionsGuid = "01650086-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsSaveOptionsGuid = "01650087-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsLoadOptionsGuid = "01650088-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsEcwOptionsGuid = "01650089-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsEcwSaveOptionsGuid = "0165008A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsEpsOptionsGuid = "0165008B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsEpsLoadOptionsGuid = "0165008C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsFpxOptionsGuid = "0165008D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsFpxLoadOptionsGuid = "0165008E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsGifOptionsGuid = "0165008F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsGifSaveOptionsGuid = "01650090-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsGifLoadOptionsGuid = "01650091-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJbig2OptionsGuid = "01650092-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJbig2SaveOptionsGuid = "01650093-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJbigOptionsGuid = "01650094-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJbigLoadOptionsGuid = "01650095-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpeg2000OptionsGuid = "01650096-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpeg2000SaveOptionsGuid = "01650097-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpeg2000LoadOptionsGuid = "01650098-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpegOptionsGuid = "01650099-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpegSaveOptionsGuid = "0165009A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsJpegLoadOptionsGuid = "0165009B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPcdOptionsGuid = "0165009C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPcdLoadOptionsGuid = "0165009D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPdfOptionsGuid = "0165009E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPdfSaveOptionsGuid = "0165009F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPdfLoadOptionsGuid = "016500A0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPngOptionsGuid = "016500A1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPngSaveOptionsGuid = "016500A2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPngLoadOptionsGuid = "016500A3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPtokaOptionsGuid = "016500A4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPtokaLoadOptionsGuid = "016500A5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsRawOptionsGuid = "016500A6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsRawSaveOptionsGuid = "016500A7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsRtfOptionsGuid = "016500A8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsRtfLoadOptionsGuid = "016500A9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsSidLoadOptionsGuid = "016500AA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsSidOptionsGuid = "016500AB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTiffOptionsGuid = "016500AC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTiffSaveOptionsGuid = "016500AD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTiffLoadOptionsGuid = "016500AE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTxtOptionsGuid = "016500AF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsTxtLoadOptionsGuid = "016500B0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsWmfOptionsGuid = "016500B1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsWmfLoadOptionsGuid = "016500B2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// RasterColorConverterGuid takes 00B3 on its own, between the codec options block ending
        /// at 00B2 and the Icc block starting at 00B4.
        /// </summary>
        public const string RasterColorConverterGuid = "016500B3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Icc members take 00B4 through 00EE with no gap, 59 values in all. Most concepts come
        /// as a pair: a plain member followed by a ...TagType member with the next value, for
        /// example IccCurveGuid 00B7 and IccCurveTagTypeGuid 00B8. Some members, such as
        /// IccS15Fixed16ArrayTagTypeGuid through IccUnknownTagTypeGuid, have only the TagType form.
        /// </summary>
        public const string IccTagTypeBaseGuid = "016500B4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccResponse16NumberGuid = "016500B5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccXyzNumberGuid = "016500B6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccCurveGuid = "016500B7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccCurveTagTypeGuid = "016500B8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccDateTimeGuid = "016500B9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccDateTimeTagTypeGuid = "016500BA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccDataGuid = "016500BB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccDataTagTypeGuid = "016500BC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMatrixGuid = "016500BD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTable16Guid = "016500BE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTable16TagTypeGuid = "016500BF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTable8Guid = "016500C0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTable8TagTypeGuid = "016500C1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMeasurementGuid = "016500C2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMeasurementTagTypeGuid = "016500C3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2DataGuid = "016500C4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2Guid = "016500C5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2TagTypeGuid = "016500C6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccParametricCurveGuid = "016500C7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccParametricCurveTagTypeGuid = "016500C8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccResponseArraysGuid = "016500C9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccCurveStructureGuid = "016500CA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccResponseCurveGuid = "016500CB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccResponseCurveSet16TagTypeGuid = "016500CC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccViewConditionGuid = "016500CD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccViewingConditionsTagTypeGuid = "016500CE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccChannelCoordinatesGuid = "016500CF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccChromaticityGuid = "016500D0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccChromaticityTagTypeGuid = "016500D1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantTableDataGuid = "016500D2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantTableTagTypeGuid = "016500D3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNameRecordGuid = "016500D4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMultiLocalizedUnicodeGuid = "016500D5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMultiLocalizedUnicodeTagTypeGuid = "016500D6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantOrderTagTypeGuid = "016500D7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorLookupTableBaseGuid = "016500D8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorLookupTable8BitGuid = "016500D9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorLookupTable16BitGuid = "016500DA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTableAToBTagTypeGuid = "016500DB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTableBToATagTypeGuid = "016500DC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileDescriptionGuid = "016500DD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileSequenceDescriptionGuid = "016500DE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileSequenceDescriptionTagTypeGuid = "016500DF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccS15Fixed16ArrayTagTypeGuid = "016500E0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccSignatureTagTypeGuid = "016500E1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccTextTagTypeGuid = "016500E2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccU16Fixed16ArrayTagTypeGuid = "016500E3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccUint16ArrayTagTypeGuid = "016500E4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccUint32ArrayTagTypeGuid = "016500E5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccUint64ArrayTagTypeGuid = "016500E6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccUint8ArrayTagTypeGuid = "016500E7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccXyzTagTypeGuid = "016500E8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccUnknownTagTypeGuid = "016500E9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// IccTagGuid (00EA), IccTagListGuid (00EB), IccHeaderGuid (00EC), IccProfileExtendedGuid
        /// (00ED) and IccToolsGuid (00EE) close the Icc block. The Icc index-property members come
        /// next from 00EF, and more Icc index-property members appear again at 0246 through 0248.
        /// </summary>
        public const string IccTagGuid = "016500EA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccTagListGuid = "016500EB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccHeaderGuid = "016500EC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccProfileExtendedGuid = "016500ED-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccToolsGuid = "016500EE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Members whose names end in IndexPropertyGuid take 00EF through 0107 with no gap. Names
        /// here begin with ColorConversion, Icc, MeasurementCount or ResponseDataOffsets. Every one
        /// has its own value, even where two names differ only in the element type they carry, such
        /// as IccNamedColor2DataShortIndexPropertyGuid (00F6) and
        /// IccNamedColor2DataByteIndexPropertyGuid (00F7).
        /// </summary>
        public const string ColorConversionByteIndexPropertyGuid = "016500EF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorConversionInt32IndexPropertyGuid = "016500F0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccCurveShortIndexPropertyGuid = "016500F1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccDataByteIndexPropertyGuid = "016500F2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMatrixInt32IndexPropertyGuid = "016500F3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTableShortIndexPropertyGuid = "016500F4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccLookupTableByteIndexPropertyGuid = "016500F5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2DataShortIndexPropertyGuid = "016500F6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2DataByteIndexPropertyGuid = "016500F7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2ByteIndexPropertyGuid = "016500F8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNamedColor2DataIndexPropertyGuid = "016500F9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccParametricCurveInt32IndexPropertyGuid = "016500FA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccResponse16NumberIndexPropertyGuid = "016500FB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccResponseArraysIndexPropertyGuid = "016500FC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccXyzNumberIndexPropertyGuid = "016500FD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MeasurementCountInt32IndexPropertyGuid = "016500FE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccCurveStructureIndexPropertyGuid = "016500FF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResponseDataOffsetsInt32IndexPropertyGuid = "01650100-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccChannelCoordinatesInt32IndexPropertyGuid = "01650101-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccChannelCoordinatesIndexPropertyGuid = "01650102-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantTableDataShortIndexPropertyGuid = "01650103-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantTableDataByteIndexPropertyGuid = "01650104-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccColorantTableDataIndexPropertyGuid = "01650105-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccMultiLocalizedUnicodeShortIndexPropertyGuid = "01650106-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccNameRecordIndexPropertyGuid = "01650107-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Conversion members take five consecutive values, 0108 through 010C.
        /// ConversionParametersGuid at 0108 comes before the Lab, Yuv and Cmyk parameter members
        /// and the white-point member.
        /// </summary>
        public const string ConversionParametersGuid = "01650108-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionLabParametersGuid = "01650109-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionYuvParametersGuid = "0165010A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionCmykParametersGuid = "0165010B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConversionWhitePointGuid = "0165010C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The RasterDocument members take 010D through 0121, and no member uses 011A or 0120.
        /// RasterDocumentEngineEventsGuid (010F) directly precedes RasterDocumentEngineGuid (0110).
        /// RasterDocumentRecognizedCharactersGuid (011C) and RasterDocumentRecognizedWordsGuid
        /// (011D) are different values from the ...InterfaceGuid members with similar names at 024B
        /// and 024C.
        /// </summary>
        public const string RasterDocumentCharacterOptionsGuid = "0165010D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentDrawZoneOptionsGuid = "0165010E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentEngineEventsGuid = "0165010F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentEngineGuid = "01650110-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognizeStatusCallbackGuid = "01650111-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentExceptionGuid = "01650112-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFileFormatInfoGuid = "01650113-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentHandprintOptionsGuid = "01650114-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentMarkOptionsGuid = "01650115-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentOmrOptionsGuid = "01650116-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentOptionsGuid = "01650117-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentPageInfoGuid = "01650118-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentParagraphOptionsGuid = "01650119-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognitionStatisticGuid = "0165011B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognizedCharactersGuid = "0165011C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognizedWordsGuid = "0165011D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentResultOptionsGuid = "0165011E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentUserDictionaryItemGuid = "0165011F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentZoneDataGuid = "01650121-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The ImageOptimizer members take 0122 through 0126. ImageOptimizerEventsGuid is not in
        /// this run; it is declared near the end at 033E, so the events-then-main ordering seen
        /// elsewhere does not hold for this pair.
        /// </summary>
        public const string ImageOptimizerProgressGuid = "01650122-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageOptimizerGuid = "01650123-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageOptimizerDirectoryGuid = "01650124-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageOptimizerDirectoryDataGuid = "01650125-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageOptimizerOptionsGuid = "01650126-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The command members from AdaptiveContrastCommandGuid to SwapColorsCommandGuid take 0127
        /// through 0160 with no gap. A ...Data, ...Factor, ...Color or ...Component member directly
        /// precedes the command it goes with and takes the value one lower, for example
        /// ColorLevelCommandDataGuid 013B before ColorLevelCommandGuid 013C, and
        /// ColorThresholdCommandComponentGuid 0141 before ColorThresholdCommandGuid 0142.
        /// </summary>
        public const string AdaptiveContrastCommandGuid = "01650127-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AddCommandGuid = "01650128-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AddWeightedCommandGuid = "01650129-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AdjustTintCommandGuid = "0165012A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ApplyMathematicalLogicCommandGuid = "0165012B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AutoBinaryCommandGuid = "0165012C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AutoColorLevelCommandGuid = "0165012D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BalanceColorCommandFactorGuid = "0165012E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BalanceColorsCommandGuid = "0165012F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeContrastCommandGuid = "01650130-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeHueCommandGuid = "01650131-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeHueSaturationIntensityCommandDataGuid = "01650132-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeHueSaturationIntensityCommandGuid = "01650133-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeIntensityCommandGuid = "01650134-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeSaturationCommandGuid = "01650135-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChannelMixerCommandFactorGuid = "01650136-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChannelMixerCommandGuid = "01650137-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorCountCommandGuid = "01650138-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorIntensityBalanceCommandDataGuid = "01650139-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorIntensityBalanceCommandGuid = "0165013A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorLevelCommandDataGuid = "0165013B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorLevelCommandGuid = "0165013C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorMergeCommandGuid = "0165013D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorReplaceCommandColorGuid = "0165013E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorReplaceCommandGuid = "0165013F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorSeparateCommandGuid = "01650140-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorThresholdCommandComponentGuid = "01650141-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorThresholdCommandGuid = "01650142-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ContrastBrightnessIntensityCommandGuid = "01650143-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConvertToColoredGrayCommandGuid = "01650144-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DesaturateCommandGuid = "01650145-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DynamicBinaryCommandGuid = "01650146-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GammaCorrectCommandGuid = "01650147-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GammaCorrectExtendedCommandGuid = "01650148-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayScaleExtendedCommandGuid = "01650149-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayScaleToDuotoneCommandGuid = "0165014A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayScaleToMultitoneCommandGuid = "0165014B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HistogramCommandGuid = "0165014C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HistogramContrastCommandGuid = "0165014D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HistogramEqualizeCommandGuid = "0165014E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IntensityDetectCommandGuid = "0165014F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InvertCommandGuid = "01650150-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LightControlCommandGuid = "01650151-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineProfileCommandGuid = "01650152-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LocalHistogramEqualizeCommandGuid = "01650153-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MathematicalFunctionCommandGuid = "01650154-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MultiplyCommandGuid = "01650155-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PosterizeCommandGuid = "01650156-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RemapHueCommandGuid = "01650157-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RemapIntensityCommandGuid = "01650158-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RemoveRedEyeCommandGuid = "01650159-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SampleTargetCommandGuid = "0165015A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SegmentCommandGuid = "0165015B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SelectiveColorCommandDataGuid = "0165015C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SelectiveColorCommandGuid = "0165015D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SolarizeCommandGuid = "0165015E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string StretchIntensityCommandGuid = "0165015F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SwapColorsCommandGuid = "01650160-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// This block runs from 0161 to 01A5, and no member uses 0169, 017A, 0186, 018A, 018E, 019D
        /// or 01A0. Each ...CommandEventsGuid comes directly before its command with the next lower
        /// value: BorderRemove takes 016A and 016B, and DotRemove takes 017B and 017C. Members
        /// without Command in their name also sit here, such as DicomLookupTableDescriptorGuid
        /// (0163), CoreUtilitiesGuid (0170), TransformationParametersGuid (0171) and ComplexGuid
        /// (0180).
        /// </summary>
        public const string ApplyLinearModalityLookupTableCommandGuid = "01650161-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ApplyLinearVoiLookupTableCommandGuid = "01650162-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomLookupTableDescriptorGuid = "01650163-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ApplyModalityLookupTableCommandGuid = "01650164-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ApplyTransformationParametersCommandGuid = "01650165-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ApplyVoiLookupTableCommandGuid = "01650166-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AutoCropCommandGuid = "01650167-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AutoCropRectangleCommandGuid = "01650168-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BorderRemoveCommandEventsGuid = "0165016A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BorderRemoveCommandGuid = "0165016B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorizeGrayCommandDataGuid = "0165016C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorizeGrayCommandGuid = "0165016D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConvertSignedToUnsignedCommandGuid = "0165016E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ConvertUnsignedToSignedCommandGuid = "0165016F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CoreUtilitiesGuid = "01650170-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TransformationParametersGuid = "01650171-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CountLookupTableColorsResultGuid = "01650172-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CorrelationCommandGuid = "01650173-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CorrelationListCommandGuid = "01650174-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeskewCommandGuid = "01650175-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeskewExtendedCommandGuid = "01650176-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DespeckleCommandGuid = "01650177-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DigitalSubtractCommandGuid = "01650178-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DiscreteFourierTransformCommandGuid = "01650179-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DotRemoveCommandEventsGuid = "0165017B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DotRemoveCommandGuid = "0165017C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FastFourierTransformCommandGuid = "0165017D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FourierTransformDisplayCommandGuid = "0165017E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FourierTransformInformationGuid = "0165017F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ComplexGuid = "01650180-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FrequencyFilterCommandGuid = "01650181-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FrequencyFilterMaskCommandGuid = "01650182-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GetLinearVoiLookupTableCommandGuid = "01650183-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HalfToneCommandGuid = "01650184-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HalfTonePatternCommandGuid = "01650185-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The hole-punch members take three values in a row: the event handler at 0187, the events
        /// at 0188 and the command at 0189. The order is the same as the other events pairs, with
        /// one more member placed in front.
        /// </summary>
        public const string HolePunchRemoveCommandEventHandlerGuid = "01650187-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HolePunchRemoveCommandEventsGuid = "01650188-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HolePunchRemoveCommandGuid = "01650189-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InvertedTextCommandEventsGuid = "0165018B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InvertedTextCommandGuid = "0165018C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string KaufmannRegionCommandGuid = "0165018D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineRemoveCommandEventsGuid = "0165018F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LineRemoveCommandGuid = "01650190-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MaximumCommandGuid = "01650191-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedianCommandGuid = "01650192-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MinimumCommandGuid = "01650193-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MinimumToZeroCommandGuid = "01650194-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MinMaxBitsCommandGuid = "01650195-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MinMaxValuesCommandGuid = "01650196-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MultiscaleEnhancementCommandGuid = "01650197-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Registration-mark search follows the data-before-command order:
        /// SearchRegistrationMarksCommandDataGuid takes 0199 and SearchRegistrationMarksCommandGuid
        /// takes 019A. The Slice and Smooth events members (019E, 01A1) each directly precede their
        /// command (019F, 01A2).
        /// </summary>
        public const string ResizeInterpolateCommandGuid = "01650198-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SearchRegistrationMarksCommandDataGuid = "01650199-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SearchRegistrationMarksCommandGuid = "0165019A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SelectDataCommandGuid = "0165019B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ShiftDataCommandGuid = "0165019C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SliceCommandEventsGuid = "0165019E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SliceCommandGuid = "0165019F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothCommandEventsGuid = "016501A1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothCommandGuid = "016501A2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SubtractBackgroundCommandGuid = "016501A3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string WindowLevelCommandGuid = "016501A4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ZeroToNegativeCommandGuid = "016501A5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The members from AddMessageCommandGuid to UserFilterCommandGuid take 01A6 through 01D0
        /// with no gap. EffectsUtilitiesGuid at 01B6 is the one member in the run whose name does
        /// not end in CommandGuid.
        /// </summary>
        public const string AddMessageCommandGuid = "016501A6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AddNoiseCommandGuid = "016501A7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AlphaBlendCommandGuid = "016501A8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AntiAliasingCommandGuid = "016501A9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AverageCommandGuid = "016501AA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BinaryFilterCommandGuid = "016501AB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorHalftoneCommandGuid = "016501AC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CombineCommandGuid = "016501AD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ContourFilterCommandGuid = "016501AE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CubismCommandGuid = "016501AF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeinterlaceCommandGuid = "016501B0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DirectionEdgeStatisticalCommandGuid = "016501B1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DisplacementCommandGuid = "016501B2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EdgeDetectEffectCommandGuid = "016501B3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EdgeDetectorCommandGuid = "016501B4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EdgeDetectStatisticalCommandGuid = "016501B5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EffectsUtilitiesGuid = "016501B6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string EmbossCommandGuid = "016501B7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ExtractMessageCommandGuid = "016501B8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FadedMaskCommandGuid = "016501B9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FeatherAlphaBlendCommandGuid = "016501BA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FeretsDiameterCommandGuid = "016501BB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GaussianCommandGuid = "016501BC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string HighPassCommandGuid = "016501BD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MaskConvolutionCommandGuid = "016501BE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MosaicCommandGuid = "016501BF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MotionBlurCommandGuid = "016501C0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ObjectInformationCommandGuid = "016501C1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string OffsetCommandGuid = "016501C2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string OilifyCommandGuid = "016501C3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PicturizeListCommandGuid = "016501C4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PicturizeSingleCommandGuid = "016501C5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RegionContourPointsCommandGuid = "016501C6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RegionHolesRemovalCommandGuid = "016501C7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResizeRegionCommandGuid = "016501C8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SharpenCommandGuid = "016501C9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SkeletonCommandGuid = "016501CA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SmoothEdgesCommandGuid = "016501CB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpatialFilterCommandGuid = "016501CC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string StatisticsInformationCommandGuid = "016501CD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TextureAlphaBlendCommandGuid = "016501CE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UnsharpMaskCommandGuid = "016501CF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UserFilterCommandGuid = "016501D0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The members from AgingCommandGuid to ZoomWaveCommandGuid take 01D1 through 0205 with no
        /// gap. LightCommandDataGuid (01E8) directly precedes LightCommandGuid (01E9), the same
        /// data-before-command order as in the earlier command blocks. VignnetCommandGuid is
        /// spelled as shown, and code must refer to it by that exact name.
        /// </summary>
        public const string AgingCommandGuid = "016501D1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BendCommandGuid = "016501D2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BricksTextureCommandGuid = "016501D3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BumpMapCommandGuid = "016501D4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CanvasCommandGuid = "016501D5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CloudsCommandGuid = "016501D6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColoredBallsCommandGuid = "016501D7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColoredPencilCommandGuid = "016501D8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CylinderCommandGuid = "016501D9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DiceEffectCommandGuid = "016501DA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DiffuseGlowCommandGuid = "016501DB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DrawStarCommandGuid = "016501DC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DryCommandGuid = "016501DD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FragmentCommandGuid = "016501DE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeHandShearCommandGuid = "016501DF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeHandWaveCommandGuid = "016501E0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreePlaneBendCommandGuid = "016501E1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeRadialBendCommandGuid = "016501E2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FunctionalLightCommandGuid = "016501E3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GlassEffectCommandGuid = "016501E4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GlowCommandGuid = "016501E5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImpressionistCommandGuid = "016501E6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LensFlareCommandGuid = "016501E7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LightCommandDataGuid = "016501E8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LightCommandGuid = "016501E9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MosaicTilesCommandGuid = "016501EA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string OceanCommandGuid = "016501EB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PerlinCommandGuid = "016501EC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PerspectiveCommandGuid = "016501ED-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PixelateCommandGuid = "016501EE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PlaneBendCommandGuid = "016501EF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PlaneCommandGuid = "016501F0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PlasmaCommandGuid = "016501F1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PointillistCommandGuid = "016501F2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PolarCommandGuid = "016501F3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PunchCommandGuid = "016501F4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PuzzleEffectCommandGuid = "016501F5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RadialBlurCommandGuid = "016501F6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RadialWaveCommandGuid = "016501F7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RevEffectCommandGuid = "016501F8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RingEffectCommandGuid = "016501F9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RippleCommandGuid = "016501FA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RomanMosaicCommandGuid = "016501FB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ShadowCommandGuid = "016501FC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SphereCommandGuid = "016501FD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SwirlCommandGuid = "016501FE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TunnelCommandGuid = "016501FF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string VignnetCommandGuid = "01650200-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string WaveCommandGuid = "01650201-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string WindCommandGuid = "01650202-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ZigZagCommandGuid = "01650203-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ZoomBlurCommandGuid = "01650204-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ZoomWaveCommandGuid = "01650205-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// These members take 0206 through 0216, and no member uses 0212. RasterColorGuid (0206)
        /// and RasterHsvColorGuid (0207) are separate values. RasterImageResizeEventsGuid (0210)
        /// directly precedes RasterImageResizeGuid (0211).
        /// </summary>
        public const string RasterColorGuid = "01650206-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterHsvColorGuid = "01650207-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MatrixGuid = "01650208-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PenInterfaceGuid = "01650209-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LeadtoolsExceptionGuid = "0165020A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterExceptionGuid = "0165020B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterBufferConverterGuid = "0165020C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterBufferResizeGuid = "0165020D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterColorSpaceGuid = "0165020E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCurveGuid = "0165020F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageResizeEventsGuid = "01650210-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageResizeGuid = "01650211-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterNativeBufferGuid = "01650213-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterPaletteGuid = "01650214-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterRleCompressorGuid = "01650215-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// TransformerGuid is 0216, a different value from AnnTransformerGuid (0038). The two are
        /// not interchangeable even though their names differ only by the Ann prefix.
        /// </summary>
        public const string TransformerGuid = "01650216-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// Index-property members mostly resume here and take 0217 through 023D with no gap; a few
        /// other members sit in the run, such as PointGuid, PointFGuid and MySizeGuid. Several
        /// names differ only in case or element type, such as shortIndexPropertyGuid (021D),
        /// Int16IndexPropertyGuid (022B) and UInt16IndexPropertyGuid (022A). Each has its own
        /// value, so callers must use the exact spelling.
        /// </summary>
        public const string RasterColorIndexPropertyGuid = "01650217-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyRasterColorIndexPropertyGuid = "01650218-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageIndexPropertyGuid = "01650219-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandIndexPropertyGuid = "0165021A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ByteIndexPropertyGuid = "0165021B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyByteIndexPropertyGuid = "0165021C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string shortIndexPropertyGuid = "0165021D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Int32IndexPropertyGuid = "0165021E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyInt32IndexPropertyGuid = "0165021F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyfloatIndexPropertyGuid = "01650220-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PointsIndexPropertyGuid = "01650221-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// PointGuid (0222) and PointFGuid (0224) sit between their index-property members
        /// PointsIndexPropertyGuid (0221) and PointsFIndexPropertyGuid (0223). In this spot each
        /// index-property member takes the value just before its element member.
        /// </summary>
        public const string PointGuid = "01650222-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PointsFIndexPropertyGuid = "01650223-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PointFGuid = "01650224-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MarkersIndexPropertyGuid = "01650225-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CommentsIndexPropertyGuid = "01650226-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TagsIndexPropertyGuid = "01650227-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SByteIndexPropertyGuid = "01650228-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UInt32IndexPropertyGuid = "01650229-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UInt16IndexPropertyGuid = "0165022A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Int16IndexPropertyGuid = "0165022B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string URationalIndexPropertyGuid = "0165022C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RationalIndexPropertyGuid = "0165022D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DoubleIndexPropertyGuid = "0165022E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SingleIndexPropertyGuid = "0165022F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsInformationIndexPropertyGuid = "01650230-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsPsdLayerInfoIndexPropertyGuid = "01650231-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// SizeIndexPropertyGuid (0232) and MySizeGuid (0233) are two of several size-related
        /// members. The others are SizeInterfaceGuid (024D), SizeCommandGuid (028D), SizeGuid
        /// (0340) and SizeFGuid (0341), and all six values are distinct.
        /// </summary>
        public const string SizeIndexPropertyGuid = "01650232-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MySizeGuid = "01650233-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsExtensionIndexPropertyGuid = "01650234-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmenterIndexPropertyGuid = "01650235-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorSegmentsInfoIndexPropertyGuid = "01650236-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BarcodeDataIndexPropertyGuid = "01650237-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string StringIndexPropertyGuid = "01650238-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogFileFormatsListIndexPropertyGuid = "01650239-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogBitsPerPixelListIndexPropertyGuid = "0165023A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogSubTypesListIndexPropertyGuid = "0165023B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileDataIndexPropertyGuid = "0165023C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterOpenDialogLoadFormatIndexPropertyGuid = "0165023D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// No member uses 023E through 0245, so this block starts at 0246 and runs without a gap to
        /// 0269. It mixes index-property members with ...InterfaceGuid members. The interface
        /// members at 024A through 024F and 0250 through 0253 are separate values from the
        /// similarly named RasterDocument and Twain members declared elsewhere, for example
        /// TwainMemoryDataInterfaceGuid 0253 against TwainMemoryDataGuid 02C1.
        /// </summary>
        public const string IccProfileDescriptionIndexPropertyGuid = "01650246-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccTagTypeBaseIndexPropertyGuid = "01650247-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IccTagIndexPropertyGuid = "01650248-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentLanguageIndexPropertyGuid = "01650249-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentFormatTypeInterfaceGuid = "0165024A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognizedCharactersInterfaceGuid = "0165024B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDocumentRecognizedWordsInterfaceGuid = "0165024C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SizeInterfaceGuid = "0165024D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Twain interface and index-property members take 024E through 0253.
        /// ReadonlyTwainFastConfigurationInterfaceGuid (0251) is distinct from
        /// TwainFastConfigurationInterfaceGuid (0250) and from TwainFastConfigurationGuid (02B8).
        /// </summary>
        public const string TwainCapabilityTypeIndexPropertyInterfaceGuid = "0165024E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainSourceInformationInterfaceGuid = "0165024F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFastConfigurationInterfaceGuid = "01650250-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyTwainFastConfigurationInterfaceGuid = "01650251-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainElement8InterfaceGuid = "01650252-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainMemoryDataInterfaceGuid = "01650253-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SelectiveColorCommandDataIndexPropertyGuid = "01650254-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwoDimentionalRasterColorIndexPropertyGuid = "01650255-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorThresholdCommandComponentIndexPropertyGuid = "01650256-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorReplaceCommandColorIndexPropertyGuid = "01650257-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ChangeHueSaturationIntensityCommandDataIndexPropertyGuid = "01650258-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyAnnAutomationIndexPropertyGuid = "01650259-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnObjectIndexPropertyGuid = "0165025A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyAnnAutomationObjectIndexPropertyGuid = "0165025B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ReadonlyAnnObjectIndexPropertyGuid = "0165025C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPointIndexPropertyGuid = "0165025D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnControlPointIndexPropertyGuid = "0165025E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorizeGrayCommandDataIndexPropertyGuid = "0165025F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ComplexIndexPropertyGuid = "01650260-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SearchRegistrationMarksCommandDataIndexPropertyGuid = "01650261-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Dicom index-property members take 0262 through 0269. The plain Dicom value members
        /// they share names with come later, from 0306 onward; for example
        /// DicomDateValueIndexPropertyGuid is 0262 and DicomDateValueGuid is 0311.
        /// </summary>
        public const string DicomDateValueIndexPropertyGuid = "01650262-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAgeValueIndexPropertyGuid = "01650263-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTimeValueIndexPropertyGuid = "01650264-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDateTimeValueIndexPropertyGuid = "01650265-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDateRangeValueIndexPropertyGuid = "01650266-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTimeRangeValueIndexPropertyGuid = "01650267-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAnnotationPointIndexPropertyGuid = "01650268-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomElementIndexPropertyGuid = "01650269-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// These members take 026A through 0277, and no member uses 026D, 0275 or 0276. Each events
        /// member directly precedes its main member: RasterImage takes 026B and 026C, RasterCommand
        /// takes 0271 and 0272, and RasterCommandProcessor takes 0273 and 0274.
        /// </summary>
        public const string RasterDefaultsGuid = "0165026A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageEventsGuid = "0165026B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageGuid = "0165026C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageMemoryInformationGuid = "0165026E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMemoryThresholdGuid = "0165026F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterPaintPropertiesGuid = "01650270-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandEventsGuid = "01650271-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandGuid = "01650272-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandProcessorEventsGuid = "01650273-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterCommandProcessorGuid = "01650274-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterUserMatchTableGuid = "01650277-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The command members from ChangeViewPerspectiveCommandGuid to SizeCommandGuid take 0278
        /// through 028D, and no member uses 027E. ColorResolutionCommandEventsGuid (027C) directly
        /// precedes ColorResolutionCommandGuid (027D).
        /// </summary>
        public const string ChangeViewPerspectiveCommandGuid = "01650278-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ClearCommandGuid = "01650279-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ClearNegativePixelsCommandGuid = "0165027A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CloneCommandGuid = "0165027B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorResolutionCommandEventsGuid = "0165027C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ColorResolutionCommandGuid = "0165027D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CombineFastCommandGuid = "0165027F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CombineWarpCommandGuid = "01650280-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CopyDataCommandGuid = "01650281-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CopyRectangleCommandGuid = "01650282-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CreateGrayscaleImageCommandGuid = "01650283-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CropCommandGuid = "01650284-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FillCommandGuid = "01650285-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FlipCommandGuid = "01650286-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GrayscaleCommandGuid = "01650287-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResizeCommandGuid = "01650288-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RotateCommandGuid = "01650289-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScrambleCommandGuid = "0165028A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SetAlphaValuesCommandGuid = "0165028B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ShearCommandGuid = "0165028C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SizeCommandGuid = "0165028D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The metadata members take 028E through 0293. RasterOverlayAttributesGuid,
        /// RasterRegionXFormGuid and RasterSupportGuid follow at 0294 through 0296, so this run has
        /// no gap.
        /// </summary>
        public const string RasterCommentMetadataGuid = "0165028E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMarkerMetadataGuid = "0165028F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMetadataGuid = "01650290-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMetadataRationalGuid = "01650291-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMetadataURationalGuid = "01650292-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterTagMetadataGuid = "01650293-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterOverlayAttributesGuid = "01650294-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterRegionXFormGuid = "01650295-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSupportGuid = "01650296-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Mrc and PdfCompressor members take 0297 through 02A2, and no member uses 02A1.
        /// MrcSegmenterEventsGuid is not here; it is declared near the end at 033F, while
        /// MrcSegmenterGuid is 0299.
        /// </summary>
        public const string MrcCompressionOptionsGuid = "01650297-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmentDataGuid = "01650298-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmenterGuid = "01650299-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcEnumerateSegmentsInfoGuid = "0165029A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmentImageOptionsGuid = "0165029B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorRasterColorIndexPropertyGuid = "0165029C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorEventsGuid = "0165029D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorGuid = "0165029E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorCompressionTypesGuid = "0165029F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorOptionsGuid = "016502A0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string PdfCompressorSegmentsInfoGuid = "016502A2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// These members take 02A3 through 02AE, and no member uses 02AA. RectangleGuid (02A4) and
        /// RectangleFGuid (02A8) sit among the ScreenCapture members. ScreenCaptureEngineEventsGuid
        /// (02A6) precedes ScreenCaptureEngineGuid (02A7).
        /// </summary>
        public const string ScreenCaptureExceptionGuid = "016502A3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RectangleGuid = "016502A4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureAreaOptionsGuid = "016502A5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureEngineEventsGuid = "016502A6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureEngineGuid = "016502A7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RectangleFGuid = "016502A8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureInformationGuid = "016502A9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureObjectOptionsGuid = "016502AB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ScreenCaptureOptionsGuid = "016502AC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// SpecialEffectsProcessorGuid (02AD) comes before SpecialEffectsProcessorEventsGuid
        /// (02AE), the reverse of the events-then-main order used in most other pairs in this
        /// class. The order of values therefore cannot be used to work out which member of a pair
        /// is which.
        /// </summary>
        public const string SpecialEffectsProcessorGuid = "016502AD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SpecialEffectsProcessorEventsGuid = "016502AE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The Twain members take 02B1 through 02CD, and no member uses 02AF, 02B0, 02B9, 02C7 or
        /// 02CC. TwainSessionEventsGuid (02C4) directly precedes TwainSessionGuid (02C5).
        /// TwainItemValueGuid is declared separately, near the end, at 034B.
        /// </summary>
        public const string TwainArrayCapabilityGuid = "016502B1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainCapabilityGuid = "016502B2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainCapabilityBaseGuid = "016502B3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainDataTransferPropertiesGuid = "016502B4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainEnumerationCapabilityGuid = "016502B5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainExceptionGuid = "016502B6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainExtraImageInformationGuid = "016502B7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFastConfigurationGuid = "016502B8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFileSystemGuid = "016502BA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFindFastConfigurationResultGuid = "016502BB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainFrameGuid = "016502BC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainImageEffectsGuid = "016502BD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainImageResolutionPropertiesGuid = "016502BE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainInformationGuid = "016502BF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainJpegCompressionGuid = "016502C0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainMemoryDataGuid = "016502C1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainOneValueCapabilityGuid = "016502C2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainRangeCapabilityGuid = "016502C3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainSessionEventsGuid = "016502C4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainSessionGuid = "016502C5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainSourceInformationGuid = "016502C6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainAcquirePageOptionsGuid = "016502C8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainElement8Guid = "016502C9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainImageEffectsPropertiesGuid = "016502CA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainPropertiesGuid = "016502CB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainTransferOptionsGuid = "016502CD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The viewer, dialog, image-list and printer members take 02CE through 0300. No member
        /// uses 02D5, 02DA, 02DB, 02ED, 02EE, 02F3 or 02FA. In every pair in this stretch, the
        /// ...EventsGuid member takes the value one below its main member, for example
        /// ImageViewerEventsGuid 02CE and ImageViewerGuid 02CF.
        /// </summary>
        public const string ImageViewerEventsGuid = "016502CE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageViewerGuid = "016502CF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TiledImageViewerEventsGuid = "016502D0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TiledImageViewerGuid = "016502D1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageGeneratorGuid = "016502D2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageInformationGuid = "016502D3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The dialog members run from RasterColorDialogStringGuid (02D4) to
        /// RasterSaveDialogFileSubTypeGuid (02EB). The save-dialog list and item members alternate
        /// a list value with an item value, such as the file formats list at 02E6 followed by the
        /// file format at 02E7.
        /// </summary>
        public const string RasterColorDialogStringGuid = "016502D4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string WindowLevelRasterColorIndexPropertyGuid = "016502D6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterWindowLevelDialogEventsGuid = "016502D7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterWindowLevelDialogGuid = "016502D8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogStringsGuid = "016502D9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterOpenDialogEventsGuid = "016502DC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterOpenDialogGuid = "016502DD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterOpenDialogLoadFormatGuid = "016502DE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileDataGuid = "016502DF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogFileOptionsGuid = "016502E0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogMetaFileOptionsGuid = "016502E1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogMiscFileOptionsGuid = "016502E2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogPdfFileOptionsGuid = "016502E3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogEventsGuid = "016502E4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogGuid = "016502E5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogFileFormatsListGuid = "016502E6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogFileFormatGuid = "016502E7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogBitsPerPixelListGuid = "016502E8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogBitsPerPixelGuid = "016502E9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogSubTypesListGuid = "016502EA-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterSaveDialogFileSubTypeGuid = "016502EB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// RasterClipboardGuid (02EC) stands alone. The image-list, thumbnail-browser,
        /// magnify-glass, pan-viewer, printer, image-viewer and border-padding members follow in
        /// events-then-main pairs up to 0300.
        /// </summary>
        public const string RasterClipboardGuid = "016502EC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListEventsGuid = "016502EF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListGuid = "016502F0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListItemGuid = "016502F1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageListItemCollectionGuid = "016502F2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterThumbnailBrowserEventsGuid = "016502F4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterThumbnailBrowserGuid = "016502F5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMagnifyGlassEventsGuid = "016502F6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterMagnifyGlassGuid = "016502F7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePanViewerEventsGuid = "016502F8-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePanViewerGuid = "016502F9-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePrinterEventsGuid = "016502FB-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImagePrinterGuid = "016502FC-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageViewerEventsGuid = "016502FD-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterImageViewerGuid = "016502FE-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ViewerBorderPaddingEventsGuid = "016502FF-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ViewerBorderPaddingGuid = "01650300-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// No member uses 0301 through 0305, so the Dicom value, network, print and table members
        /// start at 0306 and run without a gap to 033D. Here the names follow alphabetical order
        /// only in part: DicomWaveformChannelGuid (033A) comes before DicomChannelSensitivityGuid
        /// (033B).
        /// </summary>
        public const string DicomAgeValueGuid = "01650306-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAnnotationObjectGuid = "01650307-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAnnotationPointGuid = "01650308-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomAssociateGuid = "01650309-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCodedConceptGuid = "0165030A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomCodeSequenceItemGuid = "0165030B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomContextGroupGuid = "0165030C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomContextGroupTableGuid = "0165030D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDataSetGuid = "0165030E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDateRangeValueGuid = "0165030F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDateTimeValueGuid = "01650310-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDateValueGuid = "01650311-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDirOptionsGuid = "01650312-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomDirGuid = "01650313-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomElementGuid = "01650314-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomEngineGuid = "01650315-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomExceptionGuid = "01650316-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomFilmBoxParametersGuid = "01650317-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomFilmSessionParametersGuid = "01650318-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomGraphicLayerGuid = "01650319-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomGraphicObjectGuid = "0165031A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomImageBoxParametersGuid = "0165031B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomImageInformationGuid = "0165031C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIodGuid = "0165031D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomIodTableGuid = "0165031E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomJpeg2000OptionsGuid = "0165031F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomModalityLutAttributesGuid = "01650320-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomModuleGuid = "01650321-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomNetGuid = "01650322-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomOpenSslContextCreationSettingsGuid = "01650323-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomOverlayBoxParametersGuid = "01650324-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPaletteColorLutAttributesGuid = "01650325-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPresentationStateInformationGuid = "01650326-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrinterInformationGuid = "01650327-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrinterReportInformationGuid = "01650328-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintJobInformationGuid = "01650329-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintJobReportInformationGuid = "0165032A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintScuGuid = "0165032B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintScuAssociateRejectInformationGuid = "0165032C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomPrintScuAbortInformationGuid = "0165032D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTagGuid = "0165032E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTagTableGuid = "0165032F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTextObjectGuid = "01650330-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTimeRangeValueGuid = "01650331-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomTimeValueGuid = "01650332-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomUidTypeGuid = "01650333-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomUidGuid = "01650334-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomUidTableGuid = "01650335-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomVoiLutAttributesGuid = "01650336-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomVRGuid = "01650337-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomVRTableGuid = "01650338-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomWaveformAnnotationGuid = "01650339-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomWaveformChannelGuid = "0165033A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomChannelSensitivityGuid = "0165033B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomWaveformGroupGuid = "0165033C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomWindowAttributesGuid = "0165033D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The members from ImageOptimizerEventsGuid to AnnControlPointEventsGuid take 033E through
        /// 0350 with no gap. Several of them are events members whose main member has a much lower
        /// value, for example AnnPrinterEventsGuid 0344 against AnnPrinterGuid 0056, and
        /// AnnObjectEventsGuid 034F against AnnObjectGuid 0047.
        /// </summary>
        public const string ImageOptimizerEventsGuid = "0165033E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MrcSegmenterEventsGuid = "0165033F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SizeGuid = "01650340-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string SizeFGuid = "01650341-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string LightCommandDataIndexPropertyGuid = "01650342-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ObjectInterfaceGuid = "01650343-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnPrinterEventsGuid = "01650344-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// FontInterfaceGuid (0345) and CursorInterfaceGuid (0346) are separate from AnnFontGuid
        /// (0032) and CursorGuid (03A1). The Xps option members that follow at 0347 through 0349
        /// add to the codec and dialog options declared much earlier.
        /// </summary>
        public const string FontInterfaceGuid = "01650345-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CursorInterfaceGuid = "01650346-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RasterDialogXpsFileOptionsGuid = "01650347-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsXpsOptionsGuid = "01650348-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CodecsXpsLoadOptionsGuid = "01650349-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomNetEventsGuid = "0165034A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string TwainItemValueGuid = "0165034B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GraphicsPathGuid = "0165034C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RectanglesIndexPropertyGuid = "0165034D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string RectanglesFIndexPropertyGuid = "0165034E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnObjectEventsGuid = "0165034F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AnnControlPointEventsGuid = "01650350-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The MedicalViewer members take 0351 through 036C, and no member uses 0354, 0357, 035E or
        /// 036A. MedicalViewerGuid itself is not in this run; it is declared at 03A0.
        /// MedicalViewerCellIndexPropertyGuid is likewise declared at 039F, away from
        /// MedicalViewerCellGuid at 0351.
        /// </summary>
        public const string MedicalViewerCellGuid = "01650351-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationHiliteGuid = "01650352-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationRectangleGuid = "01650353-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerStackGuid = "01650355-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerOffsetGuid = "01650356-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationRulerGuid = "01650358-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationAngleGuid = "01650359-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerScaleGuid = "0165035A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationEllipseGuid = "0165035B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationAttributesGuid = "0165035C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerCellPositionGuid = "0165035D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAlphaGuid = "0165035F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerIconGuid = "01650360-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerIconIndexPropertyGuid = "01650361-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationTextGuid = "01650362-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerTagInformationGuid = "01650363-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerKeysGuid = "01650364-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerTitlebarGuid = "01650365-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerRegionGuid = "01650366-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnimationGuid = "01650367-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerMagnifyGlassGuid = "01650368-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerWindowLevelGuid = "01650369-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerAnnotationArrowGuid = "0165036B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerEventsGuid = "0165036C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The container-box, UUID, fragment, XML and instruction-set members take 036D through
        /// 039D with no gap. IInstructionSetParameterIndexPropertyGuid keeps its leading II exactly
        /// as written. Jpeg2000EngineEventsGuid (0395) directly precedes Jpeg2000EngineGuid (0396).
        /// </summary>
        public const string DigitalSignatureBoxGuid = "0165036D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The index-property members in this run, 036E through 0383, come before the single-item
        /// members, 0384 through 039D. Each index-property member's item member therefore has a
        /// higher value, for example XmlBoxesIndexPropertyGuid 0383 against XmlBoxGuid 0394.
        /// </summary>
        public const string InstructionSetIndexPropertyIndexPropertyGuid = "0165036E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IInstructionSetParameterIndexPropertyGuid = "0165036F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GmlElementIndexPropertyGuid = "01650370-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CompositeJpxImagesIndexPropertyGuid = "01650371-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidUrlIndexPropertyGuid = "01650372-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FragmentIndexPropertyGuid = "01650373-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CompositionBoxesIndexPropertyGuid = "01650374-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GtsoBoxesIndexPropertyGuid = "01650375-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IprBoxesIndexPropertyGuid = "01650376-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResolutionBoxesIndexPropertyGuid = "01650377-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000FrameInformationIndexPropertyGuid = "01650378-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BoxInformationElementIndexPropertyGuid = "01650379-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidIdIndexPropertyGuid = "0165037A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AssociationBoxesIndexPropertyGuid = "0165037B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BinaryFilterBoxesIndexPropertyGuid = "0165037C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DigitalSignatureBoxesIndexPropertyGuid = "0165037D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeBoxesIndexPropertyGuid = "0165037E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MediaDataBoxesIndexPropertyGuid = "0165037F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Mpeg7BoxesIndexPropertyGuid = "01650380-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidBoxesIndexPropertyGuid = "01650381-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidInformationBoxesIndexPropertyGuid = "01650382-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string XmlBoxesIndexPropertyGuid = "01650383-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidBoxGuid = "01650384-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string IprBoxGuid = "01650385-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FragmentGuid = "01650386-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ResolutionBoxGuid = "01650387-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Mpeg7BoxGuid = "01650388-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MediaDataBoxGuid = "01650389-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GtsoBoxGuid = "0165038A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000FileInformationGuid = "0165038B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CompositionBoxGuid = "0165038C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000FrameInformationGuid = "0165038D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BoxInformationElementGuid = "0165038E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CompositeJpxImagesGuid = "0165038F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidListGuid = "01650390-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InstructionSetGuid = "01650391-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GmlDataGuid = "01650392-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string AssociationBoxGuid = "01650393-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string XmlBoxGuid = "01650394-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000EngineEventsGuid = "01650395-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string Jpeg2000EngineGuid = "01650396-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidInformationBoxGuid = "01650397-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidIdGuid = "01650398-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string BinaryFilterBoxGuid = "01650399-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string UuidUrlGuid = "0165039A-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string GmlElementGuid = "0165039B-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string InstructionSetParameterGuid = "0165039C-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string FreeBoxGuid = "0165039D-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// The last members take 039E through 03A8 with no gap, and 03A8 is the highest value in
        /// the class. A member added after DeskewCheckCommandGuid can take 03A9 or above without
        /// clashing, which keeps the values ascending.
        /// </summary>
        public const string CompositionBoxOptionsGuid = "0165039E-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerCellIndexPropertyGuid = "0165039F-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string MedicalViewerGuid = "016503A0-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string CursorGuid = "016503A1-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageListItemsComparerEventsGuid = "016503A2-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string ImageListItemsComparerGuid = "016503A3-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomSocketOptionsGuid = "016503A4-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DicomEncapsulatedDocumentGuid = "016503A5-B1BA-11CE-ABC6-F5B2E79D9E3F";
        /// <summary>
        /// DateTimeGuid (03A6) and DateTimeIndexPropertyGuid (03A7) break the index-property-first
        /// order used in the preceding block: here the item member takes the lower value.
        /// </summary>
        public const string DateTimeGuid = "016503A6-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DateTimeIndexPropertyGuid = "016503A7-B1BA-11CE-ABC6-F5B2E79D9E3F";
        public const string DeskewCheckCommandGuid = "016503A8-B1BA-11CE-ABC6-F5B2E79D9E3F";
    }
}
