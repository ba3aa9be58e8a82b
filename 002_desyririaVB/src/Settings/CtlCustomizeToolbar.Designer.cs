namespace de.syriria.VB.Settings
{
    partial class CtlCustomizeToolbar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvElements = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvElements
            // 
            this.lvElements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvElements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvElements.FullRowSelect = true;
            this.lvElements.GridLines = true;
            this.lvElements.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvElements.HideSelection = false;
            this.lvElements.Location = new System.Drawing.Point(0, 0);
            this.lvElements.MultiSelect = false;
            this.lvElements.Name = "lvElements";
            this.lvElements.ShowGroups = false;
            this.lvElements.Size = new System.Drawing.Size(150, 150);
            this.lvElements.TabIndex = 0;
            this.lvElements.UseCompatibleStateImageBehavior = false;
            this.lvElements.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 120;
            // 
            // CtlCustomizeToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvElements);
            this.Name = "CtlCustomizeToolbar";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvElements;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
