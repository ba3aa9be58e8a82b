/*
 * Dual COM read-only float view with a get-only indexer and CopyTo. CopyTo takes the destination
 * by ref and its arguments follow Array.Copy order.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650220-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReadonlyfloatIndexProperty
    {
        [DispId(1)]
        float this[int Index] { get; }

        [DispId(2)]
        void CopyTo(ref float[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
