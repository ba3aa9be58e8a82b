/*
 * Login dialog that asks for user name and password and, in an expandable options area, a domain
 * and an auto-logon choice. The caller fills the domain list and can preselect a key. After the
 * dialog closes, the caller reads the user name as lowercase UTF-8 bytes and the password as
 * RSA-encrypted bytes. The options button toggles the expanded state, and UpdateView applies it to
 * control visibility and the form height.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using de.syriRia.Common;
using de.syriRia.Diagnostics;
using System.Security.Cryptography;

namespace de.syriRia.Net
{
    /// <summary>
    /// Dieser Dialog dient der Angabe der Anmeldetaten (Benutzername und Passwort) bei der Kommunikation zwischen syriRia Hauptsystem
    /// und syriRia Client-System.
    /// </summary>
    public class frmLogin : Form
    {
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUser;
        private Infragistics.Win.Misc.UltraLabel lblUser;
        private Infragistics.Win.Misc.UltraLabel lblPassword;
        private Infragistics.Win.Misc.UltraButton butOk;
        private Infragistics.Win.Misc.UltraButton butCancel;
        private System.Windows.Forms.Label lblCapzion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblDomain;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDomain;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.Button buttonOptions;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLogin_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLogin_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLogin_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmLogin_Toolbars_Dock_Area_Bottom;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// False at start, so the dialog opens collapsed with the domain and auto-logon controls
        /// hidden.
        /// </summary>
        private bool mIsExpanded;


        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public frmLogin()
        {
            // UpdateView runs here and again in OnLoad, so the collapsed layout is applied both
            // before and after loading.
            InitializeComponent();
            this.UpdateView();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Set on show so the dialog stays a top-level window even when shown modally with an
            // owner.
            TopLevel = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.UpdateView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Erforderlich für die Windows Form Designer-Unterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblUser = new Infragistics.Win.Misc.UltraLabel();
            this.lblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.butOk = new Infragistics.Win.Misc.UltraButton();
            this.butCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblCapzion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDomain = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmbDomain = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.buttonOptions = new System.Windows.Forms.Button();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmLogin_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmLogin_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmLogin_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmLogin_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.MaxLength = 100;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            // 
            // txtUser
            // 
            this.txtUser.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.MaxLength = 100;
            this.txtUser.Name = "txtUser";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            // 
            // lblCapzion
            // 
            resources.ApplyResources(this.lblCapzion, "lblCapzion");
            this.lblCapzion.Name = "lblCapzion";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblDomain
            // 
            resources.ApplyResources(this.lblDomain, "lblDomain");
            this.lblDomain.Name = "lblDomain";
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name")});
            // 
            // cmbDomain
            // 
            this.cmbDomain.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbDomain, "cmbDomain");
            this.cmbDomain.Name = "cmbDomain";
            this.cmbDomain.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // checkBoxAuto
            // 
            resources.ApplyResources(this.checkBoxAuto, "checkBoxAuto");
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            // 
            // buttonOptions
            // 
            resources.ApplyResources(this.buttonOptions, "buttonOptions");
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.UseVisualStyleBackColor = true;
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // _frmLogin_Toolbars_Dock_Area_Left
            // 
            this._frmLogin_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLogin_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmLogin_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmLogin_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLogin_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._frmLogin_Toolbars_Dock_Area_Left, "_frmLogin_Toolbars_Dock_Area_Left");
            this._frmLogin_Toolbars_Dock_Area_Left.Name = "_frmLogin_Toolbars_Dock_Area_Left";
            this._frmLogin_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 0;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.Visible = false;
            this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // _frmLogin_Toolbars_Dock_Area_Right
            // 
            this._frmLogin_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLogin_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmLogin_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmLogin_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLogin_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._frmLogin_Toolbars_Dock_Area_Right, "_frmLogin_Toolbars_Dock_Area_Right");
            this._frmLogin_Toolbars_Dock_Area_Right.Name = "_frmLogin_Toolbars_Dock_Area_Right";
            this._frmLogin_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmLogin_Toolbars_Dock_Area_Top
            // 
            this._frmLogin_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLogin_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmLogin_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmLogin_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmLogin_Toolbars_Dock_Area_Top, "_frmLogin_Toolbars_Dock_Area_Top");
            this._frmLogin_Toolbars_Dock_Area_Top.Name = "_frmLogin_Toolbars_Dock_Area_Top";
            this._frmLogin_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmLogin_Toolbars_Dock_Area_Bottom
            // 
            this._frmLogin_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmLogin_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmLogin_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmLogin_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmLogin_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._frmLogin_Toolbars_Dock_Area_Bottom, "_frmLogin_Toolbars_Dock_Area_Bottom");
            this._frmLogin_Toolbars_Dock_Area_Bottom.Name = "_frmLogin_Toolbars_Dock_Area_Bottom";
            this._frmLogin_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // frmLogin
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.checkBoxAuto);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.lblCapzion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmbDomain);
            this.Controls.Add(this._frmLogin_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmLogin_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmLogin_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmLogin_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public byte[] GetUsername()
        {
            // Lowercased with the invariant culture, so "Admin" and "admin" give the same bytes
            // whatever the user's locale.
            return System.Text.Encoding.UTF8.GetBytes(this.txtUser.Text.ToLowerInvariant());
        }

        public byte[] GetPassword(RSACryptoServiceProvider rsa)
        {
            // false selects PKCS#1 v1.5 padding, so the UTF-8 password must be at most the key
            // size minus 11 bytes, e.g. 117 bytes for a 1024-bit key.
            return rsa.Encrypt(System.Text.Encoding.UTF8.GetBytes(this.txtPassword.Text), false);
        }

        public string User
        {
            get { return this.txtUser.Text; }
            set { this.txtUser.Text = value; }
        }

        public string Password
        {
            get { return this.txtPassword.Text; }
            set { this.txtPassword.Text = value; }
        }

        public void SetDomainList(System.Collections.Generic.List<LogOnInformation> logOnInformations)
        {
            // Hiding here is undone whenever UpdateView runs, because UpdateView sets both
            // controls from the expanded state.
            if (logOnInformations == null)
            {
                this.cmbDomain.Visible = false;
                this.lblDomain.Visible = false;
            }
            else
            {
                for (int i = 0; i < logOnInformations.Count; ++i)
                {
                    this.cmbDomain.Items.Add(logOnInformations[i].GetKey(), logOnInformations[i].DisplayName);
                }
                // The first added entry is preselected, so SelectedPreLoginKey returns a key even
                // if the user never touches the list.
                this.cmbDomain.SelectedIndex = 0;
            }
        }
        public string SelectedPreLoginKey
        {
            get
            {
                // Returns the stored key of the selected entry, or null when nothing is selected.
                string retRVal = null;
                if(cmbDomain.SelectedItem != null) {
                    retRVal = (string)cmbDomain.SelectedItem.DataValue;
                }
                return retRVal;
            }
            set
            {
                // Selects the first entry whose key equals the value; with no match the current
                // selection is kept.
                foreach (Infragistics.Win.ValueListItem item in this.cmbDomain.Items)
                {
                    if (item.DataValue is string && item.DataValue as string == value)
                    {
                        cmbDomain.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // Each click flips between collapsed and expanded and then redraws the layout.
            this.mIsExpanded = !mIsExpanded;
            UpdateView();
        }

        private void UpdateView()
        {
            lblDomain.Visible = mIsExpanded;
            cmbDomain.Visible = mIsExpanded;
            checkBoxAuto.Visible = mIsExpanded;
            buttonOptions.Text = mIsExpanded ? ResourceManager.GetResourceString("strOptionsLeft") : ResourceManager.GetResourceString("strOptionsRight");
            // Height in pixels: 223 when expanded to show the options row, 172 when collapsed.
            Height = mIsExpanded ? 223 : 172;



        }
        public bool WantsAutoLogOn {
            get { return checkBoxAuto.Checked;}
        }
    }
}
