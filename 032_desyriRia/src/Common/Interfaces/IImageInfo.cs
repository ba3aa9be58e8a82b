namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Angaben zu einem Bild einer Serie (siehe <see cref="ISeriesInfo"/>).
	/// </summary>
	public interface IImageInfo
	{
	}

	/// <summary>
	/// Zusätzliche Eigenschaften, die einem Dokument je Typ angehängt werden (siehe IMdDocument).
	/// </summary>
	public interface IDocumentProperties
	{
	}

	/// <summary>
	/// Einstellungen einer Serie.
	/// </summary>
	[System.Serializable]
	public class SeriesSettings
	{
	}

	/// <summary>
	/// Einstellungen einer Teilmenge einer Serie.
	/// </summary>
	[System.Serializable]
	public class SeriesSubamountSettings
	{
	}
}
