/*
 * Byte values for the result field of an A-ASSOCIATE-RJ PDU.
 */
namespace de.syriRia.Net
{
    public enum AAssociateRJResultConstants
        : byte
    {
        RejectedPermanent = 0x01,
        RejectedTransient = 0x02
    }
}
