namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Einstiegspunkt für den Zugriff auf gespeicherte Daten.
	/// </summary>
	public interface IStorageAccessor
	{
		/// <summary>
		/// Lädt den Inhalt eines Datensatzes.
		/// </summary>
		/// <param name="dataItem">The data item.</param>
		/// <param name="dbState">The db state.</param>
		/// <returns></returns>
		StorageResult Select (IDBBase dataItem, Transaction dbState);
		/// <summary>
		/// Computes the relative container folder path.
		/// </summary>
		/// <param name="cont">The container (context).</param>
		/// <returns>the relative container folder path</returns>
		string GetRelativeContainerPath(IDBBase cont);
	}
}
