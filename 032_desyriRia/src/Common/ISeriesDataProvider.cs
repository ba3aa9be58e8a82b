/*
 * Series fields exposed as strings, dates and times included, plus an IMdDocument; unlike the
 * sibling providers it does not extend IDataProvider.
 */
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common
{
	public interface ISeriesDataProvider
	{
		string SeriesUID { get; }
		string Modality { get; }
		string SeriesDate { get; }
		string SeriesTime { get; }
		string SeriesNumber { get; }
		string KurzBefund { get; }
		string AccessionNumber { get; }
		IMdDocument MdDocument { get; }
		string Description { get; }
	}
}
