/*
 * Declares a callback that maps one value to another value.
 */
namespace de.syriRia.Common.Controls
{
	public delegate object ValueMappingHandler(object value);
}
