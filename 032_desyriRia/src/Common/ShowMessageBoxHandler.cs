/*
 * Callback matching a message box call with owner form, text, caption, buttons and icon.
 */
using System.Windows.Forms;

namespace de.syriRia.Common
{
	public delegate DialogResult ShowMessageBoxHandler(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
}
