namespace de.syriRia.Common
{
    /// <summary>
    /// Beschreibt den Basis-Typ eines Dateiformats.
    /// </summary>
    public enum DocumentTypeConstant : uint
    {
        Undefined = 0,

        /// <summary>
        /// Values use only bits 16 to 19, leaving the low 16 bits for other data.
        /// </summary>
        GIF	= 0xE0000,
        BMP	= 0x90000,
        JPEG = 0x20000,
        PNG	= 0xF0000,
        TIFF = 0x50000,

        DICOM = 0x70000,


        MPEG = 0xD0000,
    }
}
