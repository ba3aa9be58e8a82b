/*
 * Custom service commands; Undefined is -1, outside the range 128 to 138 that the real commands
 * use, so it never collides with any of them.
 */
namespace de.syriRia.Common
{
	public enum ServiceCustomCommand
	{
		Undefined          = -1,
		VerboserOff        = 128,
		VerboserError      = 129,
		VerboserWarning    = 130,
		VerboserInfo       = 131,
		VerboserVerbose    = 132,
		ReportThreads      = 133,
		DateSet            = 134,
		DateReset          = 135,
		AcceptConnections  = 136,
		DeclineConnections = 137,
		CheckBulkDataDB    = 138
	}
}
