/*
 * Direction of a fade effect: FadIn or FadeOut.
 */
namespace de.syriRia.Common
{
    public enum FadeConstant
    {
        FadIn, FadeOut
    }
}
