/*
 * Models one pattern entry: a DBBaseBase pattern, its relation and combination, and a map from
 * string keys to value lists.
 */
using System.Collections.Generic;

using de.syriRia.Common.Database ;

namespace de.syriRia.Common.Interfaces
{
	/// <summary>
	/// One item in a pattern.
	/// </summary>
	public interface IDBBasePatternItem
	{
		DBBaseBase GetPattern();

		RelationConstants Relation { get; set; }

		CombinationConstants Combination { get; set ; }

		Dictionary<string, List<object>> ListOfValues { get; }
	}
}
