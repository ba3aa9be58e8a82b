/*
 * Lets a property grid edit a value through a custom modal form: DialogEditorAttribute on the
 * property names the form type, and DialogEditor reads that attribute at edit time, creates the
 * form, hands it the current value and returns the form's value when the dialog ends with OK. The
 * attribute checks at construction that the named type derives from Form and has an interface
 * named IDialogEditorForm, so the editor can treat the created object as both. The editor keeps
 * the form it creates and reuses it for later edits.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace de.syriRia.Common.Design
{
    /// <summary>
    /// The attribute to add a Form
    /// </summary>
    public class DialogEditorAttribute : Attribute {
        
        private Type mDialogType = null;

        public Type Type {
            get { return mDialogType; }
        }	

        public string DialogType
        {
            get { return mDialogType.Name; }
            set 
            {
                // Type.GetType resolves a name that is not assembly-qualified only in the calling
                // assembly or mscorlib.
                mDialogType =Type.GetType(value);
            }
        }	

        public DialogEditorAttribute(string dialogType)
        {
            DialogType = dialogType;
            // GetInterface matches the interface by its simple name, so a type that is not a Form
            // or lacks an interface of that name is rejected.
            if (!mDialogType.IsSubclassOf(typeof(Form)) || mDialogType.GetInterface(typeof(IDialogEditorForm).Name) == null )
            {
                throw new ArgumentException("Parameter dialogType must be of type Form und must implemenet interface IDialogEditorForm");
            }
        }

    }

    /// <summary>
    /// This Editor replace the value with the return value of the displayed form, which decides if the changed value should be used.
    /// </summary>
    public class DialogEditor:UITypeEditor
    {
        private IDialogEditorForm mForm = null;

        // Displays the UI for value selection.
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Type dialogType = null;
            IWindowsFormsEditorService edSvc = null ;
            if (provider != null)
            {
                edSvc= (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null && context != null)
                    {
                        // If several DialogEditorAttribute instances are present, the last one
                        // enumerated decides the dialog type.
                        foreach (Attribute attr in context.PropertyDescriptor.Attributes)
                           {
                                if (attr is DialogEditorAttribute)
                                    {
                                        dialogType = (attr as DialogEditorAttribute).Type;
                                    }
                            }
                        if (dialogType != null)
                            {
                            // Created once through the public parameterless constructor; later
                            // calls on this editor instance reuse the same form.
                            if (mForm == null)
                                {
                                ConstructorInfo ci = dialogType.GetConstructor(Type.EmptyTypes);
                                mForm = ci.Invoke(null) as IDialogEditorForm ;
                                }

                            mForm.Value = value;

                            // Only an OK result replaces value; any other dialog result returns
                            // the value passed in.
                            if (edSvc.ShowDialog(mForm as Form) == DialogResult.OK)
                                {
                                value = mForm.Value;
                                }
                            }
                        else
                            {
                            throw new Exception("The attribute DialogEditorAttribute is not defined!");
                            }
                    }
            }
            // Reached with the value unchanged when the provider, the editor service or the
            // context is null, or when the dialog was not confirmed.
            return value;
        }
        // Draws the value display in the Properties window.
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
