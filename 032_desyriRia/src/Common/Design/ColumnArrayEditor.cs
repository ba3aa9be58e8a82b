using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace de.syriRia.Common.Design
{
	/// <summary>
	/// Handles the editing of the value via a modal <c>FrmColumnArrayUITypeEditor UI Type editor</c>.
	/// </summary>
	public class ColumnArrayEditor : UITypeEditor
	{
		/// <summary>
		/// Processes the work of editing the value in the modal <c>UI Type editor</c>
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/>  that represents the context of the object to be edited.</param>
		/// <param name="provider">A <see cref="System.IServiceProvider"/> through which editing services are received.</param>
		/// <param name="value">The current value of the object being edited.</param>
		/// <returns>The new value of the object being edited.</returns>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			// Relies on the property grid's editor service, which is reached through context.
			IWindowsFormsEditorService editService = (IWindowsFormsEditorService)context.GetService(typeof(IWindowsFormsEditorService));
			using (FrmColumnArrayUITypeEditor myDialog = new FrmColumnArrayUITypeEditor(context, provider, value))
			{
				// The dialog is disposed after closing. On cancel the incoming value is returned
				// unchanged.
				if( editService.ShowDialog(myDialog) == DialogResult.OK)
				{
					//assign the result (which is the return value from the modal dialog)
					value = myDialog.Value;
				}
			}
			return value;
		}

		/// <summary>
		/// Gets the editing style of the value.  Should always return <see cref="UITypeEditorEditStyle.Modal"/>
		/// because the <see cref="ColumnArrayEditor"/> will always be modal.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/>  that represents the context of the object to be edited.</param>
		/// <returns>Returns UITypeEditorEditStyle.Modal</returns>
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Modal makes the property grid show a button that opens the dialog instead of a
			// drop-down.
			return UITypeEditorEditStyle.Modal;
		}
	}
}
