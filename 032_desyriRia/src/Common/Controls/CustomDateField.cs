/*
 * Declares a callback that receives a date and returns a date.
 */
using System;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
	#region BasedClass-Proto
	public delegate DateTime DateTextBoxExternEventHandler(DateTime date);
	#endregion BasedClass-Proto ***
}
