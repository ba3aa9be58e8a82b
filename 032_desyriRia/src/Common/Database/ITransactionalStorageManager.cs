namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Transaktionale Variante des Speichermanagers, welche insgesamt mit dem Datenbankstatus abgleicht.
	/// </summary>
	public interface ITransactionalStorageManager : IStorageManager, IStorageAccessor
	{
		/// <summary>
		/// Bereitet das Speichern eines dok-Objektes vor.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="dbState">The db state.</param>
		/// <returns></returns>
		StorageResult PrepareStore(BulkData data, Transaction dbState);

		/// <summary>
		/// Bereitet das Löschen eines dok-Objektes vor.
		/// </summary>
		/// <param name="dbState">The db state.</param>
		/// <returns></returns>
		StorageResult PrepareDelete (Transaction dbState);

		/// <summary>
		/// Klärt die noch ausstehende Sicherung beim Insert auf.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="containerID">The container ID.</param>
		/// <param name="position">The position.</param>
		/// <param name="dbState">The db state.</param>
		/// <returns></returns>
		StorageResult CompleteInsert (int id, int containerID, string position, Transaction dbState);

		/// <summary>
		/// Klärt die noch ausstehende Sicherung beim Update auf.
		/// </summary>
		/// <param name="ext">The ext.</param>
		/// <param name="id">The id.</param>
		/// <param name="containerID">The container ID.</param>
		/// <param name="position">The position.</param>
		/// <param name="oldContainer">The old container.</param>
		/// <param name="oldPosition">The old position.</param>
		/// <param name="dbState">The db state.</param>
		/// <returns></returns>
		StorageResult CompleteUpdate (object ext, int id, int containerID, string position, int oldContainer, string oldPosition, Transaction dbState);

		/// <summary>
		/// Klärt die noch ausstehende Sicherung beim Delete auf.
		/// </summary>
		/// <param name="containerID">The container ID.</param>
		/// <param name="position">The position.</param>
		/// <param name="dbState">The db state.</param>
		/// <returns></returns>
		StorageResult CompleteDelete (int containerID, string position, Transaction dbState);

		/// <summary>
		/// Macht einen Insert rückgängig.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="containerID">The container ID.</param>
		/// <param name="position">The position.</param>
		/// <param name="dbState">The db state.</param>
		void UndoInsert (int id, int containerID, string position, Transaction dbState);

		/// <summary>
		/// Macht einen Update rückgängig.
		/// </summary>
		/// <param name="ext">The ext.</param>
		/// <param name="id">The id.</param>
		/// <param name="containerID">The container ID.</param>
		/// <param name="position">The position.</param>
		/// <param name="oldContainer">The old container.</param>
		/// <param name="oldPosition">The old position.</param>
		/// <param name="dbState">The db state.</param>
		void UndoUpdate (object ext, int id, int containerID, string position, int oldContainer, string oldPosition, Transaction dbState);

		/// <summary>
		/// Macht einen Delete rückgängig .
		/// </summary>
		/// <param name="containerID">The container ID.</param>
		/// <param name="position">The position.</param>
		/// <param name="dbState">The db state.</param>
		void UndoDelete (int containerID, string position, Transaction dbState);
	}
}
