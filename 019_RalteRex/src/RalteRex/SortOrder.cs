/*
 * Sort directions. None is listed last yet holds 0, so it is the default value.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("016520F8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SortOrder {

        Ascending = 1,

        Descending = 2,

        None = 0,
    }
}
