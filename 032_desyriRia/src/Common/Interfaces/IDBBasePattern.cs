/*
 * Describes a query pattern as a list of IDBBasePatternItem entries with stopwatch support. It
 * carries the sort order, page size, a primary-key-only switch and a read-only CountOnly flag.
 */
using System.Collections;
using System.Collections.Generic;

using de.syriRia.Common.Database ;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// A pattern for simple query.
	/// </summary>
	public interface IDBBasePattern : IList<IDBBasePatternItem>, IStopwatchHolder
	{
		string[] SortOrder { get; set; }

		bool PrimaryKeyOnly { get; set; }

		string[] GetSortOrderWithID();

		void AdaptContent(int index, DBBaseBase db, RelationConstants relation);

		int PageSize { get; set; }

		/// <summary>
		/// This overload adds a CombinationConstants value beside the item, unlike the plain IList
		/// Add.
		/// </summary>
		void Add(IDBBasePatternItem item, CombinationConstants combination);

		bool CountOnly { get; }
	}
}
