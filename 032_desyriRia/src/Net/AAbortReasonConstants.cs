/*
 * Byte values for the reason field of an A-ABORT PDU, sized so they can be written directly as one
 * byte.
 */
namespace de.syriRia.Net
{
    public enum AAbortReasonConstants
        : byte
    {
        ReasonNotSpecified = 0x00,
        UnrecognizedPDU = 0x01,
        UnexpectedPDU = 0x02,
        UnrecognizedPDUParameter = 0x04,
        UnexpectedPDUParameter = 0x05,
        InvalidPDUParameterValue = 0x06
    }
}
