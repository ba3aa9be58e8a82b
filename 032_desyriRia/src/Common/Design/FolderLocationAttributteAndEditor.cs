/*
 * Lets a property grid pick a folder path. FolderLocationAttribute on the property carries a
 * dialog description and whether creating new folders is allowed. FolderLocationEditor reads these
 * at edit time, shows a FolderBrowserDialog preset to the current string value, and returns the
 * chosen path on OK. The editor keeps one dialog per editor instance, so any setting not
 * overwritten on a call carries over from the previous one.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace de.syriRia.Common.Design
{
    /// <summary>
    /// The attribute to edit the folder location
    /// </summary>
    public class FolderLocationAttribute : Attribute
    {
        private string mDescriptionValue;
        private bool mAllowNewFolder;

        /// <summary>
        /// returns the description
        /// </summary>
        protected string DescriptionValue
        {
            get { return this.mDescriptionValue; }
            set { mDescriptionValue = value; }
        }
        /// <summary>
        /// returns the description
        /// </summary>
        public virtual string Description
        {
            get { return this.mDescriptionValue; }
        }
        /// <summary>
        /// Gets or sets whether the allow new folder buttton should be displayed
        /// </summary>
        public bool AllowNewFolder
        {
            get { return this.mAllowNewFolder; }
            set { this.mAllowNewFolder = value; }
        }	

        /// <summary>
        /// Chains to the two-argument constructor with allowNewFolder set to true; assigning the
        /// description again here leaves the same value.
        /// </summary>
        public FolderLocationAttribute(string description)
            : this(description, true){
            this.DescriptionValue = description;
        }

        public FolderLocationAttribute(string description, bool allowNewFolder) {
            this.DescriptionValue = description;
            this.AllowNewFolder = allowNewFolder;
        }

    }

    /// <summary>
    /// This Editor allows to choose an existing or new Folder.
    /// Is used by FolderLocationAttribute.
    /// </summary>
    public class FolderLocationEditor:UITypeEditor
    {
        private FolderBrowserDialog mOpenFolderDialog;
        // Displays the UI for value selection.
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // These defaults apply when no FolderLocationAttribute is found or context is null:
            // the dialog keeps its current description and hides the new folder button.
            string description = null;
            bool allowNewFolder = false;

            if (provider != null)
            {
               IWindowsFormsEditorService edSvc= (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    if (context != null)
                    {
                        foreach (Attribute attr in context.PropertyDescriptor.Attributes) {
                            if (attr is FolderLocationAttribute) {
                                description = (attr as FolderLocationAttribute).Description;
                                allowNewFolder = (attr as FolderLocationAttribute).AllowNewFolder;
                            }
                        }
                    }

                    if (mOpenFolderDialog == null)
                        mOpenFolderDialog = new FolderBrowserDialog();

                    // A null description keeps whatever description the reused dialog already has,
                    // either its default or the one from an earlier call.
                    mOpenFolderDialog.Description = description ?? mOpenFolderDialog.Description;
                    mOpenFolderDialog.ShowNewFolderButton = allowNewFolder;
                    

                    // Non-string values, including null, leave SelectedPath at the last path
                    // chosen in the reused dialog.
                    if (value is string)
                    {
                      mOpenFolderDialog.SelectedPath = (string)value ;
                    }


                    // The dialog is shown directly rather than through edSvc, which is only
                    // checked for presence here; on cancel the original value is returned
                    // unchanged.
                    if (mOpenFolderDialog.ShowDialog() == DialogResult.OK)
                    {
                        value = mOpenFolderDialog.SelectedPath;
                    }
                }
            }
            return value;
        }

        // Draws the value display in the Properties window.
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
