/*
 * Dual COM read-only int view with a get-only indexer and CopyTo. CopyTo takes the array by ref,
 * so the callee may replace it, and its arguments follow Array.Copy order.
 */
using System.Runtime.InteropServices;
using System;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("0165021F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReadonlyInt32IndexProperty
    {
        [DispId(1)]
        int this[int Index] { get; }

        [DispId(2)]
        void CopyTo(ref int[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
