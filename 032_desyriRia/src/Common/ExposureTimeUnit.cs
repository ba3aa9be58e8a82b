/*
 * Units for exposure time; ms is the only member.
 */
namespace de.syriRia.Common
{
    public enum ExposureTimeUnit
    {
        ms
    }
}
