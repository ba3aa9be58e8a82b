/*
 * A tree node that is also the list of its child nodes, with a Parent link, string Key, display
 * name and value. Nodes are found or removed by Guid or string key, can be cloned, and are sorted
 * by Comparison or IComparer with an optional recursive pass; Changed signals modification.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
	public interface INode : IList<INode>, ICloneable
	{
		#region Events ***************************************
		event EventHandler Changed;
		#endregion Events

		#region Properties ***********************************
		string Key { get; }
		INode Parent { get; }
		#endregion Properties

		#region Find and Remove methods **********************
		/// <summary>
		/// Find and Remove each have a Guid overload besides the string key, and Remove returns an
		/// INode.
		/// </summary>
		INode Find(Guid key);
		INode Find(string key);

		INode Remove(Guid key);
		INode Remove(string key);
		#endregion Find and Remove methods

		#region Values ***************************************
		string DisplayName { get; }

		object GetValue();
		void SetValue(object value);
		#endregion Values

		#region NodeOperations
		INode CloneAndDetach();

		/// <summary>
		/// Sorting takes a Comparison or an IComparer; recursive chooses whether child lists are
		/// sorted too.
		/// </summary>
		void Sort(Comparison<INode> comparison, bool recursive);
		void Sort(IComparer<INode> comparer, bool recursive);
		#endregion
	}
}
