/*
 * Byte values for the source field of an A-ASSOCIATE-RJ PDU.
 */
namespace de.syriRia.Net
{
    public enum AAssociateRJSourceConstants
        : byte
    {
        ServiceUser = 0x01,
        ServiceProviderACSE = 0x02,
        ServiceProviderPresentation = 0x03
    }
}
