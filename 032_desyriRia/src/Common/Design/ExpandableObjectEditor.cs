/*
 * Edits a value in a fresh frmPropertyGrid dialog opened through the property grid's editor
 * service, and returns whatever that form's Value holds after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.Design
{
    /// <summary>
    /// Summary description for ExpandableObjectEditor.
    /// </summary>
    public class ExpandableObjectEditor:UITypeEditor
    {

        // Displays the UI for value selection.
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A new form is made for each call and is disposed by the using block once its value
            // has been read back.
            using(frmPropertyGrid newForm = new frmPropertyGrid()) 
            {
                IWindowsFormsEditorService edSvc=null ;
                if (provider != null)
                    {
                    edSvc= (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                       if (edSvc != null && context != null)
                            {
                                newForm.Value=value;

                                if (edSvc.ShowDialog(newForm) == DialogResult.OK)
                                {
                                    // After OK the form's Value is its edited copy only if a
                                    // property was changed; otherwise it is still the object
                                    // passed in.
                                    value = newForm.Value;
                                }
                            }
                    }
                return value;
            }
        }	
        // Draws the value display in the Properties window.
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
