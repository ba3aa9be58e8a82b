using de.syriRia.Common.IO;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// The IBulkDataValueProvider interface allows any object to provide a value to a BulkData.
	/// </summary>
	public interface IBulkDataValueProvider
	{
		/// <summary>
		/// Length is the stored length; for compressed data OriginalLength is the length before
		/// compression.
		/// </summary>
		bool HasValue { get; }

		bool IsJoined { get; }

		bool IsCompressed { get; }

		long Length { get; }

		long OriginalLength { get; }
	}
}
