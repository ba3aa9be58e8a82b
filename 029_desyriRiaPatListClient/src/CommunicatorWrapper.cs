using System;
using System.Diagnostics;
using System.Data.SqlClient;
using de.syriRia.Net;
using System.Windows.Forms;
using System.Threading;
using SortOrder = System.Windows.Forms.SortOrder;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Kommunikationsklasse, mit Datenbankserver
	/// </summary>
	public class CommunicatorWrapper
	{
		/// <summary>
		/// Der zugrundeliegende ServiceProviderWrapper
		/// </summary>
        private ServiceProviderWrapper Connector { get; set; }

		/// <summary>
		/// Mehrere Threads sollen nicht gleichzeitig den ServiceProviderWrapper ansprechen.
		/// </summary>
		private AutoResetEvent mWaitHandle = new AutoResetEvent(true);

		/// <summary>
		/// Constructor nimmt ein initialisiertes ServiceProviderWrapper-Objekt
		/// </summary>
		/// <param name="connector">initialisiertes ServiceProviderWrapper-Objekt</param>
		public CommunicatorWrapper(ServiceProviderWrapper connector)
		{
			Connector = connector;
}

		/// <summary>
		/// Ruft eine komplette Liste für die aktuell in der Ansicht dargestellten Objekte ab
		/// </summary>
		/// <param name="getObjectsCmd">Bei Abbruchsuche: GETPATIENTS, sonst: GETMEDOCFILELIST </param>
		/// <param name="idsSeparatedByKomma">Liste der IDs, die übergeben werden sollen</param>
		/// <param name="sortColumn">Spaltenname, nach der sortiert werden soll</param>
		/// <param name="sortDirection">Richtung der Sortierung</param>
		/// <returns>Serverantwort</returns>
		public ServerResponse GetObjects(string getObjectsCmd, string idsSeparatedByKomma, ColumnKeys sortColumn, SortOrder sortDirection)
		{
			// Sends four lines in this order: command, comma-separated IDs, sort column name, sort
			// direction name.
			return SendAndReceive(
				getObjectsCmd,
				idsSeparatedByKomma,
				sortColumn.ToString(),
				sortDirection.ToString());
		}

		/// <summary>
		/// Sendet die Such-Informationen und erhält alternativ ein Patienten-Objekt mit seinen Fällen oder Akten
		/// </summary>
		/// <param name="searchCmd">Art des Suchauftrags</param>
		/// <param name="sortColumn">Spalte, nach der sortiert werden soll</param>
		/// <param name="sortOrder">Richtung der Sortierung</param>
		/// <param name="startObject">ID des Patienten/MedOcFile, in welchem die Suche beginnen soll</param>
		/// <returns>Serverantwort</returns>
		public string SearchPatient(string searchCmd, ColumnKeys sortColumn, SortOrder sortOrder, string startObject)
		{
			// Stays empty when the server returns no items, so callers get "" instead of null.
			string retVal = "";

			ServerResponse resp = SendAndReceive(
				searchCmd,
				sortColumn.ToString(),
				sortOrder.ToString(),
				startObject);

			if (resp != null && resp.Items != null && resp.Items.Length > 0)
				retVal = resp.Items[0];

			return retVal;
		}

		/// <summary>
		/// Sendet an den Server für die angegebene ID eine LOAD-Anfrage und
		/// bekommt aus der Serverantwort das ausgefüllte Patient-Objekt zurück
		/// </summary>
		/// <param name="objectID">ID des zu ladenden Objekts</param>
		/// <param name="loadObjectCommand">LOADPAT/LOADCASE/LOADMEDOCFILE/LOADMEDOC</param>
		/// <returns>ausgefülltes Objekt</returns>
		public string LoadObject(string loadObjectCommand, int objectID)
		{
			// Expects at least one item in the reply; an empty reply throws on the index.
			return SendAndReceive(
				loadObjectCommand,
				objectID.ToString()).Items[0];
		}

		public DBObjectIDs GetObjectIDList(string getObjectIDListCmd, ColumnKeys sortColumn, SortOrder sortOrder)
		{
			// The empty last parameter keeps the same four-line layout as a search request, with
			// no start object.
			ServerResponse resp = SendAndReceive(
				getObjectIDListCmd,
				sortColumn.ToString(),
				sortOrder.ToString(),
				"");
			return new DBObjectIDs(resp);
		}

		public DBObjectIDs GetPatientIDListNamePrename(string namePrenamePattern)
		{
			// The pattern goes to the server as sent, as the only parameter line.
			ServerResponse resp = SendAndReceive("PATIENTIDLISTNAMEPRENAME", namePrenamePattern);
			return new DBObjectIDs(resp);
		}

		/// <summary>
		/// Sendet eine Reihe von Anfragen (Befehl plus Parameter) an den Server
		/// </summary>
		/// <param name="exc">Exception, falls eine aufgetreten ist</param>
		/// <param name="cmds">Aufgaben/Fragen an den Server</param>
		/// <returns>Rohdaten als String; ist erst mal nur OK</returns>
		private string SendSequence(out Exception exc, params string[] cmds)
		{
			// Stays empty when no commands are given, because nothing is sent then.
			String rtsp = "";
			exc = null;

			try
			{
				if (cmds.Length > 0)
				{
					// Each command or parameter becomes one CRLF-terminated line, closed by an EOF
					// marker. For example, ("LOADPAT", "42") becomes "LOADPAT\r\n42\r\n<EOF>".
					String txt = String.Join("\r\n", cmds) + "\r\n<EOF>";

					rtsp = Connector.Send(txt);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(String.Format("MEDorg - A  C# PatList - SendSequence EXCEPTION {0}", ex.Message));
				// The user sees the error here, and the caller still gets the exception through
				// exc.
				MessageBox.Show("Exception ex = " + ex.Message);
				exc = ex;
			}
			return rtsp;
		}

		/// <summary>
		/// Sendet eine Anfrage (Befehl plus Parameter) an den Server
		/// </summary>
		/// <param name="cmds">Aufgaben/Fragen an den Server</param>
		/// <returns>Serverantwort</returns>
		private ServerResponse SendAndReceive(params string[] cmds)
		{
			ServerResponse resp = new ServerResponse();
			Exception rtse = null;

			// Blocks until no other call on this instance is talking to the connector.
			if (mWaitHandle.WaitOne())
			{
				mWaitHandle.Reset();

				String ans = SendSequence(out rtse, cmds);
				Thread.Sleep(100);
				resp = ServerResponse.Split(ans);

				// The handle is released before any send error is rethrown, so a failed call does
				// not block later calls.
				mWaitHandle.Set();
			}

			// A send error raised inside the locked section is thrown only here, after the handle
			// is released.
			if (rtse != null)
				throw rtse;

			return resp;
		}
	}
}
