/*
 * Byte values for A-ASSOCIATE-RJ reasons. Several names share a value (0x01, 0x02), so converting
 * a byte back to a name cannot tell them apart; the reject source decides the meaning.
 */
namespace de.syriRia.Net
{
    public enum AAssociateRJReasonConstants
        : byte
    {
        NoReasonGiven = 0x01,
        ApplicationContextNameNotSupported = 0x02,
        CallingAETitleNotRecognized = 0x03,
        CalledAETitleNotRecognized = 0x07,
        ProtocolVersionNotSupported = 0x02,
        Reserved = 0x00,
        TemporaryCongestion = 0x01,
        LocalLimitExceeded = 0x02
    }
}
