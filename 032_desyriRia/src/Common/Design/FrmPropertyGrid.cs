/*
 * Modal dialog that edits a value in a property grid without touching the original until OK.
 * Setting Value keeps the original and shows a deep copy made by binary serialization. Property
 * changes set a flag, and OK swaps the copy into Value only when that flag is set. Cancel leaves
 * Value as the original object.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.Design
{
    /// <summary>
    /// Dialog to edit a copy of an object in a property grid.
    /// </summary>
    public partial class frmPropertyGrid : System.Windows.Forms.Form
    {
        private object mNewlValue;
        private object mValue;
        private bool mValueChanged;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        private object NewValue
        {
            get { return mNewlValue; }
            set {
                mNewlValue = value;
            }
        }	
        public object Value
        {
            get { return mValue; }
            set {

                MemoryStream ms = null;
                BinaryFormatter bf = new BinaryFormatter();
                mValue = value;
                try
                {
                    ms = new MemoryStream();
                    // The round trip through a MemoryStream yields an independent copy, so edits
                    // in the grid do not reach the original on Cancel.
                    bf.Serialize(ms, value);
                    ms.Position = 0;

                    NewValue = bf.Deserialize(ms);

                    this.propertyGrid1.SelectedObject = NewValue;
                }
                catch (Exception exc)
                {
                    Verboser.WriteLineError(exc);
                    if (ms != null)
                        ms.Close();
                    // If serialization fails, for example for a type not marked serializable, the
                    // grid edits the original object itself, and changes take effect on it whether
                    // the dialog ends with OK or Cancel.
                    NewValue = mValue;
                    this.propertyGrid1.SelectedObject = mValue;
                }
            }
        }

        public bool ValueChanged
        {
            get { return mValueChanged; }
            private set { mValueChanged = value; }
        }	

        #region GUI Stuff

        #region Constructor/Destructor

        public frmPropertyGrid() : base() {
            
            InitializeComponent();

            // Cancel is the default result, so the form reports Cancel unless OK was clicked.
            this.DialogResult = DialogResult.Cancel;
            this.propertyGrid1.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid1_PropertyValueChanged);
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ValueChanged = true;
        }

        #endregion
            
        #region Event Handlers

        private void btnOK_Click(object sender, System.EventArgs e)
	    {
            // With no property change, Value stays the object passed in, not the copy.
            if (ValueChanged)
                    mValue = NewValue;

		    this.DialogResult = DialogResult.OK;
		    Close();
	    }

	    private void btnCancel_Click(object sender, System.EventArgs e)
	    {
		    this.DialogResult = DialogResult.Cancel;
		    this.Close();
	    }

            #endregion
         
        #endregion

    }
}
