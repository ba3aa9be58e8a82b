/*
 * Place-list dialog that points the shared list control at the place commands and the place
 * deserializer, then initialises it. The ColumnKey properties give COM callers the enum names,
 * such as "COL_NAME", to use as column keys.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace de.syriRia.PatListClient
{
	[ComVisible(true)]
	public class frmOrtList : frmDBObjectList
	{
		#region Konstruktor
		public frmOrtList() : base() { }
		#endregion

		#region public
		public string ColumnKey_Name
		{
			get
			{
				return ColumnKeys.COL_NAME.ToString();
			}
		}
		public string ColumnKey_ZIPCode
		{
			get
			{
				return ColumnKeys.COL_ZIPCODE.ToString();
			}
		}
		#endregion

		#region protected
		public override bool Init(de.syriRia.Net.ServiceProviderWrapper connector, string searchText, bool externalPractice, ZugangsModeConstant zugangsMode, out string error)
		{
			IDBObjectListInfo info = new DBOrteListInfo();

			// The command names and the deserializer must be set before the control's Init runs,
			// since Init takes them from the control.
			ctlDBObjectList1.GetObjectIDListCmd = "ORTIDLIST";
			ctlDBObjectList1.GetObjectsCmd = "GETORTE";
			ctlDBObjectList1.LoadObjectCmd = "LOADORT";
			ctlDBObjectList1.SearchCmd = "SEARCHORT";
			ctlDBObjectList1.DBObjectDeserializer = new OrtGetter();
			bool ret = ctlDBObjectList1.Init(connector, info, searchText, externalPractice, zugangsMode, out error);

			if (!ret)
			{
				// On failure the user sees the control's error text in a warning box, and the
				// method still returns false.
				string msg = String.Format("Beim Initialisieren der Ortliste ist ein Fehler aufgetreten:\r\n{0}", error);
				MessageBox.Show(this, msg, "MEDorganizer-Ortliste", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return ret;
		}
		#endregion
	}
}
