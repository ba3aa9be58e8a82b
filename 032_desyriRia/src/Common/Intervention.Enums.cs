/*
 * Enums for an intervention: how it is acknowledged, which action it takes, the mode it runs in,
 * and its state.
 */
namespace de.syriRia.Common
{
	public enum InterventionAcknowledge
	{
		Noticed,
		Accepted,
		Rejected
	}

	public enum InterventionAction
	{
		Hide,
		Logoff,
		ShutdownNewVersion,
		Shutdown
	}

	public enum InterventionMode
	{
		Prepare,
		Inform,
		Revoke,
		Gentle,
		Cautious,
		Forced
	}

	public enum InterventionState
	{
		Undefined,
		Prepared,
		Revoked,
		Waiting,
		Accepted,
		Rejected
	}
}
