namespace de.syriRia.Common.Database
{
	/// <summary>
	/// Eine überwachender Speichermanager, welcher nach Star/Stop-Aufrufen z.B. Änderungen abgleicht.
	/// Jeder manager hat einen eindeutigen Key. Somit kann von einer Ressource (form) aus der Transaktionsstatus herausgeholt werden.
	/// </summary>
	public interface IStorageManager : IStorageAccessor
	{
		/// <summary>
		/// Gets the key an unique string to identity the Manager.
		/// </summary>
		/// <value>The key.</value>
		string Key
		{
			// Unique key of the manager; a resource such as a form uses it to look up its
			// transaction state.
			get;
		}

		/// <summary>
		/// Startet am Anfang einer Client-Session.
		/// </summary>
		void Start ();

		/// <summary>
		/// Pausiert die Überwachung.
		/// </summary>
		void Pause ();

		/// <summary>
		/// Setzt die Überwachung nach einer Pause wieder fort.
		/// </summary>
		void Resume ();

		/// <summary>
		/// Stops this instance.
		/// </summary>
		void Stop ();

		/// <summary>
		/// Liefert die Zuständigkeit für eine Datensatz als boolean zurück (container).
		/// </summary>
		/// <param name="data">The data.</param>
		/// <returns></returns>
		bool Manages (BulkData data);

		/// <summary>
		/// Vorsichern.
		/// </summary>
		/// <param name="data">The data.</param>
		StorageResult PrepareStore(BulkData data);
	}
}
