/*
 * Dispatch-only COM contract for palettes. Fixed(count) and Netscape() return nothing, and their
 * tables are exposed as read-only colour views with get-only counts. The window-level lookup table
 * is the one writable view, declared alongside WindowLevelFillLookupTable.
 */
using System.Runtime.InteropServices;
using System;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650214-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterPalette
    {
        [DispId(1)]
        void Fixed(int count);

        [DispId(2)]
        void Netscape();

        /// <summary>
        /// Every range bound, bit limit, value limit, factor and flag is a separate argument, with
        /// colours passed as RasterColor.
        /// </summary>
        [DispId(3)]
        void WindowLevelFillLookupTable(RasterColor startColor, RasterColor endColor, int low, int high, int lowBit, int highBit, int minValue, int maxValue, int factor, RasterPaletteWindowLevelFlags flags);

        [DispId(4)]
        IReadonlyRasterColorIndexProperty FixedPalette { get; }

        [DispId(5)]
        int FixedPaletteCount { get; }

        [DispId(6)]
        IReadonlyRasterColorIndexProperty NetscapePalette { get; }

        [DispId(7)]
        int NetscapePaletteCount { get; }

        [DispId(8)]
        IRasterColorIndexProperty WindowLevelLookupTable { get; }

        /// <summary>
        /// Unlike the fixed and Netscape counts, this count has a setter.
        /// </summary>
        [DispId(9)]
        int WindowLevelLookupTableCount { get; set; }
    }
}
