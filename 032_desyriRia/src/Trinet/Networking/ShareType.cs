/*
 * Kinds of network share; Special sets the sign bit via an unchecked cast.
 */
using System;

namespace Trinet.Networking
{
    [Flags]
    public enum ShareType : int
    {
        Disk = 0,
        Printer = 1,
        Device = 2,
        IPC = 3,
        Special = unchecked((int)0x80000000)
    }
}
