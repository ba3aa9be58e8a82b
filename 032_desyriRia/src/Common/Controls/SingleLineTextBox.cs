/*
 * Wraps a borderless TextBox in a bordered panel with an optional "..." button and passes the
 * inner box's events on as if they came from this control. Pressing the button hands the current
 * text to SingleLineTextBoxExternEvent and writes the handler's returned string back into the box.
 * OnSizeChanged pins the height to 25 and gives the inner box the width that remains.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
	/// <summary>
	/// Summary description for SingleLineTextBox.
	/// </summary>
	public class SingleLineTextBox : System.Windows.Forms.UserControl
	{
		private AdditionButtonsEnum mAdditionalButtons = AdditionButtonsEnum.None;
		/// <summary>Designer</summary>
		[Category("Behavior"), DefaultValue(DateTextBox.AdditionButtonsEnum.None), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AdditionButtonsEnum AdditionalButtons
		{
			get
			{
				return mAdditionalButtons;
			}
			set
			{
				if (mAdditionalButtons != value)
				{
					mAdditionalButtons = value;

					// Both parts are hidden first, so only UserFunctionButton shows them. The
					// resize that follows gives the 22 px freed or taken back to the text box.
					this.panel2.Visible = false;
					this.button1.Visible = false;
					
					switch (mAdditionalButtons)
					{
						case AdditionButtonsEnum.UserFunctionButton:
							this.button1.Visible = true;
							this.panel2.Visible = true;
							break;
					}

					OnSizeChanged(new EventArgs());
				}
			}
		}


		#region Designer
		private de.syriRia.Common.Controls.XpBorderPanel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel2;
		private de.syriRia.Common.Controls.Button button1;
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// Initializes a new Instance of SingleLineTextBox.
		/// </summary>
		public SingleLineTextBox()
		{
			// This call is necessary for the windows forms designer.
			InitializeComponent();
		}

		#region Component Designer generated code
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleLineTextBox));
			this.panel1 = new de.syriRia.Common.Controls.XpBorderPanel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button1 = new de.syriRia.Common.Controls.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Name = "panel1";
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnlyChanged += new System.EventHandler(this.textBox1_ReadOnlyChanged);
			this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.textBox1.Validated += new System.EventHandler(this.textBox1_Validated);
			this.textBox1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox1_Validating);
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.Controls.Add(this.button1);
			this.panel2.Name = "panel2";
			// 
			// button1
			// 
			this.button1.Caption = "...";
			this.button1.ItemType = "Button";
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
			// 
			// SingleLineTextBox
			// 
			this.Controls.Add(this.panel1);
			this.Name = "SingleLineTextBox";
			resources.ApplyResources(this, "$this");
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		protected override void OnSizeChanged(EventArgs e)
		{
			// The button panel takes 22 px and the border keeps 8 more; a width of 200 gives the
			// text box 170 with the button and 192 without. Setting Height calls this method
			// again, and that second pass leaves the height alone.
			Size fix = new Size(this.panel2 != null && this.panel2.Visible ? this.Size.Width - 22 : this.Size.Width, 25);

			if (Height != fix.Height)
			{
				Height = fix.Height;
			}

			textBox1.Width = fix.Width - 8;

			base.OnSizeChanged (e);

			panel1.Refresh();
		}


		/// <summary>Designer</summary>
		[Category("Behavior"), DefaultValue(DateTextBox.AdditionButtonsEnum.None), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool ReadOnly
		{
			get
			{
				return textBox1.ReadOnly;
			}
			set
			{
				// Reads and writes go straight to the inner box, so changes fire ReadOnlyChanged
				// through textBox1_ReadOnlyChanged.
				textBox1.ReadOnly = value;
			}
		}

		/// <summary>Designer</summary>
		public enum AdditionButtonsEnum
		{
			None = 0,
			UserFunctionButton = 1,
		}

		
		/// <summary>Designer</summary>
		public event SingleLineTextBoxExternEventHandler SingleLineTextBoxExternEvent;

		private void OnSingleLineTextBoxExtern(string text)
		{
			if (this.SingleLineTextBoxExternEvent != null)
			{
				// Runs only when there is a subscriber. With several subscribers, the string
				// returned by the last one becomes the text.
				textBox1.Text = this.SingleLineTextBoxExternEvent(text);
			}
		}

		private void button1_MouseDown(object sender, MouseEventArgs e)
		{
			this.OnSingleLineTextBoxExtern(textBox1.Text);
		}

		#region Events of textBox1
		private void textBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Raises this control's own Validating, Validated, KeyDown, KeyPress and KeyUp so
			// handlers attached to the wrapper see the inner box's activity.
			this.OnValidating (e);
		}

		private void textBox1_Validated(object sender, System.EventArgs e)
		{
			this.OnValidated (e);
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (TextChanged != null)
			{
				// Raised again through the events declared below, with this control as the sender
				// instead of the inner TextBox.
				TextChanged(this, e);
			}
		}

		private void textBox1_ReadOnlyChanged(object sender, System.EventArgs e)
		{
			if (ReadOnlyChanged != null)
			{
				ReadOnlyChanged(this, e);
			}
		}

		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.OnKeyDown (e);
		}

		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.OnKeyPress (e);
		}

		private void textBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.OnKeyUp (e);
		}
		#endregion
		#region Public events
		public event System.EventHandler ReadOnlyChanged;
		public event System.EventHandler TextChanged;
		#endregion
	}
}
