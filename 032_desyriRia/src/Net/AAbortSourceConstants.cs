/*
 * Byte values for the source field of an A-ABORT PDU.
 */
namespace de.syriRia.Net
{
    public enum AAbortSourceConstants
        : byte
    {
        ServiceUser = 0x00,
        ServiceProvider = 0x02
    }
}
