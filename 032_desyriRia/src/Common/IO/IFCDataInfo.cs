using System.IO.Compression;

namespace de.syriRia.Common.IO
{
	/// <summary>
	/// This interface provides functions to handle a single data item with header (index row).
	/// </summary>
	public interface IFCDataInfo
	{
		#region  Properties

		/// <summary>
		/// Gets the uncompressed size.
		/// </summary>
		/// <value>The size of the original.</value>
		long OriginalSize { get; }

		/// <summary>
		/// Gets the type of the compression.
		/// </summary>
		/// <value>The type of the compression.</value>
		CompressionTypes CompressionType { get; }

		/// <summary>
		/// Gets the id.
		/// </summary>
		/// <value>The ID.</value>
		long ID { get; }

		/// <summary>
		/// Marks data that is already compressed, so it is not compressed a second time;
		/// CompressedSize holds the size after compression.
		/// </summary>
		bool AlreadyCompressed
		{
			get ;
			set ;
		}

		long CompressedSize
		{
			get ;
			set ;
		}

		#endregion
	}
}
