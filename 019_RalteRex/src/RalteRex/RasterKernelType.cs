/*
 * Kernel kinds as COM-visible codes. Release is 0, so it is the enum's default value.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("0165212A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RasterKernelType {

        Release = 0,

        Evaluation = 1,

        Nag = 2,
    }
}
