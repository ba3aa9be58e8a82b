/*
 * Dual COM read-only colour view. The indexer yields RasterColor, while CopyTo fills an
 * IRasterColor array passed by ref, so copied elements are typed by the interface.
 */
using System.Runtime.InteropServices;
using System;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650218-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReadonlyRasterColorIndexProperty
    {
        [DispId(1)]
        RasterColor this[int Index] { get; }

        [DispId(2)]
        void CopyTo(ref IRasterColor[] destination, int sourceIndex, int destinationIndex, int length);
    }
}
