/*
 * Ways an item may be shown, from not at all to browser or video.
 */
namespace de.syriRia.Common
{
    public enum DisplayTypeConstant
    {
        Undefined = 0,
        NoOp = 1,
        DontDisplay  = 2,
        syriRia = 3,
        WebBrowser = 4,
        Video  = 5,
        syriRiaRaster  = 6,
        THBImage  = 7,
    }
}
