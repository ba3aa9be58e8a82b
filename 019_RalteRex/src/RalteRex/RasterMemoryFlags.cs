/*
 * Memory option bits, each a single distinct bit. The bits 0x0010 to 0x0040 are unassigned, so
 * Disk starts at 0x0080.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165211F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterMemoryFlags {

        None = 0,

        Conventional = 0x0001,

        User = 0x0002,

        Tiled = 0x0004,

        NoTiled = 0x0008,

        Disk = 0x0080,

        NoDisk = 0x0100,

        Compressed = 0x0200,

        SuperCompressed = 0x0400,
    }
}
