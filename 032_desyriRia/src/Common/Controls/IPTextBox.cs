/*
 * Edits an IPv4 address as four PartTextBox fields, each capped at 255, inside a bordered panel
 * with an optional pair of spin buttons. IPString joins the four NumericValues with dots, and its
 * setter splits a parsed address back into them; IP parses that string again. The spin buttons
 * step whichever field has focus, and they are enabled only while focus is inside the control.
 * OnSizeChanged pins the height to 25 and enforces a minimum width that depends on whether the
 * spin panel is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Summary description for IPTextBox.
	/// </summary>
	public class IPTextBox : System.Windows.Forms.UserControl
	{
		private bool mUpDownButtons;
		/// <summary>Designer</summary>
		[Category("Behavior"), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool UpDownButtons
		{
			get
			{
				return mUpDownButtons;
			}
			set
			{
				if (mUpDownButtons != value)
				{
					mUpDownButtons = value;
					// Showing the spin panel raises the minimum width from 160 to 184, so the size
					// is rechecked at once; for example, a control 170 wide becomes 184 when the
					// buttons are turned on.
					panel2.Visible = value;
					OnSizeChanged(new EventArgs());
				}
			}
		}

		/// <summary>Designer</summary>
		[Category("Data")]
		public string IPString
		{
			get
			{
				return string.Format("{0}.{1}.{2}.{3}", textBox1.NumericValue, textBox2.NumericValue, textBox3.NumericValue, textBox4.NumericValue);
			}
			set
			{
				// IPAddress.Parse throws on text it cannot parse, and since it runs before any
				// field is written, all four fields keep their old values.
				IPAddress ip = IPAddress.Parse(value);
				byte[] bytes = ip.GetAddressBytes();
				textBox1.NumericValue = bytes[0];
				textBox2.NumericValue = bytes[1];
				textBox3.NumericValue = bytes[2];
				textBox4.NumericValue = bytes[3];
			}
		}

		///<summary>
		/// Gets the ip
		/// </summary>
		[Browsable(false)]
		public IPAddress IP
		{
			get
			{
				// Each field holds a number from 0 to 255 (an empty field reads as 0), so the
				// joined text is a dotted IPv4 form such as 192.168.0.1.
				return IPAddress.Parse(IPString);
			}
		}

		public IPTextBox()
		{
			// This call is necessary for the windows forms designer.
			SetStyle(ControlStyles.FixedHeight, true);
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Designer



		private XpBorderPanel panel1;
		PartTextBox textBox1, textBox2, textBox3, textBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private XpThemeControl xpThemeControl2;
		private XpThemeControl xpThemeControl1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPTextBox));
				this.panel1 = new de.syriRia.Common.Controls.XpBorderPanel();
				this.panel2 = new System.Windows.Forms.Panel();
				this.xpThemeControl1 = new de.syriRia.Common.Controls.XpThemeControl();
				this.xpThemeControl2 = new de.syriRia.Common.Controls.XpThemeControl();
				this.textBox4 = new de.syriRia.Common.Controls.PartTextBox();
				this.label3 = new System.Windows.Forms.Label();
				this.label2 = new System.Windows.Forms.Label();
				this.label1 = new System.Windows.Forms.Label();
				this.textBox3 = new de.syriRia.Common.Controls.PartTextBox();
				this.textBox2 = new de.syriRia.Common.Controls.PartTextBox();
				this.textBox1 = new de.syriRia.Common.Controls.PartTextBox();
				this.panel1.SuspendLayout();
				this.panel2.SuspendLayout();
				this.SuspendLayout();
				// 
				// panel1
				// 
				this.panel1.BackColor = System.Drawing.SystemColors.Window;
				this.panel1.Controls.Add(this.panel2);
				this.panel1.Controls.Add(this.textBox4);
				this.panel1.Controls.Add(this.label3);
				this.panel1.Controls.Add(this.label2);
				this.panel1.Controls.Add(this.label1);
				this.panel1.Controls.Add(this.textBox3);
				this.panel1.Controls.Add(this.textBox2);
				this.panel1.Controls.Add(this.textBox1);
				resources.ApplyResources(this.panel1, "panel1");
				this.panel1.Name = "panel1";
				// 
				// panel2
				// 
				this.panel2.BackColor = System.Drawing.SystemColors.Window;
				this.panel2.Controls.Add(this.xpThemeControl1);
				this.panel2.Controls.Add(this.xpThemeControl2);
				resources.ApplyResources(this.panel2, "panel2");
				this.panel2.Name = "panel2";
				// 
				// xpThemeControl1
				// 
				resources.ApplyResources(this.xpThemeControl1, "xpThemeControl1");
				this.xpThemeControl1.ItemType = "Spin";
				this.xpThemeControl1.Name = "xpThemeControl1";
				this.xpThemeControl1.TabStop = false;
				this.xpThemeControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpThemeControl1_MouseDown);
				this.xpThemeControl1.UserPaintNonXp += new de.syriRia.Common.Controls.XpThemeControl.UserPaintNonXpHandler(this.xpThemeControl1_UserPaintNonXp);
				// 
				// xpThemeControl2
				// 
				resources.ApplyResources(this.xpThemeControl2, "xpThemeControl2");
				this.xpThemeControl2.ForeColor = System.Drawing.Color.Coral;
				this.xpThemeControl2.ItemPart = 2;
				this.xpThemeControl2.ItemType = "Spin";
				this.xpThemeControl2.Name = "xpThemeControl2";
				this.xpThemeControl2.TabStop = false;
				this.xpThemeControl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xpThemeControl2_MouseDown);
				this.xpThemeControl2.UserPaintNonXp += new de.syriRia.Common.Controls.XpThemeControl.UserPaintNonXpHandler(this.xpThemeControl2_UserPaintNonXp);
				// 
				// textBox4
				// 
				resources.ApplyResources(this.textBox4, "textBox4");
				this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox4.MaxValue = 255;
				this.textBox4.Name = "textBox4";
				this.textBox4.NumericValue = 0;
				// 
				// label3
				// 
				this.label3.BackColor = System.Drawing.SystemColors.Window;
				resources.ApplyResources(this.label3, "label3");
				this.label3.Name = "label3";
				// 
				// label2
				// 
				this.label2.BackColor = System.Drawing.SystemColors.Window;
				resources.ApplyResources(this.label2, "label2");
				this.label2.Name = "label2";
				// 
				// label1
				// 
				this.label1.BackColor = System.Drawing.SystemColors.Window;
				resources.ApplyResources(this.label1, "label1");
				this.label1.Name = "label1";
				// 
				// textBox3
				// 
				resources.ApplyResources(this.textBox3, "textBox3");
				this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox3.MaxValue = 255;
				this.textBox3.Name = "textBox3";
				this.textBox3.NumericValue = 0;
				// 
				// textBox2
				// 
				resources.ApplyResources(this.textBox2, "textBox2");
				this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox2.MaxValue = 255;
				this.textBox2.Name = "textBox2";
				this.textBox2.NumericValue = 0;
				// 
				// textBox1
				// 
				resources.ApplyResources(this.textBox1, "textBox1");
				this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.textBox1.MaxValue = 255;
				this.textBox1.Name = "textBox1";
				this.textBox1.NumericValue = 0;
				// 
				// IPTextBox
				// 
				this.Controls.Add(this.panel1);
				this.Name = "IPTextBox";
				resources.ApplyResources(this, "$this");
				this.Enter += new System.EventHandler(this.IPTextBox_Enter);
				this.Leave += new System.EventHandler(this.IPTextBox_Leave);
				this.panel1.ResumeLayout(false);
				this.panel2.ResumeLayout(false);
				this.ResumeLayout(false);

		}
		#endregion
		#endregion

		protected override void OnSizeChanged(EventArgs e)
		{
			// Setting Height calls this method again, and the second pass finds the height already
			// at 25 and stops. A null panel2 counts as hidden.
			Size fix = new Size(this.panel2 != null && this.panel2.Visible ? 184 : 160, 25);

			if (Height != fix.Height)
			{
				Height = fix.Height;
			}

			if (Width < fix.Width)
			{
				Width = fix.Width;
			}

			base.OnSizeChanged (e);

			panel1.Refresh();
		}

		private void xpThemeControl1_UserPaintNonXp(object sender, UserPaintNonXpEventArgs e)
		{
			// Draws the up arrow of the increment button by hand. The background darkens while
			// pressed, and a triangle 12 px wide has its base 2 px above the bottom and its apex 2
			// px below the top; a width of 20 gives a base from x 4 to 16 and the apex at x 10.
			e.Graphics.FillRectangle(new SolidBrush(e.CurrentState == States.Pressed ? SystemColors.ControlDark : SystemColors.Control), xpThemeControl1.ClientRectangle);
			e.Graphics.FillPolygon(e.CurrentState == States.Disabled ? Brushes.Gray: Brushes.Black
				, new Point[3]
					{ new Point((xpThemeControl1.ClientRectangle.Width - 12) / 2, xpThemeControl1.ClientRectangle.Height - 2)
						, new Point((xpThemeControl1.ClientRectangle.Width - 12) / 2 + 12, xpThemeControl1.ClientRectangle.Height - 2)
						, new Point(xpThemeControl1.ClientRectangle.Width / 2, 2)
					}
				, System.Drawing.Drawing2D.FillMode.Winding);
		}

		private  void xpThemeControl2_UserPaintNonXp(object sender, UserPaintNonXpEventArgs e)
		{
			// Mirrors the increment button's drawing to make a down arrow: the base runs 10 px
			// wide at y 3, and the apex sits 2 px above the bottom.
			e.Graphics.FillRectangle(new SolidBrush(e.CurrentState == States.Pressed ? SystemColors.ControlDark : SystemColors.Control), xpThemeControl2.ClientRectangle);
			e.Graphics.FillPolygon(e.CurrentState == States.Disabled ? Brushes.Gray: Brushes.Black
				, new Point[3]
					{ new Point((xpThemeControl2.ClientRectangle.Width - 12) / 2 + 1, 3)
					, new Point((xpThemeControl2.ClientRectangle.Width - 12) / 2 + 11, 3)
					, new Point(xpThemeControl2.ClientRectangle.Width / 2, xpThemeControl2.ClientRectangle.Height - 2)
				}
					, System.Drawing.Drawing2D.FillMode.Winding);
		}

		private void IPTextBox_Enter(object sender, System.EventArgs e)
		{
			// The spin buttons take clicks only while focus is somewhere inside this control.
			panel2.Enabled = true;
		}

		private void IPTextBox_Leave(object sender, System.EventArgs e)
		{
			panel2.Enabled = false;
		}

		private void xpThemeControl1_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the first focused PartTextBox is stepped. Nothing happens at MaxValue, because
			// the NumericValue setter throws outside the range.
			foreach (Control c in panel1.Controls)
			{
				if (c is PartTextBox && c.Focused)
				{
					// Fehlerabfangen ist ziemlich schwierig, da es eh schon abgefangen wird.
					// Es wird aber abgefangen.
					PartTextBox myBox = (PartTextBox)c;
					if (myBox.NumericValue >= myBox.MaxValue) break;
					myBox.NumericValue++;
					break;
				}
			}
		}

		private void xpThemeControl2_MouseDown(object sender, MouseEventArgs e)
		{
			foreach (Control c in panel1.Controls)
			{
				if (c is PartTextBox && c.Focused)
				{
					// Fehlerabfangen ist ziemlich schwierig, da es eh schon abgefangen wird.
					// Es wird aber abgefangen.
					PartTextBox myBox = (PartTextBox)c;
					// Stops at MinValue, which stays 0 for these fields.
					if (myBox.NumericValue <= myBox.MinValue) break;
					myBox.NumericValue--;
					break;
				}
			}
		}
	}
}
