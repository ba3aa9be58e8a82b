/*
 * Dual COM collection of RectangleF: a get/set indexer, CopyFrom reading a RectangleF array, and
 * CopyTo writing an IRectangleF array. Both arrays are by ref, so the callee may replace either.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("0165034E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRectanglesFIndexProperty
    {
        [DispId(1)]
        RectangleF this[int Index] { get; set; }

        [DispId(2)]
        void CopyFrom(ref RectangleF[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(3)]
        void CopyTo(ref IRectangleF[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
