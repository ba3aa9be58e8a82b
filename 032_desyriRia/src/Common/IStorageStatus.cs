using de.syriRia.Common.IO;

namespace de.syriRia.Common
{
	/// <summary>
	/// für Ablage von Storage updates im Message proxy
	/// </summary>
	public interface IStorageStatus
	{
		/// <summary>
		/// Status of a storage update, as held in the message proxy.
		/// </summary>
		StorageItemStatus StorageUpdateStatus { get; }
	}
}
