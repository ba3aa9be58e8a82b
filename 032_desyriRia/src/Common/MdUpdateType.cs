/*
 * Kinds of software update, numbered from 1 with no zero member.
 */
namespace de.syriRia.Common
{
	public enum MdUpdateType
	{
		Revision    = 1,
		ServicePack = 2,
		HotFix      = 3
	}
}
