namespace de.syriRia.Common
{
	/// <summary>
	/// Gemeinsame Basis aller Schnittstellen, die DICOM-Daten eines Dokuments liefern.
	/// </summary>
	public interface IDataProvider
	{
	}
}
