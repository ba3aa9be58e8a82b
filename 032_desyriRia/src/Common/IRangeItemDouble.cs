/*
 * An item with a double minimum and maximum bound.
 */
namespace de.syriRia.Common
{
	public interface IRangeItemDouble : IItem
	{
		double MinValue { get; }
		double MaxValue { get; }
	}
}
