/*
 * Groups column bindings for one bound type; bindings register and unregister, and the context
 * validates, commits or rolls back changes.
 */
using System;

namespace de.syriRia.Common.Controls
{
	public interface IColumnBindingContext
	{
		Type BoundType { get; set; }

		bool IsHidden { get; }

		void RegisterBinding(ColumnBinding binding);

		void UnregisterBinding(ColumnBinding binding);

		bool Validate();

		void CommitChanges();

		void RollbackChanges();
	}
}
