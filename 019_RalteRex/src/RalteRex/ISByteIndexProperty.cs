/*
 * Dual COM collection whose indexer and both copy methods use short elements. CopyFrom and CopyTo
 * take the array by ref and follow Array.Copy argument order.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650228-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISByteIndexProperty
    {
        [DispId(1)]
        short this[int Index] { get; set; }

        [DispId(2)]
        void CopyFrom(ref short[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(3)]
        void CopyTo(ref short[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
