using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinToolbars;

namespace de.syriRia.Common
{
    public class FrmWait3Progress : FrmWaitBase
    {
        #region From HTML

        #region Methods

        private void Init()
        {
            this.InitializeComponent();

            this.butCancel.Enabled = false;
        }

        #endregion Methods

        #region Constructor

        public FrmWait3Progress()
        {
            this.Init();
        }

        public FrmWait3Progress(TaskHostingOption options) : base(options)
        {
            this.Init();
        }

        public FrmWait3Progress(VoidHandler<TaskItem> handler, TaskOption options, bool showError) : base(handler, null, options, showError)
        {
            this.Init();
        }

        public FrmWait3Progress(VoidHandler<TaskItem> handler, TaskOption options) : base(handler, null, options)
        {
            this.Init();
        }

        public FrmWait3Progress(VoidHandler<TaskItem> handler, object value, TaskOption options) : base(handler, value, options)
        {
            this.Init();
        }

        public FrmWait3Progress(TaskItem singleTask) : base(singleTask)
        {
            this.Init();
        }

        public FrmWait3Progress(TaskItem singleTask, bool showError) : base(singleTask, showError)
        {
            this.Init();
        }

        #endregion Constructor
        #region Properties

        public string Info
        {
            get
            {
                return this.lblInfo.Text;
            }
            set
            {
                this.SetInfo(value);
            }
        }

        #endregion Properties
        #region Events Overridings

        protected override void InfoChanged(string text)
        {
            this.Info = text;
        }

        protected override void CancelStateChanged(bool state)
        {
            this.butCancel.Enabled = state;
        }

        protected override void Started()
        {
            base.Started();
        }

        protected override void ProgressInit(int maxProgress)
        {
            this.pgpProgress.Minimum = 0;
            this.pgpProgress.Maximum = maxProgress;
            this.pgpProgress.Value = 0;
        }

        protected override void ProgressChanged(int progress)
        {
            this.pgpProgress.Value = progress;
        }

        #endregion Events Overridings
        #region GUI
        #region Methods

        private void SetInfo(string text)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new VoidHandler<string>(SetInfo),
                    new object[] {text});
                return;
            }
            this.lblInfo.Text = text;
            this.lblInfo.Update();
        }

        #endregion Methods
        #region Events

        private void butCancel_Click(object sender, EventArgs e)
        {
            if ((this.TaskControler.Options & TaskOption.CanCancel) == TaskOption.CanCancel)
            {
                this.TaskControler.Cancel();
            }
        }

        #endregion Events
        #endregion GUI
        #endregion From HTML

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWait3Progress));
            this.pgpProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmWaitProgress_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmWaitProgress_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmWaitProgress_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.butCancel = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pgpProgress
            // 
            resources.ApplyResources(this.pgpProgress, "pgpProgress");
            this.pgpProgress.Maximum = 10000;
            this.pgpProgress.Name = "pgpProgress";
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
            // _frmWaitProgress_Toolbars_Dock_Area_Left
            // 
            this._frmWaitProgress_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmWaitProgress_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmWaitProgress_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmWaitProgress_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmWaitProgress_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._frmWaitProgress_Toolbars_Dock_Area_Left, "_frmWaitProgress_Toolbars_Dock_Area_Left");
            this._frmWaitProgress_Toolbars_Dock_Area_Left.Name = "_frmWaitProgress_Toolbars_Dock_Area_Left";
            this._frmWaitProgress_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmWaitProgress_Toolbars_Dock_Area_Right
            // 
            this._frmWaitProgress_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmWaitProgress_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmWaitProgress_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmWaitProgress_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmWaitProgress_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._frmWaitProgress_Toolbars_Dock_Area_Right, "_frmWaitProgress_Toolbars_Dock_Area_Right");
            this._frmWaitProgress_Toolbars_Dock_Area_Right.Name = "_frmWaitProgress_Toolbars_Dock_Area_Right";
            this._frmWaitProgress_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmWaitProgress_Toolbars_Dock_Area_Top
            // 
            this._frmWaitProgress_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmWaitProgress_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmWaitProgress_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmWaitProgress_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._frmWaitProgress_Toolbars_Dock_Area_Top, "_frmWaitProgress_Toolbars_Dock_Area_Top");
            this._frmWaitProgress_Toolbars_Dock_Area_Top.Name = "_frmWaitProgress_Toolbars_Dock_Area_Top";
            this._frmWaitProgress_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmWaitProgress_Toolbars_Dock_Area_Bottom
            // 
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._frmWaitProgress_Toolbars_Dock_Area_Bottom, "_frmWaitProgress_Toolbars_Dock_Area_Bottom");
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.Name = "_frmWaitProgress_Toolbars_Dock_Area_Bottom";
            this._frmWaitProgress_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // FrmWait3Progress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pgpProgress);
            this.Controls.Add(this._frmWaitProgress_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmWaitProgress_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmWaitProgress_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmWaitProgress_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWait3Progress";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraProgressBar pgpProgress;
        private IContainer components;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _frmWaitProgress_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _frmWaitProgress_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _frmWaitProgress_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _frmWaitProgress_Toolbars_Dock_Area_Bottom;
        protected Button butCancel;
        protected Label lblInfo;
    }
}
