/*
 * Dual COM collection of Rectangle: a get/set indexer, CopyFrom reading a Rectangle array, and
 * CopyTo writing an IRectangle array. Both arrays are by ref, so the callee may replace either.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("0165034D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRectanglesIndexProperty
    {
        [DispId(1)]
        Rectangle this[int Index] { get; set; }

        [DispId(2)]
        void CopyFrom(ref Rectangle[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(3)]
        void CopyTo(ref IRectangle[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
