/*
 * Describes how a grid column is bound to data: property and sort paths, format string, formatter,
 * resolver, value mapping and an image source, read through GetValue and GetImage.
 */
namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Bindung einer Spalte an die Daten
	/// </summary>
	public interface IColumnBinding
	{
		string FormatString { get; set; }

		Formatter Formatter { get; set; }

		IResolver Resolver { get; set; }

		string ImageBinding { get; set; }

		ImageCollection Images { get; set; }

		string[] PropertyPaths { get; set; }

		string[] SortOrderPropertyPaths { get; set; }

		ValueMappingHandler ValueMapping { get; set; }

		object GetValue(object value);

		ImageObject GetImage(object value);

		/// <summary>
		/// Points back to the provider whose CreateBinding produces bindings of this type.
		/// </summary>
		IBindingContextServiceProvider BindingContextServiceProvider { get; set; }
	}
}
