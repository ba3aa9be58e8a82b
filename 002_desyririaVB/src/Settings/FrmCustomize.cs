/*
 * A dialog in which the user adds entries from the left control into the toolbar list on the
 * right, and reorders or removes them there. Init loads both controls from the same settings, and
 * the button handlers forward to the toolbar control. The NodeStateChanged handlers of both
 * controls enable a button only when its action is possible. Afterwards the caller reads
 * GetConfiguration and GetDeletedKeys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace de.syriria.VB.Settings
{
    [ComVisible(false)]
    public partial class FrmCustomize : Form
    {
        public FrmCustomize()
        {
            InitializeComponent();
            // Replaces the designer's placeholder captions with single Unicode characters.
            btnRemove.Text = Char.ConvertFromUtf32(0x2190);
            btnUp.Text = Char.ConvertFromUtf32(0x2191);
            btnAdd.Text = Char.ConvertFromUtf32(0x2192);
            btnDown.Text = Char.ConvertFromUtf32(0x2193);
            btnSeperator.Text = "Trennzeichen " + Char.ConvertFromUtf32(0x2192);

            ctlCustomize1.NodeStateChanged += new EventHandler<NodeStateEventArgs>(ctlCustomize1_NodeStateChanged);
            ctlCustomizeToolbar1.NodeStateChanged += new EventHandler<NodeStateEventArgs>(ctlCustomizeToolbar1_NodeStateChanged);  
        }

        public void Init(MultibarSettings multibarSettings, ToolbarSettings extendedSettings, IEnumerable<string> deletedKeys)
        {
            // The left control reads the bar keyed mMainMenu and the right one reads mToolbar;
            // only the toolbar receives the deleted keys.
            ctlCustomize1.Init(multibarSettings, "mMainMenu", extendedSettings); 
            ctlCustomizeToolbar1.Init(multibarSettings, "mToolbar", extendedSettings, deletedKeys); 
        }

        public IEnumerable<ExtendedMenuItemHolder> GetConfiguration()
        {
            return ctlCustomizeToolbar1.GetConfiguration(); 
        }

        #region Events
        

        private void btnUp_Click(object sender, EventArgs e)
        {
            ctlCustomizeToolbar1.MoveSelectedUp();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            ctlCustomizeToolbar1.MoveSelectedDown();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            ctlCustomizeToolbar1.RemoveSelected(); 
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            //Aktuell ausgewähltes Item in die Toolbar einfügen 
            ExtendedMenuItemHolder mih = ctlCustomize1.GetSelectedNode();
            if(mih != null)
            {
                ctlCustomizeToolbar1.AddSelectedNode(mih);
                // The added key now names a row, so CanAdd would refuse it. The button stays
                // disabled until the left selection changes.
                btnAdd.Enabled = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with OK.
            this.DialogResult = DialogResult.OK; 
        }

        private void ctlCustomize1_NodeStateChanged(object sender, NodeStateEventArgs e)
        {
            bool actionAllowed = e.ActionAllowed; 
            // Add is enabled only for a single selected node that the toolbar accepts.
            if (e.ActionAllowed && !ctlCustomizeToolbar1.CanAdd(e.NodeInformation))
                actionAllowed = false;

            btnAdd.Enabled = actionAllowed;
        }

        private void ctlCustomizeToolbar1_NodeStateChanged(object sender, NodeStateEventArgs e)
        {
            // With a node, Remove follows CanCustomize and Up/Down follow CanMove. Otherwise all
            // three follow ActionAllowed, which the toolbar sends as false when not exactly one
            // row is selected.
            if (e.NodeInformation != null)
            {
                btnRemove.Enabled = e.NodeInformation.CanCustomize;
                btnUp.Enabled = e.NodeInformation.CanMove;
                btnDown.Enabled = e.NodeInformation.CanMove;
            }
            else
            {
                btnRemove.Enabled = e.ActionAllowed;
                btnUp.Enabled = e.ActionAllowed;
                btnDown.Enabled = e.ActionAllowed;
            }
        }

        /// <summary>
        /// The empty key makes AddSelectedNode build a separator row. CanAdd is not consulted, so
        /// several separators can be added.
        /// </summary>
        private void btnSeperator_Click(object sender, EventArgs e)
        {
            //Neues Seperator Objekt einfügen 
            ctlCustomizeToolbar1.AddSelectedNode(new ExtendedMenuItemHolder("", "", "", null, true, true));
        }


        internal IEnumerable<string> GetDeletedKeys()
        {
            return ctlCustomizeToolbar1.GetDeletedKeys(); 
        }

        #endregion
    }
}
