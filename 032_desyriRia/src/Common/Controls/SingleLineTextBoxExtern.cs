/*
 * Declares a callback that receives a text and returns a text.
 */
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
	#region BasedClass-Proto
	public delegate string SingleLineTextBoxExternEventHandler(string text);
	#endregion BasedClass-Proto ***
}
