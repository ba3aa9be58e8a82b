/*
 * Dispatch-only COM contract holding five settable int values for buffers, tiles and sizes. Empty
 * hands back the concrete RasterMemoryThreshold type rather than the interface.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("0165026F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterMemoryThreshold
    {
        [DispId(1)]
        int ConventionalBuffers { get; set; }

        [DispId(2)]
        int ConventionalTiles { get; set; }

        [DispId(3)]
        int TileSize { get; set; }

        [DispId(4)]
        int MaximumConventionalSize { get; set; }

        [DispId(5)]
        int TiledThreshold { get; set; }

        [DispId(6)]
        RasterMemoryThreshold Empty { get; }
    }
}
