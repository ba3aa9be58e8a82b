/*
 * An item with an integer minimum and maximum bound.
 */
namespace de.syriRia.Common
{
	public interface IRangeItemInt : IItem
	{
		int MinValue { get; }
		int MaxValue { get; }
	}
}
