namespace de.syriRia.Common.Interfaces
{
    /// <summary>
    /// Summary description for TextType.
    /// </summary>
    public enum TextType
    {
        DicomTag,
        ImageNumber,
        ExID,
        Zoom,
        Calibration,
    }
}
