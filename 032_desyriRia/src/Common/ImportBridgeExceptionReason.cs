/*
 * Reasons an import bridge operation can fail with an exception.
 */
namespace de.syriRia.Common
{
	public enum ImportBridgeExceptionReason
	{
		ProviderNOTConnected,
		SaveDocumentDataResultEMPTY,
		ImportFilesFailure
	}
}
