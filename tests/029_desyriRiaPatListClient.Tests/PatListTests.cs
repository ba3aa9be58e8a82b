// Tests of the patient and place list dialogs (029) as the front end joins them, against a stand-in scheduler server.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using de.syriRia.Net;
using de.syriRia.PatListClient;
using Xunit;

namespace Tests
{
	public class PatListTests
	{
		/// <summary>
		/// Rows are ID, name and first name; the array order 3, 1, 2 is both the order in which
		/// PATIENTIDLIST hands out IDs and the order in which GETPATIENTS returns rows.
		/// </summary>
		private static readonly string[][] Patienten =
		{
			new[] { "3", "Albers", "Jan" }, new[] { "1", "Muster", "Anna" }, new[] { "2", "Zander", "Eva" }
		};

		/// <summary>
		/// Answers each received command by its first element, the command word; any command not
		/// listed below gets Unbekannt.
		/// </summary>
		private static string[] PatientServer(string[] z)
		{
			switch (z[0])
			{
				case "PATIENTIDLIST": return SchedulerServerStandIn.Ok(Patienten.Select(p => p[0]).ToArray());
				case "GETPATIENTS":
					// z[1] is a comma-separated ID list; rows come back in table order, not
					// request order, with every field closed by the "/>" separator and the
					// trailing fields filled with fixed values.
					return SchedulerServerStandIn.Ok(Patienten.Where(p => z[1].Split(',').Contains(p[0]))
						.Select(p => "<PatlistPatient/>" + p[0] + "/>" + p[1] + "/>" + p[2] + "/>0/>0/>False/>False/>False/>False/>").ToArray());
				case "SEARCHPATIENT":
					// z[3] holds the search text and the first name starting with it wins, so "Mu"
					// finds ID 1; no hit yields an empty string.
					string[] treffer = Patienten.FirstOrDefault(p => p[1].StartsWith(z[3]));
					return SchedulerServerStandIn.Ok(treffer == null ? "" : "<clPatient/>" + treffer[0] + "/>" + treffer[1] + "/>" + treffer[2] + "/>");
				// Echoes the requested ID with a fixed text, so a test can tell which patient the
				// form loaded after a search.
				case "LOADPATIENT": return SchedulerServerStandIn.Ok("<clPatient/>" + z[1] + "/>geladen/>");
				default: return SchedulerServerStandIn.Unbekannt();
			}
		}

		/// <summary>
		/// Reads the form's private list control by field name through reflection; if the field is
		/// renamed, GetField returns null and the call throws.
		/// </summary>
		private static ctlDBObjectList Liste(frmDBObjectList form)
		{
			return (ctlDBObjectList)typeof(frmDBObjectList).GetField("ctlDBObjectList1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Connects on loopback to the port the server listens on and fails the test at once if no
		/// connection was made, before any dialog uses it.
		/// </summary>
		private static ServiceProviderWrapper Verbinde(SchedulerServerStandIn server)
		{
			ServiceProviderWrapper connector = new ServiceProviderWrapper();
			connector.Connect("localhost", "127.0.0.1", server.Port);
			Assert.True(connector.IsConnected);
			return connector;
		}

		[Fact]
		public void frmPatientList_ListsSearchesAndHandsSelectedPatient()
		{
			using (SchedulerServerStandIn server = new SchedulerServerStandIn(PatientServer))
			using (frmPatientList form = new frmPatientList())
			{
				string error;
				Assert.True(form.Init(Verbinde(server), "", false, ZugangsModeConstant.Standard, out error), error);
				form.Show();
				// The list is virtual: VirtualListSize is the number of IDs from PATIENTIDLIST, 3
				// here, and Items[1] is the row for ID 1, which is second in both the ID list and
				// the table.
				ListView liste = Liste(form).Controls.OfType<ListView>().Single();
				Assert.Equal(3, liste.VirtualListSize);
				Assert.Equal("Muster", liste.Items[1].Text);
				Assert.Equal("", form.SelectedObjectXMLStr);   // empty search text: nothing selected

				// Setting SearchText runs SEARCHPATIENT and then LOADPATIENT for the hit, all
				// before the next assert, so the selection is the loaded record for ID 1.
				Liste(form).SearchText = "Mu";
				Assert.Equal("<clPatient/>1/>geladen/>", form.SelectedObjectXMLStr);

				Liste(form).SearchText = "Xaver";              // no match: selection cleared
				Assert.Equal("", form.SelectedObjectXMLStr);
				// Text without digits is searched in the name column; the command carries the
				// column at index 1 and the text at index 3.
				Assert.Contains(server.Befehle, b => b[0] == "SEARCHPATIENT" && b[1] == "COL_NAME" && b[3] == "Xaver");
				form.Close();
			}
		}

		[Fact]
		public void frmOrtList_ListsPlacesSortedByZipCodeForDigits()
		{
			using (SchedulerServerStandIn server = new SchedulerServerStandIn(z =>
				z[0] == "ORTIDLIST" ? SchedulerServerStandIn.Ok("7")
				: z[0] == "GETORTE" ? SchedulerServerStandIn.Ok("<OrtListOrt/>7/>Köln/>50667/>0221/>NRW/>D/>")
				: z[0] == "SEARCHORT" ? SchedulerServerStandIn.Ok("<clOrt/>7/>Köln/>50667/>0221/>NRW/>D/>")
				: z[0] == "LOADORT" ? SchedulerServerStandIn.Ok("<clOrt/>7/>Köln/>50667/>0221/>NRW/>D/>")
				: SchedulerServerStandIn.Unbekannt()))
			using (frmOrtList form = new frmOrtList())
			{
				string error;
				// The initial search text is all digits, so the dialog lists by the zip-code
				// column and has already selected the place once it is shown.
				Assert.True(form.Init(Verbinde(server), "506", false, ZugangsModeConstant.Standard, out error), error);
				form.Show();
				Assert.Equal("<clOrt/>7/>Köln/>50667/>0221/>NRW/>D/>", form.SelectedObjectXMLStr);
				Assert.Contains(server.Befehle, b => b[0] == "ORTIDLIST" && b[1] == "COL_ZIPCODE");
			}
		}

		/// <summary>DBObjectListInfo.cs:185 matched any text ending in digits.</summary>
		[Fact]
		public void DBOrteListInfo_PlaceNameWithDigits_SortsByName()
		{
			// Text with letters and a trailing digit keeps the name column, unlike the all-digit
			// text in the test above.
			Assert.Equal(ColumnKeys.COL_NAME, new DBOrteListInfo().GetSortColumnFromSearchText("Ort 1"));
		}

		/// <summary>frmDBObjectList.cs:295-306 skipped base.OnFormClosed, so FormClosed never fired.</summary>
		[Fact]
		public void frmDBObjectList_Close_RaisesFormClosed()
		{
			using (frmOrtList form = new frmOrtList())
			{
				bool closed = false;
				// The handler is attached before Show so that the flag records the event raised by
				// Close.
				form.FormClosed += (s, e) => closed = true;
				form.Show();
				form.Close();
				Assert.True(closed);
			}
		}

		/// <summary>
		/// Looks up a private Button of the list control by field name and clicks it; PerformClick
		/// raises Click only when the button can be selected, so the form is shown first.
		/// </summary>
		private static void Druecke(frmDBObjectList form, string knopf)
		{
			((Button)typeof(ctlDBObjectList).GetField(knopf, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Liste(form))).PerformClick();
		}

		/// <summary>frmDBObjectList.cs:240 set WantsPatientUpdate for the "new patient" button.</summary>
		[Fact]
		public void frmPatientList_NewPatientButton_AsksForCreation()
		{
			using (SchedulerServerStandIn server = new SchedulerServerStandIn(PatientServer))
			using (frmPatientList form = new frmPatientList())
			{
				string error;
				Assert.True(form.Init(Verbinde(server), "", false, ZugangsModeConstant.Standard, out error), error);
				form.TxtBtnAdd2 = "Neuer Patient";
				form.Show();
				Druecke(form, "btnAdd2");
				// The add button on the patient dialog sets the creation flag and leaves the
				// update flag false, so callers can tell the two requests apart.
				Assert.True(form.WantsPatientCreation);
				Assert.False(form.WantsPatientUpdate);
			}
		}

		/// <summary>frmDBObjectList.cs:284-285 left the MVZ flags of an earlier close set on OK.</summary>
		[Fact]
		public void frmDBObjectList_OKAfterMVZClose_ClearsMVZFlags()
		{
			using (frmOrtList form = new frmOrtList())
			{
				form.TxtBtnMVZ1 = "Termine";
				form.Show();
				Druecke(form, "btnMVZ1");
				Assert.True(form.WantsMVZShowAppointments);
				Druecke(form, "btnOK");
				// OK must clear the flag left set by the MVZ button, so a caller reading the flags
				// after OK sees no MVZ request.
				Assert.False(form.WantsMVZShowAppointments);
			}
		}

		/// <summary>frmDBObjectList.cs:169 read ColumnWidths before the first close.</summary>
		[Fact]
		public void frmDBObjectList_GetColumnWidth_BeforeClose()
		{
			using (frmOrtList form = new frmOrtList())
			{
				// No widths are stored before the first close, and -1 reports that instead of an
				// exception.
				Assert.Equal(-1, form.GetColumnWidth(0));
			}
		}

		/// <summary>VB6_Collection.cs:56 enumerated key/value pairs.</summary>
		[Fact]
		public void VB6_Collection_EnumeratesItems()
		{
			VB6_Collection collection = new VB6_Collection();
			collection.AddItem("Anna");
			// Enumeration yields the stored values themselves, here the single string.
			Assert.Equal(new object[] { "Anna" }, ((IEnumerable)collection).Cast<object>().ToArray());
		}

		/// <summary>VB6_Collection.cs:34-44 reused a key still in use after a Remove.</summary>
		[Fact]
		public void VB6_Collection_AddItemAfterRemove()
		{
			VB6_Collection collection = new VB6_Collection();
			collection.AddItem("Anna");
			collection.AddItem("Eva");
			object index = 1;
			// Remove takes the index by ref as an object and counts from 1, so index 1 removes the
			// first item; the next AddItem must still append after the remaining one.
			collection.Remove(ref index);
			collection.AddItem("Jan");
			Assert.Equal(new object[] { "Eva", "Jan" }, ((IEnumerable)collection).Cast<object>().ToArray());
		}

		/// <summary>VB6_Collection.cs:53-58 enumerated in string key order ("10" before "2").</summary>
		[Fact]
		public void VB6_Collection_EnumeratesTenItemsInAddedOrder()
		{
			VB6_Collection collection = new VB6_Collection();
			for (int i = 1; i <= 10; i++) collection.AddItem(i);
			// With ten items, string order would run 1, 10, 2, and so on, so expecting 1 to 10
			// shows that enumeration follows insertion order.
			Assert.Equal(Enumerable.Range(1, 10).Cast<object>(), ((IEnumerable)collection).Cast<object>());
		}
	}
}
