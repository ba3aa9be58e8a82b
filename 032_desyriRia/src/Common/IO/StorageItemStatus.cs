namespace de.syriRia.Common.IO
{
	/// <summary>
	/// Zustände eines Objektes im Speicher.
	/// Steuern die Speicherstrategie.
	/// </summary>
	public enum StorageItemStatus : byte
	{
		/// <summary>
		/// Values are stored as a byte. New is 3 and Deleted is 4; renumbering would change
		/// how stored states are read.
		/// </summary>
		Undefined = 0,
		Valid = 1,
		Invalid = 2,
		New = 3,
		Deleted = 4,
		Changed = 5,
		Purged = 6,
		Archived = 7
	}
}
