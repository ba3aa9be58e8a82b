/*
 * Declares a formatting callback that turns a value into display output, given string arguments.
 */
namespace de.syriRia.Common.Controls
{
	public delegate object Formatter(string[] args, object value);
}
