using System.IO;

using de.syriRia.Common.IO;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// The IBulkDataStreamProvider interface allows a BulkDataValueProvider to be read (or written) through a stream.
	/// </summary>
	public interface IBulkDataStreamProvider : IBulkDataValueProvider
	{
		#region Properties

		/// <summary>
		/// True when the stream from GetStream belongs to this provider.
		/// </summary>
		bool OwnsStream { get; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns the stream that reads or writes the bulk data.
		/// </summary>
		Stream GetStream();

		#endregion Methods
	}
}
