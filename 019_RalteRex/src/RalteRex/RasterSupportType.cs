/*
 * Support feature identifiers as COM-visible codes. The values are plain numbers, not bits: Ocr
 * (0x3) OR-ed with Medical (0x4) gives 0x7, which is Barcodes1D. The codes 1, 2, 8, 9, 0x0C and
 * 0x19 have no member.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165212B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterSupportType {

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

        /// <summary>
        /// Omr is 0x0033, out of sequence with its neighbours 0x0018 and 0x001A.
        /// </summary>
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
    }
}
