/*
 * Dispatch-only COM contract exposing read-only kernel state, an expiry flag and kernel type, plus
 * per-support-type locking. Unlock takes the support type and a string key, and IsLocked takes the
 * support type and returns a bool.
 */
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [Guid("01650296-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterSupport
    {
        [DispId(1)]
        bool KernelExpired { get; }

        [DispId(2)]
        RasterKernelType KernelType { get; }

        [DispId(3)]
        void Unlock(RasterSupportType support, string key);

        [DispId(4)]
        bool IsLocked(RasterSupportType support);
    }
}
