/*
 * Reasons a connection session ends, from a provider disconnect or logout to read, forward or
 * write exceptions.
 */
namespace de.syriRia.Common
{
    public enum AbortReason
    {
        ServiceProviderDisconnecting = 0,
        LogoutRequested = 1,
        DisonnectingDuringLogin = 2,
        DisonnectedWhenSending = 3,
        DisonnectedWhenReceiving = 4,
        ExceptionWhenReading = 5,
        ExceptionWhenForwarding = 6,
        ExceptionWhenWriting = 7,
    }
}
