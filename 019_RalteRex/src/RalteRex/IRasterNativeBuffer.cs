/*
 * Dispatch-only COM contract for a native buffer: a settable Length, a byte-indexed Data view, an
 * Empty value of the concrete type, and a parameterless Ctor callable by dispatch clients.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650213-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterNativeBuffer
    {
        [DispId(1)]
        void Ctor();

        [DispId(2)]
        int Length { get; set; }

        [DispId(3)]
        IByteIndexProperty Data { get; }

        [DispId(5)]
        RasterNativeBuffer Empty { get; }
    }
}
