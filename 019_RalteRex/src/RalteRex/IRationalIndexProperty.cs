/*
 * Dual COM collection contract for rationals: an int indexer with get and set, CopyFrom reading a
 * RasterMetadataRational array, and CopyTo writing an IRasterMetadataRational array.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("0165022D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRationalIndexProperty
    {
        [DispId(1)]
        RasterMetadataRational this[int Index] { get; set; }

        /// <summary>
        /// The arguments follow Array.Copy order: array, source index, destination index, length.
        /// The array is by ref, so the callee may replace it.
        /// </summary>
        [DispId(2)]
        void CopyFrom(ref RasterMetadataRational[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(3)]
        void CopyTo(ref IRasterMetadataRational[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
