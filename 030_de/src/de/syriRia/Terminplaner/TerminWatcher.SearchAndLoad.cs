using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher: IDisposable, de.syriRia.Net.IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        /// <summary>
        /// Joins the reply parts into one text answer and sends it as a StringCommandResult for the
        /// request held in state. Example: port 5000, connNr 2 and parts {"OK","1","abc\r\n"} give
        /// "von Server: 5000 ConNr.: 2 Resp.: OK\r\n1\r\nabc\r\n" followed by EOF.
        /// </summary>
        private void SendBundledResult(
            Connection conn,
            ConnectionState state,
            int port,
            int connNr,
            string[] parts)
        {
            Trace.WriteLine("M&O: Begin SendBundledResult");
            // An empty array sends nothing, so the client gets no reply for this request.
            if (parts.Length == 0)
            {
                Trace.WriteLine("M&O: End SendBundledResult");
                return;
            }

            StringBuilder responses = new StringBuilder();
            string x = parts[0];
            // A null part becomes an empty line instead of throwing.
            if (x == null) x = "";
            // CRLF inside a part is turned into LF and one trailing LF is dropped, so the CRLF
            // appended afterwards marks the boundary between parts.
            x = x.Replace("\r\n", "\n");
            if (x.EndsWith("\n")) x = x.Substring(0, x.Length - 1);
            string tmp = 
                x.EndsWith("\r\n")
                ? ""
                : "\r\n";

            // Only the first part carries the prefix with the server port and connection number.
            responses.Append("von Server: " 
                + port + " ConNr.: " + connNr + " Resp.: " + x + tmp);
            for (int i = 1; i < parts.Length; i++)
            {
                x = parts[i];
                if (x == null) x = "";
                x = x.Replace("\r\n", "\n");
                if (x.EndsWith("\n")) x = x.Substring(0, x.Length - 1);
                    responses.Append(x + "\r\n");

            }
            // EOF follows the last part and marks the end of the bundled answer.
            responses.Append(EOF);
            // The cast requires the pending request to be a StringCommandRequest; any other type
            // throws InvalidCastException here, and this method catches nothing.
            StringCommandResult s = new StringCommandResult
                ((StringCommandRequest) state.CommandRequest);
            Trace.WriteLine("GALRATRO: SendBundleResult " + responses.ToString());
            s.Answer = responses.ToString();
             conn.mServiceProvider.SendCommand(s);
            Trace.WriteLine("M&O: End SendBundledResult");
        }


        /// <summary>
        /// Handler wrapper that searches the Patienten table; SearchDBObject reads the arguments
        /// from the request.
        /// </summary>
        private int SearchPatient(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            return SearchDBObject(SearchDBTable.Patienten, e, conn, connNr, out mData);
        }

        private int SearchOrt(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            return SearchDBObject(SearchDBTable.Orte, e, conn, connNr, out mData);
        }

        private int SearchDBObject(
            SearchDBTable table,
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {

            List<string> mResult;

            string errMsg = "";
            try
            {
                mResult = new List<string>();
                mResult.Add("OK");
                mResult.Add("");

                // Column Key used for search
                string key= e.State.ToDo[2].ToString();
                ColumnKeys key2;
                // Enum.Parse throws for a name that is not a member, and the catch turns this into
                // an error result.
                key2 = (ColumnKeys)Enum.Parse(typeof(ColumnKeys), key);

                // Order
                string order = e.State.ToDo[3].ToString();
                SortOrder order2;
                order2 = (SortOrder)Enum.Parse(typeof(SortOrder), order);

                // Column string used for search
                string searchString = e.State.ToDo[4].ToString();

                PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
                string dbResult = getter.SearchDBObject(
                    table, key2, order2, searchString, out errMsg);

                // A getter error message is raised as an exception, so it takes the same
                // CreateErrorResult path as any other failure.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    throw new Exception(errMsg);
                }

                mResult.Add(dbResult);
            }
            catch (Exception e2)
            {
                mResult = CreateErrorResult(e2);
            }

            // Slot 1 is written after the try/catch, so success and error lists both get their
            // count as Count minus the two header slots.
            mResult[1] = (mResult.Count - 2).ToString();
            mData = mResult.ToArray();

            return mResult.Count;
        }

        private int DoLoadPatient(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            return DoLoadDBObject(SearchDBTable.Patienten, e, conn, connNr, out mData);
        }
        
        private int LoadOrt(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            return DoLoadDBObject(SearchDBTable.Orte, e, conn, connNr, out mData);
        }

        private int DoLoadDBObject(
            SearchDBTable table,
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            List<string> mResult;
            try
            {
                mResult = new List<string>();
                mResult.Add("OK");
                mResult.Add("");

                string id = (string)e.State.ToDo[2];
                string serObj = LoadDBObjectString(table, id);
                // A null or empty string from the getter counts as a missing record and gives an
                // error reply, not an OK reply with zero entries.
                if (string.IsNullOrEmpty(serObj))
                {
                    mResult = CreateErrorResult(
                        string.Format("Patient doesn't exist: ID {0}", id));
                }
                else
                {
                    mResult.Add(serObj);
                }
            }
            catch (Exception e2)
            {
                mResult = CreateErrorResult(e2);
            }
            mResult[1] = (mResult.Count - 2).ToString();
            mData = mResult.ToArray();

            return mResult.Count;
        }

        /// <summary>
        /// Must return seriazlized clPatientWrapper object to make this 
        /// work.
        /// </summary>
        private clPatientWrapper LoadPatient(SearchDBTable table, string patIDStr)
        {
            // The stored XML is turned back into an object with clPatientWrapper.FromXml; the id
            // must parse as an int, as in LoadDBObjectString.
            string serObj = LoadDBObjectString(table, patIDStr);
            return clPatientWrapper.FromXml(serObj);
        }

        private dalvoTo.clPatient LadePatient(int patId)
        {
            string serObj = LoadDBObjectString(SearchDBTable.Patienten, patId.ToString());

            // WandleXMLStringInObject fills the object passed by reference, so it is created as a
            // clPatient first and cast back afterwards.
            object mObject = new dalvoTo.clPatient();
            mMyMasterDatabase.WandleXMLStringInObject(ref serObj, ref mObject);

            return (dalvoTo.clPatient)mObject;
        }

        private string LoadDBObjectString(
            SearchDBTable table,
            string idStr)
        {
            // A text that is not a valid int throws FormatException or OverflowException; callers
            // without a catch pass this on.
            int id = int.Parse(idStr);
            PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
            return getter.LoadDBObject(table, id);
        }
        
        private int GetPatientIDList(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            return GetObjectIDList(SearchDBTable.Patienten, e, conn, connNr, out mData);
        }


        private int GetOrtIDList(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {
            return GetObjectIDList(SearchDBTable.Orte, e, conn, connNr, out mData);
        }

        private int GetObjectIDList(
            SearchDBTable table,
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {

            List<string> mResult;
            string errMsg = "";
            try
            {
                mResult = new List<string>();
                mResult.Add("OK");
                mResult.Add("");

                // Column Key used for search
                string key = e.State.ToDo[2].ToString();
                // Order
                string order = e.State.ToDo[3].ToString();

                ColumnKeys key2;
                key2 = (ColumnKeys)Enum.Parse(typeof(ColumnKeys), key);
                SortOrder order2;
                order2 = (SortOrder)Enum.Parse(typeof(SortOrder), order);

                PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
                string[] dbResult = getter.GetObjectIDList(
                    table, key2, order2, out errMsg);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    throw new Exception(errMsg);
                }
                // An empty id array still yields an OK reply with count "0".
                for (int i = 0; i < dbResult.Length; i++)
                {
                    mResult.Add(dbResult[i]);
                }
            }
            catch (Exception e2)
            {
                mResult = CreateErrorResult(e2);
            }

            mResult[1] = (mResult.Count - 2).ToString();
            mData = mResult.ToArray();

            return mResult.Count;
        }

        private int GetPatientIDListNamePrename(
            StateChangedArgs e,
            Connection conn,
            int connNr,
            out string[] mData)
        {

            List<string> mResult;
            string errMsg = "";
            try
            {
                mResult = new List<string>();
                mResult.Add("OK");
                mResult.Add("");

                string namePrename = e.State.ToDo[2].ToString();

                PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
                string[] dbResult = getter.GetPatientIDListNamePrename(
                    namePrename, out errMsg);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    throw new Exception(errMsg);
                }
                for (int i = 0; i < dbResult.Length; i++)
                {
                    mResult.Add(dbResult[i]);
                }
            }
            catch (Exception e2)
            {
                mResult = CreateErrorResult(e2);
            }

            mResult[1] = (mResult.Count - 2).ToString();
            mData = mResult.ToArray();

            return mResult.Count;
        }

        /// <summary>
        /// Get current list of patients.
        /// Current means that only the patients matching  starting with search string
        /// in the current direction (first name and/or last name).
        /// Returns a list of clPatientWrapper in XML.
        /// </summary>
        private int GetPatients(StateChangedArgs e, Connection conn,
            int connNr, out string[] mData)
        {
            return GetDBObjects(SearchDBTable.Patienten, e, conn, connNr, out mData);
        }

        private int GetOrte(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            return GetDBObjects(SearchDBTable.Orte, e, conn, connNr, out mData);
        }        

        private int GetDBObjects(
            SearchDBTable table,
            StateChangedArgs e, Connection conn,
            int connNr, out string[] mData)
        {
            List<string> mResult;
            string errMsg = "";
            try
            {
                mResult = new List<string>();
                mResult.Add("OK");
                mResult.Add("");

                // Column Key used for search
                string key2 = e.State.ToDo[3].ToString();
                ColumnKeys searchColumn;
                searchColumn = (ColumnKeys)Enum.Parse(typeof(ColumnKeys), key2);

                // Order
                string order = e.State.ToDo[4].ToString();
                SortOrder order2;
                order2 = (SortOrder)Enum.Parse(typeof(SortOrder), order);

                // Column string used for search
                string searchString = (string)e.State.ToDo[2];

                PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
                List<IObjectListObject> dbResult = getter.GetDBObjects(
                    table, searchString, searchColumn, order2, out errMsg);

                if (!string.IsNullOrEmpty(errMsg))
                {
                    throw new Exception(errMsg);
                }

                foreach (IObjectListObject objLsObj in dbResult)
                {
                    mResult.Add(objLsObj.Serialize());
                }
            }
            catch (Exception e2)
            {
                mResult = CreateErrorResult(e2);
            }

            mResult[1] = (mResult.Count - 2).ToString();
            mData = mResult.ToArray();

            return mResult.Count;
        }

        /// <summary>
        /// Find patients which name, first name start with the given strings.
        /// Return as XML list.
        /// </summary>
        private int GetCurrentPatientsByNameAndGivenName(
            StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> mResult;
            try
            {
                mResult = new List<string>();
                mResult.Add("OK");
                mResult.Add("");

                string PatName1 = e.State.ToDo[2].ToString();
                // Each name is searched both as typed and after ErsetzeUmlaut, so a match on
                // either spelling counts.
                string PatName2 = ErsetzeUmlaut(PatName1);

                string Vorname1 = e.State.ToDo[3].ToString();
                string Vorname2 = ErsetzeUmlaut(Vorname1);

                ColDBObjectStammNew<clPatientWrapper> colP = new ColDBObjectStammNew<clPatientWrapper>();

                // Single quotes are doubled, so a name such as O'Brien becomes 'O''Brien%' inside
                // the SQL literal. The trailing % makes each condition a prefix match, rows with
                // IdExtern -1 are left out, and rows are sorted by name, first name,
                // Geburtsdatumzahl and PatId.
                string searchQuery = "Select * from Patienten " +
                    "where " +
                        "(" +
                            "PatName LIKE '" + PatName1.Replace("'", "''") + "%' " +
                        "Or " +
                            "PatName LIKE '" + PatName2.Replace("'", "''") + "%'" +
                        ") " +
                    "And " +
                    "(" +
                        "Vorname LIKE '" + Vorname1.Replace("'", "''") + "%' " +
                    "Or " +
                        "Vorname LIKE '" + Vorname2.Replace("'", "''") + "%'" +
                    ") " +
                    "And (IdExtern <> -1) " +
                    "order by PatName,Vorname,Geburtsdatumzahl,PatId;";   // don't use double quotes

                // Patients are added in colP key order, one GibXML string each, for as many
                // entries as GibColPatienten reports.
                int AnzPatienten = GibColPatienten(searchQuery, out colP);

                List<string> keys = new List<string>(colP.Keys);
                for (int i = 0; i < AnzPatienten; i++)
                {
                    mResult.Add(colP[keys[i]].GibXML());
                }
            }
            catch (Exception e2)
            {
                mResult = CreateErrorResult(e2);
            }
            mResult[1] = (mResult.Count - 2).ToString();
            mData = mResult.ToArray();

            return mResult.Count;
        }

        /// <summary>
        /// Builds a fixed three-slot reply. A null or empty error gives {"OK","1",first}, and any
        /// other error gives {"Fehler","1",error}; for example, first 17 gives {"OK","1","17"}.
        /// </summary>
        private string[] GetCurrentListObjectsSearch(string error, int first)
        {
            string[] mErrorData = new string[0];

            if (string.IsNullOrEmpty(error))
            {
                mErrorData = new string[3];
                mErrorData[0] = "OK";
                mErrorData[1] = "1";
                mErrorData[2] = first.ToString();
            }

            if (!string.IsNullOrEmpty(error))
            {
                mErrorData = new string[3];
                mErrorData[0] = "Fehler";
                mErrorData[1] = "1";
                mErrorData[2] = error;
            }

            return mErrorData;
        }

        /// <summary>
        /// Stores a place sent by a remote client and returns its OrtId. The marker "Kein Ort" or
        /// any failure gives 0.
        /// </summary>
        private int DoNeueroderUpDateOrt(string mData)
        {
            int OrtId = 0;
            try
            {
                OrtId = 0;

                // Unveränderter Ort darf nicht neu abgespeichert werden.
                // Da Ort-Daten von diesem Dienst nicht geändert werden, wird
                // immer "Kein Ort" übergeben
                if (mData != "Kein Ort")
                {
                    object mObject = null;
                    // XMLInhaltLl enthält Ort-Objekt als string serialisiert
                    mMyMasterDatabase.WandleXMLStringInObject(ref mData, ref mObject);

                    dalvoTo.clOrt ort = (dalvoTo.clOrt)mObject;
                    PatientOrtGetter getter = new PatientOrtGetter(mProviderString);
                    // A positive incoming id is used as is only when the current practice has a
                    // positive MvzLfdNummer. Otherwise an existing place is looked up by OrtName
                    // and Postleitzahl, as long as the name is not empty.
                    if (ort.OrtId > 0 && 
                            mMyMasterDatabase.mAktPraxis.MvzLfdNummer > 0)
                    {
                        // Local id correct?
                        OrtId = ort.OrtId;
                    }
                    else if (ort.OrtName != "")
                    {
                        clOrtWrapper existingOrt =
                            getter.GetOrtNamePLZ(ort.OrtName, ort.Postleitzahl);
                        if (existingOrt != null )
                        {
                            OrtId = existingOrt.OrtId;
                        }
                    }

                    // Without a usable id or a name match, for example with an empty OrtName, the
                    // place is saved as new with its id reset to 0. The id is read back after
                    // Speichere, and LadeOrte reloads the place list.
                    if (OrtId == 0)
                    {
                        // this was sent from remote client and does not yet exist in database
                        ort.OrtId = 0;
                        ort.Speichere();
                        OrtId = ort.OrtId;
                        mMyMasterDatabase.LadeOrte();
                    }
                    else
                    {
                        // OrtId != 0, existing ort from remote: fill all data fields from remote values
                        List<clOrtWrapper> orte = getter.GetOrteSearchList(
                            ColumnKeys.COL_ID, OrtId.ToString(), 1);
                        // Only a single match is updated: OrtName, Postleitzahl, Land, Vorwahl and
                        // Staat are copied from the incoming place and saved. With no match the id
                        // is returned without saving.
                        if (orte.Count == 1)
                        {
                            dalvoTo.clOrt storedOrt = orte[0].ToClOrt();
                            // update data from remote client
                            storedOrt.OrtName = ort.OrtName;
                            storedOrt.Postleitzahl = ort.Postleitzahl;
                            storedOrt.Land = ort.Land;
                            storedOrt.Vorwahl = ort.Vorwahl;
                            storedOrt.Staat = ort.Staat;
                            // save in database
                            storedOrt.Speichere();
                        }
                    }
                }
                return OrtId;
            }
            catch (Exception er)
            {
                // Errors are logged and reported as id 0, the same value as for "Kein Ort".
                de.syriRia.Diagnostics.Verboser.WriteLineError(er);
                return 0;
            }
        }

        /// <summary>
        /// Stores a person sent by a remote client by running the UPDATEPERSON handler on the XML.
        /// Returns the id from that handler's reply, or 0 with FehlerText set to the exception
        /// message.
        /// </summary>
        private int DoNeueoderUpDatePerson(string mData, out string FehlerText)
        {
            int intPersonenId = 0;
            string LocStrResult = "";
            string SQLString = "";
            FehlerText = "";
            try
            {
                // These are instance fields of the class; they are replaced here and set back to
                // null in finally on every exit, including failures.
                mcolPersonen2 = new dalvoTo.colPersonenStamm();
                mclPerson = new dalvoTo.clPerson();
                mclPerson2 = new dalvoTo.clPerson();

                object mObject;
                mObject = mclPerson;
                var IntRes = 0;
                //   XMLInhaltLl enthält Personen-Objekt als string serialisiert
                mMyMasterDatabase.WandleXMLStringInObject(ref mData, ref mObject);
                // For a known PersonenId the existing row is loaded into mcolPersonen2 and
                // FehlerText becomes "OK"; for id 0, FehlerText stays empty even on success.
                if (mclPerson.PersonenId != 0)
                {
                    SQLString = "Select * from Personen where PersonenID= " + mclPerson.PersonenId + ";";
                    intPersonenId = GibColPersonen(SQLString, out mcolPersonen2);
                    FehlerText = "OK";
                }
                if (IntRes == 0)
                {
                    LocStrResult = "O2";
                    mclPerson = mcolPersonen2.AddNew(ref LocStrResult);
                    intPersonenId = mcolPersonen2.Count;
                }
                // saved as UPDATEPERSON saves a remote client's person; its reply ends with the PersonenId
                DoUpdatePerson(new StateChangedArgs(new ConnectionState { ToDo = new System.Collections.ArrayList { "Start", "UPDATEPERSON", mData } }), null, 0, out string[] antwort);
                // The handler is called with a new ConnectionState, a null connection and number
                // 0, and its reply uses the slot layout. Anything but "OK" in slot 0 is thrown
                // with slot 2 as the message. Otherwise the person id is parsed from the last slot
                // and replaces the earlier counts.
                if (antwort[0] != "OK")
                    throw new InvalidOperationException(antwort[2]);
                intPersonenId = int.Parse(antwort[antwort.Length - 1]);
            }
            catch (Exception er)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(er);
                FehlerText = er.Message;
                intPersonenId = 0;
            }
            finally
            {
                mcolPersonen2 = null;
                mclPerson = null;
                mclPerson2 = null;
            }
            return intPersonenId;
        }

        /// <summary>
        /// Adapts the user reset to the shared handler signature; the request, connection and
        /// number are not used.
        /// </summary>
        private int ResetInaktiveBenutzer(StateChangedArgs e,
            Connection conn, int connNr, out string[] data)
        {
            return DBResetInaktiveBenutzer(out data);
        }

    }
}
