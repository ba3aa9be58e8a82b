/*
 * Modal dialog that shows an exception's full message and returns the user's choice through
 * DialogResult. Retry gives Retry, the cancel button gives Cancel, the disconnect button gives
 * Yes, and the exit button gives No. The caller passes a list of host access keys, which the link
 * shows on demand as host names, one per line. The cancel button is shown by the constructor, and
 * the caller decides whether the disconnect button is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using de.syriRia.Common;

namespace de.syriRia.Net
{
	public class FrmEnterSession :System.Windows.Forms.Form
	{

        #region private fields

        /// <summary>
        /// Host list as handed in by the caller, kept as the same reference and possibly null.
        /// </summary>
        private List<MdLicenseAccessKey> mConnectedHosts;
        #endregion

        #region public properties

        public List<MdLicenseAccessKey> ConnectedHosts
        {
            get { return this.mConnectedHosts; }
            private set { this.mConnectedHosts = value; }
        }

        #endregion

        #region construtor

        /// <summary>
        /// The label is filled only after InitializeComponent, because the controls do not exist
        /// before it; the disconnect button keeps its designed visibility.
        /// </summary>
        public FrmEnterSession(Exception ex, List<MdLicenseAccessKey> connectedHosts)
        {
            InitializeComponent();

            lblErrorMessage.Text = MdException.FullMessage(ex);
            this.ConnectedHosts = connectedHosts;
            ShowCancelButton(true);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Each button is toggled together with its explanatory label, and a hidden label takes no
        /// space in the FlowLayoutPanel, so the info text shrinks to match.
        /// </summary>
        public void ShowCancelButton(bool show)
        {
            btnCancel.Visible = show;
            lblInfoCancel.Visible = show;
        }
        public void ShowDisconnectButton(bool show)
        {
            btnDisconnect.Visible = show;
            lblInfoDisconnect.Visible = show;
        }

        #endregion

        #region EventHandler
 
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns this value to
        /// the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Retry;
        }

        /// <summary>
        /// Yes and No stand in for disconnect and exit, since DialogResult has no members of those
        /// names.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        /// <summary>
        /// The separator is empty for the first name only, so hosts A and B give "A\r\nB" with no
        /// leading line break; a null or empty list shows an empty message.
        /// </summary>
        private void lnkConnectedHosts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            string separator = "";

            if (ConnectedHosts != null)
            {
                foreach (MdLicenseAccessKey mlak in ConnectedHosts)
                {
                    sb.Append(separator).Append(mlak.HostName);
                    separator = "\r\n";
                }
            }
            MsgBox.Show(this,sb.ToString(),ResourceManager.GetResourceString("str2ConWorkstations"));
           

        } 
        
        #endregion

        #region Dispose
		/// <summary>
		/// Only the designer container, which holds the toolbars manager, is disposed here; child
		/// controls are disposed by the base Form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        
        #region Automatisch generierter Code

        /// <summary>
        /// Designer-generated layout: Retry is the AcceptButton, so Enter retries, and ControlBox
        /// is false, so the title bar has no close box and the buttons are the normal way out.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEnterSession));
            this.FrmEnterSessionFailed_Fill_Panel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblInfoRetry = new System.Windows.Forms.Label();
            this.lblInfoCancel = new System.Windows.Forms.Label();
            this.lblInfoDisconnect = new System.Windows.Forms.Label();
            this.lblInfoExit = new System.Windows.Forms.Label();
            this.lblCapzion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lnkConnectedHosts = new System.Windows.Forms.LinkLabel();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRetry = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FrmEnterSessionFailed_Fill_Panel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmEnterSessionFailed_Fill_Panel
            // 
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.flowLayoutPanel1);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.lblCapzion);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.pictureBox1);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.btnCancel);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.lnkConnectedHosts);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.btnDisconnect);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.btnExit);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.btnRetry);
            this.FrmEnterSessionFailed_Fill_Panel.Controls.Add(this.lblErrorMessage);
            this.FrmEnterSessionFailed_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.FrmEnterSessionFailed_Fill_Panel, "FrmEnterSessionFailed_Fill_Panel");
            this.FrmEnterSessionFailed_Fill_Panel.Name = "FrmEnterSessionFailed_Fill_Panel";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.lblInfoRetry);
            this.flowLayoutPanel1.Controls.Add(this.lblInfoCancel);
            this.flowLayoutPanel1.Controls.Add(this.lblInfoDisconnect);
            this.flowLayoutPanel1.Controls.Add(this.lblInfoExit);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lblInfoRetry
            // 
            resources.ApplyResources(this.lblInfoRetry, "lblInfoRetry");
            this.lblInfoRetry.Name = "lblInfoRetry";
            // 
            // lblInfoCancel
            // 
            resources.ApplyResources(this.lblInfoCancel, "lblInfoCancel");
            this.lblInfoCancel.Name = "lblInfoCancel";
            // 
            // lblInfoDisconnect
            // 
            resources.ApplyResources(this.lblInfoDisconnect, "lblInfoDisconnect");
            this.lblInfoDisconnect.Name = "lblInfoDisconnect";
            // 
            // lblInfoExit
            // 
            resources.ApplyResources(this.lblInfoExit, "lblInfoExit");
            this.lblInfoExit.Name = "lblInfoExit";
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
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lnkConnectedHosts
            // 
            resources.ApplyResources(this.lnkConnectedHosts, "lnkConnectedHosts");
            this.lnkConnectedHosts.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkConnectedHosts.Name = "lnkConnectedHosts";
            this.lnkConnectedHosts.TabStop = true;
            this.lnkConnectedHosts.UseCompatibleTextRendering = true;
            this.lnkConnectedHosts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkConnectedHosts_LinkClicked);
            // 
            // btnDisconnect
            // 
            resources.ApplyResources(this.btnDisconnect, "btnDisconnect");
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRetry
            // 
            resources.ApplyResources(this.btnRetry, "btnRetry");
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // lblErrorMessage
            // 
            resources.ApplyResources(this.lblErrorMessage, "lblErrorMessage");
            this.lblErrorMessage.Name = "lblErrorMessage";
            // 
            // _FrmEnterSessionFailed_Toolbars_Dock_Area_Left
            // 
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left, "_FrmEnterSessionFailed_Toolbars_Dock_Area_Left");
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.Name = "_FrmEnterSessionFailed_Toolbars_Dock_Area_Left";
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _FrmEnterSessionFailed_Toolbars_Dock_Area_Right
            // 
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right, "_FrmEnterSessionFailed_Toolbars_Dock_Area_Right");
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.Name = "_FrmEnterSessionFailed_Toolbars_Dock_Area_Right";
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FrmEnterSessionFailed_Toolbars_Dock_Area_Top
            // 
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top, "_FrmEnterSessionFailed_Toolbars_Dock_Area_Top");
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top.Name = "_FrmEnterSessionFailed_Toolbars_Dock_Area_Top";
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom
            // 
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom, "_FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom");
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.Name = "_FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom";
            this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FrmEnterSession
            // 
            this.AcceptButton = this.btnRetry;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.FrmEnterSessionFailed_Fill_Panel);
            this.Controls.Add(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmEnterSession";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FrmEnterSessionFailed_Fill_Panel.ResumeLayout(false);
            this.FrmEnterSessionFailed_Fill_Panel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion

        #region windows components

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel FrmEnterSessionFailed_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmEnterSessionFailed_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmEnterSessionFailed_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmEnterSessionFailed_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmEnterSessionFailed_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.Button btnDisconnect;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnRetry;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblInfoRetry;
		private System.Windows.Forms.LinkLabel lnkConnectedHosts;
        private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblCapzion;
		private System.Windows.Forms.Label lblInfoCancel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label lblInfoDisconnect;
		private System.Windows.Forms.Label lblInfoExit;
		#endregion

	}
}
