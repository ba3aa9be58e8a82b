namespace de.syriRia.Common.Drawing
{
	/// <summary>
	/// Dateityp eines Bilddokuments (IImageData.FileType).
	/// </summary>
	public enum DocumentType
	{
		Unknown = 0,
	}
}
