/*
 * Byte values of the PDU-type field for the seven upper-layer PDUs: associate request, accept and
 * reject, data transfer, release request and reply, and abort.
 */
namespace de.syriRia.Net
{
    /// <summary>
    /// Summary for PDUTypeConstant.
    /// </summary>
    public enum PDUTypeConstants
        : byte
    {
        AAssociateRQ  = 0x01,
        AAssociateAC = 0x02,
        AAssociateRJ= 0x03,
        PDataTF = 0x04,
        AReleaseRQ  = 0x05,
        AReleaseRP  = 0x06,
        AAbortRQ = 0x07
    }
}
