/*
 * Unit enum whose only member is kV.
 */
namespace de.syriRia.Common
{
	public enum KVPUnit
	{
		kV
	}
}
