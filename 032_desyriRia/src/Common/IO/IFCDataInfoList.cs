using System.Collections.Generic ;
using System.IO ;
using System.IO.Compression;

namespace de.syriRia.Common.IO
{
	/// <summary>
	/// A container object to conserve a dataitem and associated descripion from <see cref="IFCDataInfo"/>
	/// </summary>
	public interface IFCDataInfoList
	{
		#region Properties

		/// <summary>
		/// Write-only length of the header, set before the header or data is written.
		/// </summary>
		int syriRiaHeaderLength { set; }

		/// <summary>
		/// Gets the number/count of Info Items
		/// </summary>
		int Count { get; }

		#endregion Properties

		/// <summary>
		/// Writes the header to a stream.
		/// </summary>
		/// <param name="outStream"></param>
		/// <returns></returns>
		System.Collections.Generic.List<long> WriteHeader(Stream outStream);

		/// <summary>
		/// Writes the data to a stream.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="outStream"></param>
		/// <returns></returns>
		long WriteData(long index, Stream outStream);

		/// <summary>
		/// Reads the header and stored it in the informations.
		/// </summary>
		/// <param name="inStream"></param>
		/// <returns></returns>
		 List<IFCDataInfo> ReadHeader(Stream inStream);

		/// <summary>
		/// Reads the data and stored it in the informations.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="inStream"></param>
		byte[] ReadData(long index, Stream inStream);

	}
}
