/*
 * Metadata selector bits. All is 0x000F, the OR of Comments, Tags, Markers and GeoKeys (1|2|4|8).
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165210E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterMetadataFlags {

        None = 0,

        Comments = 0x0001,

        Tags = 0x0002,

        Markers = 0x0004,

        GeoKeys = 0x0008,

        All = 0x000F,
    }
}
