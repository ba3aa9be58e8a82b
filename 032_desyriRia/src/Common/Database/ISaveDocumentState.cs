namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Zustand eines Dokuments vor und nach dem Speichern (siehe ISaveDocumentActionProvider).
	/// </summary>
	public interface ISaveDocumentState
	{
	}
}
