/*
 * Units for exposure values: muAs or mAs.
 */
namespace de.syriRia.Common
{
    public enum ExposureUnit
    {
        muAs, mAs
    }
}
