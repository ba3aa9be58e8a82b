/*
 * Patient-list dialog that points the shared list control at the patient commands and the
 * PatientGetter deserializer, then initialises it with DBPatientListInfo. The ColumnKey properties
 * give COM callers the enum names for the name, birth-date and ID columns.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using de.syriRia.Settings;

namespace de.syriRia.PatListClient
{
	[ComVisible(true)]
	public class frmPatientList : frmDBObjectList
	{
		#region Konstruktor
		public frmPatientList() : base() { }
		#endregion

		#region public
		public string ColumnKey_Name
		{
			get
			{
				return ColumnKeys.COL_NAME.ToString();
			}
		}
		public string ColumnKey_Birth
		{
			get
			{
				return ColumnKeys.COL_BIRTH.ToString();
			}
		}
		public string ColumnKey_ID
		{
			get
			{
				return ColumnKeys.COL_ID.ToString();
			}
		}
		#endregion

		#region protected
		public override bool Init(de.syriRia.Net.ServiceProviderWrapper connector, string searchText, bool externalPractice, ZugangsModeConstant zugangsMode, out string error)
		{
			IDBObjectListInfo info = new DBPatientListInfo();

			// The command names and the deserializer are assigned before ctlDBObjectList1.Init,
			// which takes them from the control.
			ctlDBObjectList1.GetObjectIDListCmd = "PATIENTIDLIST";
			ctlDBObjectList1.GetObjectsCmd = "GETPATIENTS";
			ctlDBObjectList1.LoadObjectCmd = "LOADPATIENT";
			ctlDBObjectList1.SearchCmd = "SEARCHPATIENT";
			ctlDBObjectList1.DBObjectDeserializer = new PatientGetter();
			bool ret = ctlDBObjectList1.Init(connector, info, searchText, externalPractice, zugangsMode, out error);

			if (!ret)
			{
				// The error text from the control's Init is shown to the user in a warning box
				// before false is returned.
				string msg = String.Format("Beim Initialisieren der Patientenliste ist ein Fehler aufgetreten:\r\n{0}", error);
				MessageBox.Show(this, msg, "MEDorganizer-Patientenliste", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return ret;
		}
		#endregion

		#region private

		/// <summary>
		/// Widens the list control to 569 pixels and the client area to 593 pixels, 38 wider than
		/// the base layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmPatientList
			// 
			this.ctlDBObjectList1.Size = new System.Drawing.Size(569, 376);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(593, 400);
			this.Name = "frmPatientList";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
