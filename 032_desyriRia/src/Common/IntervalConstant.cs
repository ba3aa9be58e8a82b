/*
 * Scheduling intervals, from never or once through on start to weekly.
 */
namespace de.syriRia.Common
{
	public enum IntervalConstant
	{
		Unspecified,
		Never,
		Once,
		OnStart,
		Minute,
		Hour,
		Day,
		Week
	}
}
