/*
 * Lists the DAPMeterTypes values: None is 0, DiamentorE2 is 1 and KermaXPlus is 2.
 */
namespace de.syriRia.Common.Interfaces
{
	public enum DAPMeterTypes
	{
		None = 0,
		DiamentorE2,
		KermaXPlus
	}
}
