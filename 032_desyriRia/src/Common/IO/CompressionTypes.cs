namespace de.syriRia.Common.IO
{
	/// <summary>
	/// This compression types are parts of the syriRia container 2.0 specification.<p></p>
	/// Only the defined compression types are allowed to be used.
	/// </summary>
	public enum CompressionTypes : byte
	{
		/// <summary>
		/// Stored as a byte inside the container, so these values must not change.
		/// </summary>
		None = 0,
		Crusher = 1
	}
}
