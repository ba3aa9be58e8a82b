using System.ComponentModel.Design;

namespace de.syriRia.Common.Design
{		
	/// <summary>
	/// Marker Interface, mit dem die Dialog Designer signalisieren können, dass der
	/// Eigentümer des Designers einen Wert zurückgibt, wenn der Dialog geschlossen wird.
	/// </summary>
	public interface IDialogEditorForm
	{
		#region Properties

		/// <summary>
		/// Markerinterface hat Eigenschaft für Wertrückgabe.
		/// </summary>
		object Value
		{
			// The designer reads this value once the dialog has closed.
			get;
			set;
		}

		#endregion
	}
}
