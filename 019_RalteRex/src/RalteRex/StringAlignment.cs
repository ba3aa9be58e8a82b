/*
 * Text alignment codes Near, Center and Far as 0, 1 and 2, exposed to COM.
 */
namespace RalteRex {
    using System.Runtime.InteropServices;

    [ComVisibleAttribute(true)]
    [GuidAttribute("016520EF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum StringAlignment {

        Near = 0,

        Center = 1,

        Far = 2,
    }
}
