namespace de.syriRia.Common
{
    /// <summary>
    /// Die für die Patientendaten in den Metadaten hinterlegte 
    /// Beschreibung der Bildqualität.
    /// </summary>
    public enum DocumentSubTypeConstant : uint
    {
        /// <summary>
        /// Several names share one number, so converting a value back to a name is ambiguous; which
        /// set applies depends on the document type.
        /// </summary>
        Undefined       = 0,
        Other           = 1,
        MDXML           = 2,
        Lossy8Bit       = 2,
        Lossy12Bit      = 3,
        Lossless        = 4,
        Indexed1Bit     = 2,
        Indexed8Bit     = 3,
        RGB24Bit        = 4,
        ARGB32Bit       = 5,
        Fax             = 2,
    }
    
}
