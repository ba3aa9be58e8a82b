/*
 * Base dialog for the patient and place lists, wrapping a single ctlDBObjectList and passing
 * button captions and enabled states through to it. Each list button either records a request flag
 * and sets DialogResult to OK, or raises ButtonPressed with a button index from 0 to 3. Which one
 * happens depends on ExternalPractice, the Add2 button meaning and ZugangsMode. Init must be
 * supplied by a derived form. Column widths are copied when the form closes, so callers can read
 * them after the dialog has gone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using de.syriRia.Net;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Grund-Klasse für PatientList- und Orte-Dialog.
	/// </summary>
	[ComVisible(true)]
	[ComSourceInterfaces(typeof(ButtonPressedEvents))]
	public class frmDBObjectList : frmCloseable
	{
		private System.ComponentModel.IContainer components = null;
		protected ctlDBObjectList ctlDBObjectList1;

		public event ButtonPressedEventHandler ButtonPressed;

		#region properties

		public string TxtBtnCancel { set { ctlDBObjectList1.TxtBtnCancel = value; } }
		public string TxtBtnOK { set { ctlDBObjectList1.TxtBtnOK = value; } }

		public string TxtBtnAdd0 { set { ctlDBObjectList1.TxtBtnAdd0 = value; } }
		public string TxtBtnAdd1 { set { ctlDBObjectList1.TxtBtnAdd1 = value; } }
		public string TxtBtnAdd2 { set { ctlDBObjectList1.TxtBtnAdd2 = value; } }
		public string TxtBtnMVZ0 { set { ctlDBObjectList1.TxtBtnMVZ0 = value; } }
		public string TxtBtnMVZ1 { set { ctlDBObjectList1.TxtBtnMVZ1 = value; } }

		public string TxtLblSearch { set { ctlDBObjectList1.TxtLblSearch = value; } }

		public bool EnabledBtnAdd0 { set { ctlDBObjectList1.EnabledBtnAdd0 = value; } }
		public bool EnabledBtnAdd1 { set { ctlDBObjectList1.EnabledBtnAdd1 = value; } }
		public bool EnabledBtnAdd2 { set { ctlDBObjectList1.EnabledBtnAdd2 = value; } }
		public bool EnabledBtnMVZ0 { set { ctlDBObjectList1.EnabledBtnMVZ0 = value; } }
		public bool EnabledBtnMVZ1 { set { ctlDBObjectList1.EnabledBtnMVZ1 = value; } }

		public bool ExternalPractice { get { return ctlDBObjectList1.ExternalPractice; } }

		public bool WantsPatientUpdate { get; private set; }
		public bool WantsPatientCreation { get; private set; }
		public bool WantsMVZOwnPractice { get; private set; }
		public bool WantsMVZShowAppointments { get; private set; }

		public ZugangsModeConstant ZugangsMode { get { return ctlDBObjectList1.ZugangsMode; } }

		public string SearchText 
		{
			get	{	return ctlDBObjectList1.SearchText;	}
		}

		public virtual string SelectedObjectXMLStr
		{
			get
			{
				return ctlDBObjectList1.SelectedObjectXMLStr; ;
			}
		}

		/// <summary>
		/// Copy of the column widths taken in OnFormClosed; it is null until the form has closed
		/// once.
		/// </summary>
		private List<int> ColumnWidths { get; set; }

		#endregion

		#region Con/Destructors
		public frmDBObjectList()
		{
			// wichtig, damit Icons und XP_Style in Meldungsfenster geladen werden
			Application.EnableVisualStyles();
			// Visual styles are enabled and pending messages are processed before the controls are
			// built.
			Application.DoEvents();

			InitializeComponent();
			// Runs after InitializeComponent, because ctlDBObjectList1 only exists once that call
			// has created it. Enter and Escape then trigger the control's OK and Cancel buttons.
			this.CancelButton = ctlDBObjectList1.CancelButton;
			this.AcceptButton = ctlDBObjectList1.AcceptButton;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //Set default double-buffered style
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region public

		/// <summary>
		/// Setzt die Mitte des Dialogs on pixel
		/// </summary>
		/// <param name="CenterX"></param>
		/// <param name="CenterY"></param>
		public void SetCenterParent(int CenterX, int CenterY)
		{
			try
			{
				// Subtracts half the form size from the given centre; for example a centre of
				// (800, 600) and a 400×300 form give the location (600, 450). A Win32Exception is
				// swallowed.
				SetLocation(CenterX - (this.Width / 2), CenterY - (this.Height / 2));
			}
			catch (Win32Exception w)
			{
				string s = w.Message;
			}
		}

		public void SetSize(int w, int h)
		{
			this.Size = new System.Drawing.Size(w, h);
		}

		public void SetLocation(int x, int y)
		{
			this.Location = new System.Drawing.Point(x, y);
		}

		/// <summary>
		/// The base version always fails with an error text, so a derived form must override Init
		/// to configure the list.
		/// </summary>
		public virtual bool Init(ServiceProviderWrapper connector, string searchText, bool externalPractice, ZugangsModeConstant zugangsMode, out string error)
		{
			error = "Must be Inited from a derived class.";
			return false;
		}

		/// <summary>
		/// Reinit mit bisherigem Fensterstatus
		/// </summary>
		/// <param name="searchText"></param>
		/// <returns></returns>
		public bool ReInit(ServiceProviderWrapper connector, string searchText, out string error)
		{
			// Reuses the external-practice flag and access mode already held by the control, so
			// only the connector and the search text change.
			return this.Init(connector, searchText, ctlDBObjectList1.ExternalPractice, ctlDBObjectList1.ZugangsMode, out error);
		}

		public int ColumnCount()
		{
			return ctlDBObjectList1.ColumnCount;
		}

		public int GetColumnWidth(int column)
		{
			int ret = -1;

			// Returns -1 before the first close, or for an index outside the saved list; with 3
			// saved widths, column 3 gives -1. SetColumnWidth, unlike this, acts on the live
			// control.
			if (this.ColumnWidths != null && column >= 0 && column < this.ColumnWidths.Count)
			{
				ret = ColumnWidths[column];
			}

			return ret;
		}

		public void SetColumnWidth(int column, int width)
		{
			ctlDBObjectList1.SetColumnWidth(column, width);
		}

		#endregion

		#region private

		/// <summary>
		/// Raises ButtonPressed with the current selection XML and search text; the other values
		/// start as false, "" and NoAction. Nothing is raised when there are no subscribers.
		/// </summary>
		protected void OnButtonClick(int btnIndex)
		{
			string XmlString = this.SelectedObjectXMLStr;
			bool update = false;
			string strData = "";
			ListActionCS listAction = ListActionCS.NoAction;

			if (ButtonPressed != null)
			{
				ButtonPressed(new ButtonPressedEventArgs(btnIndex, ctlDBObjectList1.SearchText, ref XmlString, ref update, ref strData, ref listAction));
			}
		}

		private void ctlDBObjectListAlt1_BtnAdd0Pressed(object sender, EventArgs e)
		{
			// For an external practice, Add0 becomes a patient-creation request that ends the
			// dialog; otherwise it is forwarded as button 0.
			if (ExternalPractice)
			{
				this.WantsPatientCreation = true;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				OnButtonClick(0);
			}
		}

		private void ctlDBObjectListAlt1_BtnAdd1Pressed(object sender, EventArgs e)
		{
			if (this.ExternalPractice)
			{
				this.WantsPatientUpdate = true;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				OnButtonClick(1);
			}
		}

		private void ctlDBObjectListAlt1_BtnAdd2Pressed(object sender, EventArgs e)
		{
			// Add2 ends the dialog with a creation request only when the control marks it as the
			// new-patient button; any other meaning is forwarded as button 2.
			if (ctlDBObjectList1.MeaningOffAdd2 == ButtonMeaningConstants.BtnNewPatient)
			{
				//"Neuer Patient"
				this.WantsPatientCreation = true;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				//"Neuen Ort anlegen"
				OnButtonClick(2);
			}
		}

		private void ctlDBObjectList1_BtnMVZ0Pressed(object sender, EventArgs e)
		{
			// In the two F2 access modes, MVZ0 ends the dialog as an own-practice request; in
			// every other mode it is forwarded as button 3.
			if (this.ZugangsMode == ZugangsModeConstant.PraxisAuswahlmitF2 || 
				  this.ZugangsMode == ZugangsModeConstant.ZugewiesenePraxismitF2)
			{
				this.WantsMVZOwnPractice = true;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				OnButtonClick(3);
			}
		}

		private void ctlDBObjectList1_BtnMVZ1Pressed(object sender, EventArgs e)
		{
			// MVZ1 always ends the dialog with a show-appointments request, whatever the mode.
			this.WantsMVZShowAppointments = true;
			this.DialogResult = DialogResult.OK;
		}

		private void ctlDBObjectListAlt1_BtnCancelPressed(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Setting DialogResult closes a form shown with ShowDialog but not one shown with
			// Show, so a modeless form is closed here explicitly.
			if (this.IsNonModal) this.Close();
		}

		private void ctlDBObjectListAlt1_BtnOKPressed(object sender, EventArgs e)
		{
			// Cleared so that a request flag set earlier does not turn a plain selection into a
			// create, update or MVZ request.
			this.WantsPatientUpdate = false;
			this.WantsPatientCreation = false;
			this.WantsMVZOwnPractice = false;
			this.WantsMVZShowAppointments = false;
			this.DialogResult = DialogResult.OK;
			if (this.IsNonModal) this.Close();
		}

		private void frmDBObjectList_Activated(object sender, EventArgs e)
		{
			ctlDBObjectList1.SetSearchBoxFocus();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Widths are saved before base.OnFormClosed runs and raises Closed, so Closed handlers
			// can already read them through GetColumnWidth.
			ColumnWidths = new List<int>();
			for (int i = 0; i < ctlDBObjectList1.ColumnCount; i++)
			{
				this.ColumnWidths.Add(ctlDBObjectList1.GetColumnWidth(i));
			}

			base.OnFormClosed(e);
		}

		#endregion

		private void frmDBObjectList_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Escape before the child controls do. Only DialogResult
			// is set here, which ends a modal dialog but leaves a modeless form open.
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void InitializeComponent()
		{
			this.ctlDBObjectList1 = new ctlDBObjectList();
			this.SuspendLayout();
			// 
			// ctlDBObjectList1
			// 
			this.ctlDBObjectList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlDBObjectList1.Location = new System.Drawing.Point(12, 12);
			this.ctlDBObjectList1.Margin = new System.Windows.Forms.Padding(4);
			this.ctlDBObjectList1.Name = "ctlDBObjectList1";
			this.ctlDBObjectList1.SearchText = null;
			this.ctlDBObjectList1.Size = new System.Drawing.Size(531, 376);
			this.ctlDBObjectList1.TabIndex = 0;
			this.ctlDBObjectList1.BtnAdd0Pressed += new System.EventHandler(this.ctlDBObjectListAlt1_BtnAdd0Pressed);
			this.ctlDBObjectList1.BtnAdd1Pressed += new System.EventHandler(this.ctlDBObjectListAlt1_BtnAdd1Pressed);
			this.ctlDBObjectList1.BtnAdd2Pressed += new System.EventHandler(this.ctlDBObjectListAlt1_BtnAdd2Pressed);
			this.ctlDBObjectList1.BtnMVZ0Pressed += new System.EventHandler(this.ctlDBObjectList1_BtnMVZ0Pressed);
			this.ctlDBObjectList1.BtnMVZ1Pressed += new System.EventHandler(this.ctlDBObjectList1_BtnMVZ1Pressed);
			this.ctlDBObjectList1.BtnOKPressed += new System.EventHandler(this.ctlDBObjectListAlt1_BtnOKPressed);
			this.ctlDBObjectList1.BtnCancelPressed += new System.EventHandler(this.ctlDBObjectListAlt1_BtnCancelPressed);
			// 
			// frmDBObjectList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(555, 400);
			this.Controls.Add(this.ctlDBObjectList1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.Name = "frmDBObjectList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "frmPatientList";
			this.Activated += new System.EventHandler(this.frmDBObjectList_Activated);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDBObjectList_KeyDown);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Snapshot of the button index, search text, selection XML and action values handed to
	/// ButtonPressed subscribers.
	/// </summary>
	[ComVisible(true)]
	public class ButtonPressedEventArgs : System.EventArgs
	{
		public int BtnIndex { get; private set; }
		public string SearchText { get; private set; }
		public string SelectedObjectXMLStr { get; private set; }
		public bool Update { get; private set; }
		public string StrData { get; private set; }
		public ListActionCS Action { get; private set; }

		public ButtonPressedEventArgs(int btnIndex, string searchText, ref string selectedObjectXMLStr, ref bool update, ref string strData, ref ListActionCS action)
		{
			this.BtnIndex = btnIndex;
			this.SearchText = searchText;
			this.SelectedObjectXMLStr = selectedObjectXMLStr;
			this.Update = update;
			this.StrData = strData;
			this.Action = action;
		}
	}
}
