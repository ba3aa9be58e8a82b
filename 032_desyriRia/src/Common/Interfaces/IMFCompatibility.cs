using System.Collections;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// Kompartibilität MFR - DocumentManager
	/// </summary>
	public interface IMFCompatibility : System.Collections.IEnumerable
	{
		#region Properties

		/// <summary>
		/// Number of documents, used together with GetByIndex.
		/// </summary>
		int Count { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Methode liefert die Datei-ID-EX des Indizierten Elements.<br></br>
		/// Wenn die Collection für den Index IDs in der IdListe vorfindet, benutzt es diese,<br></br>
		/// andersfalls wird die Lucene-DB-Nr als Grundlage für die Ableitung genommen.<br></br>
		/// In Anwendungen wird meist nicht mit der Datei-ID, sondern mit der Container-ID (Document Manager) gearbeitet!.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		IDocument GetByIndex(int index);

		#endregion Methods

		#region Properties

		/// <summary>
		/// Gibt die Auswahlliste als ArrayList zurück.
		/// </summary>
		ArrayList SelectedImages { get; }

		/// <summary>
		/// Gibt die Pickliste als ArrayList zurück.
		/// </summary>
		ArrayList PickedImages { get; }

		#endregion Properties
	}
}
