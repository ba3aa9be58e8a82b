using System.IO;

using de.syriRia.Common.IO;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// The IBulkDataRawFileProvider interface allows a BulkDataValueProvider to be read (or written) through the filesystem.
	/// </summary>
	public interface IBulkDataRawFileProvider : IBulkDataValueProvider
	{
		/// <summary>
		/// File system path of the raw file behind the bulk data.
		/// </summary>
		string Path { get; }
	}
}
