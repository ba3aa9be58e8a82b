using System;
using System.Runtime.InteropServices.ComTypes;

namespace de.syriRia.Common.Devices
{
	/// <summary>
	/// General interface to manage encoder filter.
	/// Encoder filters are treaded as enumerated (sub) device object.
	/// </summary>
	public interface IEncoder : IDevice
	{
		#region Methods

		/// <summary>
		/// Gets the unique GUID of the specified encoder device object.
		/// </summary>
		/// <param name="obj">The encoder device object.</param>
		/// <returns>The unique GUID of the encoder filters.</returns>
		Guid GetUID (EncoderObjectsConstants obj);

		/// <summary>
		/// Erzeugt den Load-Stream für Property-Varianten mit persistenten Eigenschaften zwischen Sitzungen.
		/// </summary>
		/// <param name="obj">Legt die Nummer des Objektes fest, dessen Load-Stream zurückgegeben werden soll.</param>
		/// <returns>Als Property-Load-Stream kompatible Fassung.</returns>
		IStream GetLoadStream (EncoderObjectsConstants obj);

		/// <summary>
		/// Erzeugt den Save-Stream für Property-Varianten mit persistenten Eigenschaften zwischen Sitzungen.
		/// </summary>
		/// <param name="obj">Legt die Nummer des Objektes fest, dessen Save-Stream zurückgegeben werden soll.</param>
		/// <returns>Als Property-Save-Stream kompatible Fassung.</returns>
		IStream GetSaveStream (EncoderObjectsConstants obj);

		#endregion
	}
}
