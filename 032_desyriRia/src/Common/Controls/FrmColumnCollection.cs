/*
 * A dialog that lets the user reorder, show and hide the columns of a grid view. The public Show
 * and ShowDialog overloads store the column collection and the grid, and setting the collection
 * snapshots its values; OnLoad then fills a checkbox list with the columns that are not internal.
 * Moving and checking items changes only the list until Preview or OK rebuilds the collection in
 * list order, with grid painting suspended. Cancel writes the snapshot back, and the two links
 * reset the collection and reload the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    public class FrmColumnCollection : Form
    {
        private GridView mGridView;
        private ColumnsCollection mColumns;

        /// <summary>
        /// Snapshot taken whenever Columns is set, so Cancel returns the collection to its state
        /// when the dialog was opened, even after Preview or a reset link.
        /// </summary>
        private Column.Changeables[] mArStartValues;

        /// <summary>
        /// Last list width for which the header was resized. It starts at 0, so the first resize to
        /// a nonzero width always adjusts the header.
        /// </summary>
        private int lastWidth;

        private System.ComponentModel.IContainer components;
        private ListView lvColumns;
        private ColumnHeader columnHeader1;
        private ImageList imageListTable;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPreview;
        private Panel panel1;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private ImageList imageListButtons;
        private Label lblComment;

        #region public Properties

        public GridView GridView
        {
            get { return mGridView; }
            private set { mGridView = value; }
        }

        public ColumnsCollection Columns
        {
            private set
            {
                // GetValues runs before mColumns is assigned, so a null collection throws here and
                // leaves the current collection unchanged.
                ArStartValues = value.GetValues();
                mColumns = value;
            }
            get { return mColumns; }
        }

        #endregion public Properties

        #region private Properties

        private Column.Changeables[] ArStartValues
        {
            get { return mArStartValues; }
            set { mArStartValues = value; }
        }

        #endregion private Properties

        #region Konstruktor/Destruktor

        public FrmColumnCollection()
        {
            InitializeComponent();
        }

        #endregion Konstruktor/Destruktor

        #region public Methods

        /// <summary>
        /// These overloads hide the Form versions with new and throw, so a typed caller must supply
        /// a collection and grid. A call made through a Form reference still reaches the base
        /// method.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            throw new NotImplementedException("Use ShowDialog(ColumnsCollection columns, IWin32Window owner) instead");
        }
        public new DialogResult ShowDialog()
        {
            throw new NotImplementedException("Use ShowDialog(ColumnsCollection columns) instead");
        }
        public new void Show()
        {
            throw new NotImplementedException("Use Show(ColumnsCollection columns) instead");
        }
        public new void Show(IWin32Window owner)
        {
            throw new NotImplementedException("Use Show(ColumnsCollection columns, IWin32Window owner) instead");
        }

        /// <summary>
        /// Columns must be set before base.Show, because the first Show raises Load, whose handler
        /// reads Columns. The grid is also passed as owner, which makes it the Owner that
        /// ApplySettings repaints.
        /// </summary>
        public new void Show(ColumnsCollection columns, GridView gridView)
        {
            this.Columns = columns;
            this.GridView = gridView;
            base.Show(gridView);
        }

        public new DialogResult ShowDialog(ColumnsCollection columns, GridView gridView)
        {
            this.Columns = columns;
            this.GridView = gridView;
            return base.ShowDialog(gridView);
        }
        #endregion public Methods

        #region private Methods

        /// <summary>
        /// Appends one item per visible-eligible column and does not clear the list first, so the
        /// reset links clear it before calling this. Preview, Up and Down start disabled because
        /// nothing is changed or selected yet.
        /// </summary>
        private void LoadColumns()
        {
            btnPreview.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;

            foreach (Column c in Columns)
            {
                // Only columns whose type, masked with Internal, equals Default get a row. The
                // Column goes into Tag, so later steps can cast it back.
                if ((c.ColumnType & ColumnType.Internal) == ColumnType.Default)
                {
                    ListViewItem lvi = new ListViewItem(c.LongTitle);
                    lvi.Tag = c;

                    if (c.HasColumnType(ColumnType.Mandatory))
                        lvi.ImageKey = "Mandatory";

                    lvi.Checked = c.Visible;

                    lvColumns.Items.Add(lvi);
                }
            }
            // Each row is counted as font height plus 5, with 50 as the minimum, and the form
            // changes by the difference from the list's current height. Example: font height 13
            // and 10 rows give 180; a 150-high list grows the form by 30.
            this.Height += System.Math.Max((lvColumns.Font.Height + 5) * lvColumns.Items.Count, 50) - lvColumns.Height;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadColumns();
        }

        #region Event-Handling
        /// <summary>
        /// Raised only by ApplySettings, after a newly hidden column has been taken out of the sort
        /// order.
        /// </summary>
        public event EventHandler SortOrderChanged;
        private void OnSortOrderChanged()
        {
            if (SortOrderChanged != null)
                SortOrderChanged(this, new EventArgs());
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so forcing NewValue back to Checked
        /// keeps mandatory columns visible. Only changes to other columns enable Preview.
        /// </summary>
        private void lvColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Column column = lvColumns.Items[e.Index].Tag as Column;

            if (column != null)
            {
                if ((column.ColumnType & ColumnType.Mandatory) != ColumnType.Default)
                {
                    e.NewValue = CheckState.Checked;
                }
                else
                {
                    btnPreview.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Builds value records from the list in its current order, with visibility taken from the
        /// checkboxes, and then appends the internal columns unchanged. Internal columns therefore
        /// always end up last.
        /// </summary>
        private Column.Changeables[] GetColumns()
        {
            List<Column.Changeables> aList = new List<Column.Changeables>();
            List<Column> ariCL = new List<Column>();

            foreach (Column col in Columns)
            {
                if ((col.ColumnType & ColumnType.Internal) == ColumnType.Internal)
                {
                    ariCL.Add(col);
                }
            }

            foreach (ListViewItem li in lvColumns.Items)
            {
                Column.Changeables c = new Column.Changeables((Column)li.Tag);
                c.Visible = li.Checked;
                aList.Add(c);
            }

            foreach (Column col in ariCL)
            {
                Column.Changeables c = new Column.Changeables(col);
                aList.Add(c);
            }
            return aList.ToArray();
        }

        private void ApplySettings2()
        {
            Column.Changeables[] cols = this.GetColumns();
            Columns.SetValues(cols);
        }

        /// <summary>
        /// Internal columns are gathered before Clear, because the collection is emptied and
        /// refilled. It is refilled with list items in list order and then the internal columns.
        /// Example: list B, A with internal X gives B, A, X. The Column objects themselves are
        /// changed, which is why Cancel relies on the snapshot.
        /// </summary>
        private void ApplySettings()
        {
            bool foundRemoved = false;

            List<Column> ariCL = new List<Column>();
            foreach (Column col in Columns)
            {
                if ((col.ColumnType & ColumnType.Internal) == ColumnType.Internal)
                {
                    ariCL.Add(col);
                }
            }
            Columns.Clear();

            foreach (ListViewItem lvi in lvColumns.Items)
            {
                Column column = (Column)lvi.Tag;

                column.Visible = lvi.Checked;

                // A column that is now hidden and still sorted is dropped from the sort order, and
                // the event is raised once after the loop.
                if (!column.Visible && column.SortOrder != SortOrder.None)
                {
                    Columns.SortOrder.Remove(column);
                    foundRemoved = true;
                }

                Columns.Add(column);
            }

            foreach (Column col in ariCL)
            {
                Columns.Add(col);
            }

            if (foundRemoved)
                OnSortOrderChanged();
            // Invalidate(true) also marks child controls, and Update paints immediately rather
            // than waiting for the message queue.
            if (Owner != null)
            {
                Owner.Invalidate(true);
                Owner.Update();
            }
        }

        /// <summary>
        /// Applies the list to the grid without closing the dialog. Preview then stays disabled
        /// until the next check or move.
        /// </summary>
        private void btnPrieview_Click(object sender, EventArgs e)
        {
            try
            {
                GridView.SuspendPaint();
                ApplySettings();
                btnPreview.Enabled = false;
            }
            finally
            {
                GridView.ResumePaint();
            }
        }

        /// <summary>
        /// ResumePaint sits in finally so painting is restored even if ApplySettings throws. In
        /// that case the exception skips the DialogResult and Close lines, and the dialog stays
        /// open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                GridView.SuspendPaint();
                ApplySettings();
            }
            finally
            {
                GridView.ResumePaint();
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Writing the snapshot back also undoes anything already applied by Preview. DialogResult
        /// is not set here, and closing a modal form that way yields Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GridView.SuspendPaint();
                this.Columns.SetValues(ArStartValues);
            }
            finally
            {
                GridView.ResumePaint();
            }
            Close();
        }

        /// <summary>
        /// MultiSelect is off, so index 0 is the only selection. Removing and reinserting the same
        /// item moves it one place; for example, index 3 goes to 2. With no selection or at the
        /// top, nothing happens.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int iSelIndex = -1;
            if (lvColumns.SelectedIndices.Count > 0)
                iSelIndex = lvColumns.SelectedIndices[0];

            if (iSelIndex > 0)
            {
                ListViewItem lvi = lvColumns.Items[iSelIndex];
                lvColumns.Items.RemoveAt(iSelIndex);
                lvColumns.Items.Insert(iSelIndex - 1, lvi);
                btnPreview.Enabled = true;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            int iSelIndex = -1;
            if (lvColumns.SelectedIndices.Count > 0)
                iSelIndex = lvColumns.SelectedIndices[0];

            // The upper bound keeps the last item from moving past the end.
            if (iSelIndex >= 0 && iSelIndex < lvColumns.Items.Count - 1)
            {
                ListViewItem lvi = lvColumns.Items[iSelIndex];
                lvColumns.Items.RemoveAt(iSelIndex);
                lvColumns.Items.Insert(iSelIndex + 1, lvi);
                btnPreview.Enabled = true;
            }
        }

        /// <summary>
        /// When the selection becomes empty, both buttons keep their previous state.
        /// </summary>
        private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelIndex = -1;
            if (lvColumns.SelectedIndices.Count > 0)
                iSelIndex = lvColumns.SelectedIndices[0];

            if (iSelIndex >= 0)
            {
                btnUp.Enabled = iSelIndex > 0;
                btnDown.Enabled = lvColumns.Items.Count > 0 && iSelIndex < lvColumns.Items.Count - 1;
            }
        }
    
        /// <summary>
        /// A width of -2 sizes the column to its header, and as the only column it fills the
        /// remaining width. Comparing with lastWidth skips changes where only the height differs.
        /// </summary>
        private void lvColumns_Resize(object sender, EventArgs e)
        {
            if (lvColumns.Visible && this.lastWidth != lvColumns.Width)
            {
                lvColumns.Columns[0].Width = -2;
                this.lastWidth = lvColumns.Width;
            }
        }

        /// <summary>
        /// Resets the collection itself, not just the list, and leaves the snapshot as it was.
        /// Cancel therefore still restores the values from when the dialog opened.
        /// </summary>
        private void lnkDefaultValues_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                GridView.SuspendPaint();
                lvColumns.Items.Clear();
                this.Columns.ResetOriginals();
                LoadColumns();
            }
            finally
            {
                GridView.ResumePaint();
            }
        }

        /// <summary>
        /// Same sequence as the default link, but calls ResetSavedSettings.
        /// </summary>
        private void lnkSavedValues_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                GridView.SuspendPaint();
                lvColumns.Items.Clear();
                this.Columns.ResetSavedSettings();
                LoadColumns();
            }
            finally
            {
                GridView.ResumePaint();
            }
        }
        #endregion Event-Handling

        #endregion private Methods

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// components holds the image lists and the toolbar manager; child controls are disposed by
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most sizes, positions and texts come from the resource file. The image key "Mandatory"
        /// set here is what LoadColumns assigns, and every event handler in this form is attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmColumnCollection));
            this.lvColumns = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageListTable = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUp = new System.Windows.Forms.Button();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.btnDown = new System.Windows.Forms.Button();
            this.lblComment = new System.Windows.Forms.Label();
            this.FrmColumnCollection_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lnkSavedValues = new System.Windows.Forms.LinkLabel();
            this.lnkDefaultValues = new System.Windows.Forms.LinkLabel();
            this._FrmColumnCollection_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FrmColumnCollection_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmColumnCollection_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel1.SuspendLayout();
            this.FrmColumnCollection_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // lvColumns
            // 
            resources.ApplyResources(this.lvColumns, "lvColumns");
            this.lvColumns.BackColor = System.Drawing.SystemColors.Window;
            this.lvColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvColumns.CheckBoxes = true;
            this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvColumns.FullRowSelect = true;
            this.lvColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvColumns.HideSelection = false;
            this.lvColumns.LabelEdit = true;
            this.lvColumns.MultiSelect = false;
            this.lvColumns.Name = "lvColumns";
            this.lvColumns.SmallImageList = this.imageListTable;
            this.lvColumns.UseCompatibleStateImageBehavior = false;
            this.lvColumns.View = System.Windows.Forms.View.Details;
            this.lvColumns.Resize += new System.EventHandler(this.lvColumns_Resize);
            this.lvColumns.SelectedIndexChanged += new System.EventHandler(this.lvColumns_SelectedIndexChanged);
            this.lvColumns.ItemCheck += new ItemCheckEventHandler(this.lvColumns_ItemCheck);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // imageListTable
            // 
            this.imageListTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTable.ImageStream")));
            this.imageListTable.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTable.Images.SetKeyName(0, "Hidden");
            this.imageListTable.Images.SetKeyName(1, "Visible");
            this.imageListTable.Images.SetKeyName(2, "Mandatory");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPrieview_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.ImageList = this.imageListButtons;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // imageListButtons
            // 
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, "ARW04DN.ICO");
            this.imageListButtons.Images.SetKeyName(1, "ARW04UP.ICO");
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.ImageList = this.imageListButtons;
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Name = "lblComment";
            // 
            // FrmColumnCollection_Fill_Panel
            // 
            this.FrmColumnCollection_Fill_Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.FrmColumnCollection_Fill_Panel.Controls.Add(this.ultraGroupBox3);
            this.FrmColumnCollection_Fill_Panel.Controls.Add(this.ultraGroupBox2);
            this.FrmColumnCollection_Fill_Panel.Controls.Add(this.ultraGroupBox1);
            this.FrmColumnCollection_Fill_Panel.Controls.Add(this.panel1);
            this.FrmColumnCollection_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.FrmColumnCollection_Fill_Panel, "FrmColumnCollection_Fill_Panel");
            this.FrmColumnCollection_Fill_Panel.Name = "FrmColumnCollection_Fill_Panel";
            // 
            // ultraGroupBox3
            // 
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.lblComment);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.lvColumns);
            this.ultraGroupBox2.Controls.Add(this.btnUp);
            this.ultraGroupBox2.Controls.Add(this.btnDown);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.lnkSavedValues);
            this.ultraGroupBox1.Controls.Add(this.lnkDefaultValues);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lnkSavedValues
            // 
            resources.ApplyResources(this.lnkSavedValues, "lnkSavedValues");
            this.lnkSavedValues.BackColor = System.Drawing.Color.Transparent;
            this.lnkSavedValues.LinkColor = System.Drawing.Color.White;
            this.lnkSavedValues.Name = "lnkSavedValues";
            this.lnkSavedValues.TabStop = true;
            this.lnkSavedValues.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSavedValues_LinkClicked);
            // 
            // lnkDefaultValues
            // 
            resources.ApplyResources(this.lnkDefaultValues, "lnkDefaultValues");
            this.lnkDefaultValues.BackColor = System.Drawing.Color.Transparent;
            this.lnkDefaultValues.LinkColor = System.Drawing.Color.White;
            this.lnkDefaultValues.Name = "lnkDefaultValues";
            this.lnkDefaultValues.TabStop = true;
            this.lnkDefaultValues.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDefaultValues_LinkClicked);
            // 
            // _FrmColumnCollection_Toolbars_Dock_Area_Left
            // 
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._FrmColumnCollection_Toolbars_Dock_Area_Left, "_FrmColumnCollection_Toolbars_Dock_Area_Left");
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.Name = "_FrmColumnCollection_Toolbars_Dock_Area_Left";
            this._FrmColumnCollection_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            // 
            // _FrmColumnCollection_Toolbars_Dock_Area_Right
            // 
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._FrmColumnCollection_Toolbars_Dock_Area_Right, "_FrmColumnCollection_Toolbars_Dock_Area_Right");
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.Name = "_FrmColumnCollection_Toolbars_Dock_Area_Right";
            this._FrmColumnCollection_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FrmColumnCollection_Toolbars_Dock_Area_Top
            // 
            this._FrmColumnCollection_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmColumnCollection_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmColumnCollection_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FrmColumnCollection_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._FrmColumnCollection_Toolbars_Dock_Area_Top, "_FrmColumnCollection_Toolbars_Dock_Area_Top");
            this._FrmColumnCollection_Toolbars_Dock_Area_Top.Name = "_FrmColumnCollection_Toolbars_Dock_Area_Top";
            this._FrmColumnCollection_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FrmColumnCollection_Toolbars_Dock_Area_Bottom
            // 
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._FrmColumnCollection_Toolbars_Dock_Area_Bottom, "_FrmColumnCollection_Toolbars_Dock_Area_Bottom");
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.Name = "_FrmColumnCollection_Toolbars_Dock_Area_Bottom";
            this._FrmColumnCollection_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FrmColumnCollection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FrmColumnCollection_Fill_Panel);
            this.Controls.Add(this._FrmColumnCollection_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FrmColumnCollection_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FrmColumnCollection_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FrmColumnCollection_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmColumnCollection";
            this.ShowIcon = false;
            this.panel1.ResumeLayout(false);
            this.FrmColumnCollection_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private LinkLabel lnkSavedValues;
        private LinkLabel lnkDefaultValues;
        /// <summary>
        /// Created with the components container, so it is disposed through Dispose along with the
        /// image lists.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Panel FrmColumnCollection_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmColumnCollection_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmColumnCollection_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmColumnCollection_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmColumnCollection_Toolbars_Dock_Area_Bottom;

        #endregion Vom Windows Form-Designer generierter Code
    }
}
