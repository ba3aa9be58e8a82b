/*
 * Modal dialog that lists servers with host, IP, port, service name and command groups. Each row's
 * Tag holds its BroadcastAnswer. The caller fills the rows through Add, shows the form and reads
 * SelectedAnswer once DialogResult is OK. Closing in any other way asks the user to confirm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using de.syriRia.Common;
using static de.syriRia.Common.Utility;

namespace de.syriRia.Net
{
	public class frmServerList : System.Windows.Forms.Form
	{
		#region Private Member

		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.ComponentModel.Container components = null;

		#endregion

		public frmServerList()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	
			// InitializeComponent adds one item from the resource file. Clearing it leaves only
			// the rows added through Add.
			listView1.Items.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				} //end-if

			} //end-if
	
			base.Dispose(disposing);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Yes on the confirmation closes the form with Cancel. No cancels the close, and the
			// dialog stays open.
			if (this.DialogResult != DialogResult.OK)
			{
				DialogResult t = Common.MsgBox.Show(this, ResourceManager.GetResourceString("strReallyExit", CustomerSettings.ProductName),
					CustomerSettings.ProductName,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
				if (t == DialogResult.Yes)
				{
						this.DialogResult = DialogResult.Cancel;
				} //end-if
				else
				{
					e.Cancel = true;
				} //end-else
			} //end-if

			base.OnClosing(e);
		}

		#region InitializeComponent
		#region Vordefinierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerList));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.butOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listView1
			// 
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader1,
																						 this.columnHeader2,
																						 this.columnHeader3,
																						 this.columnHeader4,
																						 this.columnHeader5});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					   ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView1.Items")))});
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// frmServerList
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.listView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmServerList";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Public

		/// <summary>
		/// Returns null unless exactly one row is selected and its Tag is a BroadcastAnswer.
		/// </summary>
		public BroadcastAnswer SelectedAnswer
		{
			get
			{
				BroadcastAnswer a = null;
				if (listView1.SelectedItems.Count == 1)
				{
					a = listView1.SelectedItems[0].Tag as BroadcastAnswer;
				} //end-if
				return a;
			}
		}

		public int ServerCount
		{
			get
			{
				return listView1.Items.Count;
			}
		}

		/// <summary>
		/// Values go into the five columns in header order, with host as the main item text.
		/// </summary>
		public void Add(string host, string ip, string port, string serviceName, string cmdGroups, BroadcastAnswer answer)
		{
			ListViewItem li = listView1.Items.Add(host);
			li.SubItems.Add(ip);
			li.SubItems.Add(port);
			li.SubItems.Add(serviceName);
			li.SubItems.Add(cmdGroups);
			li.Tag = answer;
		}
		#endregion

		#region Private Members

		private void button1_Click(object sender, System.EventArgs e)
		{
			if (listView1.SelectedItems.Count == 0)
			{
				DoNoServerMsg();
				return;
			}

			// Setting OK before hiding lets OnClosing skip its exit confirmation.
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		private void DoNoServerMsg()
		{
			DialogResult dr = Common.MsgBox.Show(this, 
				ResourceManager.GetResourceString("strNoServerReallyExit", CustomerSettings.ProductName),
				CustomerSettings.ProductName,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			// Yes ends the dialog with Cancel. No leaves it open for a selection.
			if (dr == DialogResult.Yes)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Hide();
			}
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a row acts like pressing OK, with that row selected.
			if (listView1.SelectedItems.Count == 1)
			{
				button1_Click(null, null);
			} //end-if
		}

		#endregion
	}
}
