namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Additional Interface to store informations to diplsy in a DICOM image and to display this cool.
	/// </summary>
	public interface IDicomDocumentSettings
	{
		/// <summary>
		/// Indices choose the overlay plane and the VOI entry to display.
		/// </summary>
		int OverlayPlaneIndex { get; set; }

		int VOIIndex { get; set; }

		bool UseModalityLUT { get; set; }

		/// <summary>
		/// Window centre and width for DICOM display.
		/// </summary>
		double WindowCenter { get; set; }

		double WindowWidth { get; set; }
	}
}
