/*
 * Row and cell access to a data source, with row count and removal.
 */
namespace de.syriRia.Common.Controls
{
	public interface IDataGetter
	{
		object GetCell(int row, int column, ref object rowValue);

		object GetRow(int row);

		void RemoveRow(int row);

		int Count { get; }

		object Source { get; }
	}
}
