/*
 * Page protection and section flags for a file mapping. Page values sit in the low byte and Sec
 * values in the high byte, so one of each can be ORed together.
 */
using System;

namespace Winterdom.IO.FileMap
{
    [Flags]
    public enum MapProtection : int
    {
        PageNone = 0x00000000,
        PageReadOnly = 0x00000002,
        PageReadWrite = 0x00000004,
        PageWriteCopy = 0x00000008,
        SecImage = 0x01000000,
        SecReserve = 0x04000000,
        SecCommit = 0x08000000,
        SecNoCache = 0x10000000
    }
}
