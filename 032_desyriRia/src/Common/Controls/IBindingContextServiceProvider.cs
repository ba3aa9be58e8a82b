namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Stellt den Binding-Kontext einer Spalte bereit
	/// </summary>
	public interface IBindingContextServiceProvider
	{
		/// <summary>
		/// Column binding for one column; Caption and Value can be changed in place.
		/// </summary>
		IColumnBindingContext BindingContext { get; }

		IColumnBinding CreateBinding();

		Column CreateColumn();

		string Caption { get; set; }

		object Value { get; set; }

		/// <summary>
		/// When true, ListBindingPath names the list the column is bound to.
		/// </summary>
		bool HasListBindings { get; }

		string ListBindingPath { get; }
	}
}
