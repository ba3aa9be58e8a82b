/*
 * Dispatch-only COM event contract with one member, OnResize; cancel is passed by ref, so a
 * handler's assignment reaches the caller.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650210-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterImageResizeEvents
    {
        [DispId(1)]
        void OnResize(ref bool cancel, int bytes, int column, int row, RasterImage image);
    }
}
