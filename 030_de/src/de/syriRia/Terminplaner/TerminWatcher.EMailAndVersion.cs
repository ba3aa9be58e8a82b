using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using syvaVikKernelV310S;
using dalvoTo;
using _Terminvergabe = dalvoTo._claaTerminvergabe;
using de.syriRia.ServiceProviderCore;



namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher
    {
        /// <summary>
        /// Prüft ob die angegebenen Datenbanken identisch sind.
        /// Wird für den Datanbankmerge benötigt.
        /// </summary>
        /// <param name="sERRmsg"></param>
        /// <returns></returns>
        bool VergleicheGuidzumMerge(out string sERRmsg)
        {
            ADODB.Connection conn;
            ADODB.Recordset rs;

            string erGuidStr;
            string hlGuidStr;
            bool identisch;
            string sErrorMsg = "";
            bool reportFlag1;
            bool reportFlag2;

            // The result starts false and becomes true only when both databases have a SystemInfo
            // row of type 31 and their LIZ2 values are equal. Every other outcome writes a system
            // report and leaves sERRmsg set.
            identisch = false;
            try
            {
                //erster GUID-Wert
                conn = new ADODB.Connection();
                rs = new ADODB.Recordset();
                // The first value comes from the database of mProviderString and the second from
                // the database of mWizardProviderString; both use the same query.
                conn.Open(mProviderString.ADODBConnectionString, "", "", -1);
                rs.Open("Select * from SystemInfo where SysInfoTyp =31", conn,
                    ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                if (!rs.EOF)
                {
                    // Only the first row of type 31 is read. The first connection is closed before
                    // conn is replaced by the connection to the second database.
                    erGuidStr = rs.Fields["LIZ2"].Value.ToString();
                    conn.Close();

                    //zweiter GUID-Wert
                    conn = new ADODB.Connection();
                    conn.Open(mWizardProviderString.ADODBConnectionString, "", "", -1);
                    rs = new ADODB.Recordset();
                    rs.Open("Select * from SystemInfo where SysInfoTyp =31", conn,
                        ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                    if (!rs.EOF)
                    {
                        hlGuidStr = rs.Fields["LIZ2"].Value.ToString();
                        // The comparison is ordinal and case-sensitive, so the same GUID written
                        // in a different letter case counts as different.
                        if (erGuidStr == hlGuidStr)
                            identisch = true;
                        else
                        {
                            identisch = false;
                            sErrorMsg = "Wizard: VergleicheGuid FEHLER " + erGuidStr + " " + hlGuidStr;
                            reportFlag1 = true;
                            reportFlag2 = true;
                            mMyMasterDatabase.SchreibeSystemReport(ref sErrorMsg, ref reportFlag1, ref reportFlag2);
                        }
                    }
                    else
                    {
                        identisch = false;
                        sErrorMsg = "Wizard SqlServer: VergleicheGuid DBalt - FEHLER Record not found";
                        reportFlag1 = true;
                        reportFlag2 = true;
                        mMyMasterDatabase.SchreibeSystemReport(ref sErrorMsg, ref reportFlag1, ref reportFlag2);
                    }
                }
                else
                {
                    identisch = false;
                    sErrorMsg = "Wizard SqlServer: VergleicheGuid DBalt - FEHLER Record not found";
                    reportFlag1 = true;
                    reportFlag2 = true;
                    mMyMasterDatabase.SchreibeSystemReport(ref sErrorMsg, ref reportFlag1, ref reportFlag2);
                }
                // When the first row was found, rs and conn here refer to the second recordset and
                // connection; otherwise they refer to the first ones.
                rs.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                // A failure while opening or reading either database ends here, so the method
                // returns false instead of throwing.
                identisch = false;
                Verboser.WriteLineError(ex);
                sErrorMsg = "Wizard SqlServer: VergleicheGuid - FEHLER " + ex.Message;
                reportFlag1 = true;
                reportFlag2 = true;
                mMyMasterDatabase.SchreibeSystemReport(ref sErrorMsg, ref reportFlag1, ref reportFlag2);
            }
            // sERRmsg stays empty when the GUIDs match.
            sERRmsg = sErrorMsg;
            return identisch;
        }
        

        private int DoMergeDB(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // DoMergeDBInternal fills mData, and the returned count is just its length, so mData
            // must not be null afterwards.
            DoMergeDBInternal(e, conn, connNr, out mData);
            return mData.Length;
        }

        private int DoNewPraxisOnline(StateChangedArgs e, Connection conn, int connNr,
        out string[] mData)
        {
            // The reply is the status "OK" with a payload count of 0; nothing is appended on
            // success.
            List<string> result = new List<string>(new[] { "OK", "0" });

            try
            {
                conn.RemoteHostName = e.State.ToDo[2].ToString();
                conn.RemoteIpAddress = e.State.ToDo[3].ToString();
                conn.RemotePort = e.State.ToDo[4].ToString();
                conn.RemoteServiceName = e.State.ToDo[5].ToString();
                conn.RemoteUserName = e.State.ToDo[6].ToString();
                conn.RemoteMVzNummer = e.State.ToDo[7].ToString();
                conn.RemotePraxisGuid = e.State.ToDo[8].ToString();

                if (conn.RemotePraxisGuid != null)
                {
                    // mMVZPraxenOnline is kept free of duplicates by checking before adding.
                    if (!mMVZPraxenOnline.Contains(conn.RemotePraxisGuid))
                        mMVZPraxenOnline.Add(conn.RemotePraxisGuid);

                    // The MVZ number must parse as a 16-bit integer; for example "3" gives key 3,
                    // which is removed from PausedMVZpraxis if present. A non-number or a value
                    // above 32767 throws and the handler returns an error result, although the
                    // GUID has already been added.
                    var mvzNummerKey = Int16.Parse(conn.RemoteMVzNummer.ToString());
                    if (PausedMVZpraxis.ContainsKey(mvzNummerKey))
                        PausedMVZpraxis.Remove(mvzNummerKey);
                }
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            mData = result.ToArray();
            return result.Count;
        }

        private int DoCheckPracticeEMailAccount(StateChangedArgs e, Connection conn,
        		int connNr, out string[] mData)
        {
            List<string> result = new List<string>(new[] { "OK", "0" });

            try
            {
                // settings and doTest are declared outside the using block so that the thread
                // start below runs after the SQL connection has been disposed.
                EMailSettings settings = null;
                bool doTest = false;

                using (SqlConnection sqlConnection =
                        new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    string errmsg = "";

                    sqlConnection.Open();
                                        
                    settings = new EMailSettings();
                    settings.Address = (string)e.State.ToDo[2];
                    settings.Password = (string)e.State.ToDo[3];
                    settings.SMTPHost = (string)e.State.ToDo[4];
                    int hostPort = 0;
                    // A port or timeout that does not parse leaves that property as the
                    // EMailSettings constructor set it; for example "587" sets port 587, while an
                    // empty string changes nothing.
                    if (Int32.TryParse((string)e.State.ToDo[5], out hostPort))
                    {
                        settings.SMTPHostPort = hostPort;
                    }
                    int timeOut = 0;
                    if (Int32.TryParse((string)e.State.ToDo[6], out timeOut))
                    {
                        settings.TimeoutSedconds = timeOut;
                    }

                    // SSL is on only for the exact string "1"; values such as "true" or "01" turn
                    // it off.
                    settings.UseSSL = "1".Equals((string)e.State.ToDo[7]);

                    // Invalid settings produce an error result, and no test thread is started.
                    if (settings.IsValid)
                    {
                        doTest = true;
                    }
                    else
                    {
                        errmsg = string.Format("Die E-Mail-Einstellungen der Praxis wurden noch nicht vorgenommen.");
                    }

                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        result = CreateErrorResult(errmsg);
                    }
                }

                // The test runs on a separate thread, so the reply here only means the test was
                // started. Its outcome reaches the client later through
                // TaskCheckPracticEMailAccount.
                if (doTest)
                {
                    System.Threading.Thread emailTask = new System.Threading.Thread(TaskCheckPracticEMailAccount);
                    emailTask.Start(new object[] { settings });                                        
                }                
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            // The second entry is rewritten to the number of entries after the first two; for the
            // plain success list of two entries this gives "0".
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        private int DoSendConfirmationEMail(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> result = new List<string>(new[] { "OK", "0" });

            try
            {
                int patID = int.Parse(e.State.ToDo[2].ToString());

                bool doSend = false;
                clPatientWrapper patient = null;
                EMailTermine termine = null;
                MyPraxisInfo practiceInfo = null;
                EMailSettings settings = null;

                using (SqlConnection sqlConnection =
                        new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    string errmsg = "";

                    sqlConnection.Open();
                    // Unlike the account check, which takes its settings from the request, this
                    // handler reads the settings from the database.
                    settings = EMailHelper.ReadEMailSettingsOrSetDefault(sqlConnection);
                    
                    if (settings.IsValid)
                    {
                        patient = new PatientOrtGetter(mProviderString).LoadPatient(patID);
                        // A patient without an e-mail address gets an error result that names the
                        // patient and the id, and nothing is sent.
                        if (string.IsNullOrEmpty(patient.Email))
                        {
                            errmsg = string.Format("Für den Patienten {0}, {1} (ID {2}) wurde keine E-Mail-Adresse angegeben.",
                                patient.PatName, patient.Vorname, patID);
                        }
                        else
                        {
                            practiceInfo = EMailHelper.GetPracticeInfo(sqlConnection, mMyMasterDatabase.mAktPraxis);
                            //getListOfFutureTermins       
                            termine = EMailTermine.FromBelegteTermine(GetCurrentDates(patID), sqlConnection);
                                                        
                            doSend = true;
                        }
                    }
                    else
                    {
                        errmsg = string.Format("Die E-Mail-Einstellungen der Praxis wurden noch nicht vorgenommen.");
                    }

                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        result = CreateErrorResult(errmsg);
                    }
                }

                // The thread receives the patient, appointments, practice info and settings in
                // this order, and TaskSendEMail unpacks them by position. The reply does not wait
                // for the sending to finish.
                if (doSend)
                {
                    System.Threading.Thread emailTask = new System.Threading.Thread(TaskSendEMail);
                    emailTask.Start(new object[] { patient, termine, practiceInfo, settings});                                        
                }                
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
            }

            // The count follows the same rule as in DoCheckPracticeEMailAccount.
            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        private void TaskSendEMail(object p)
        {
            // patient is declared outside the try so that the catch can still name the recipient
            // when a later step fails.
            clPatientWrapper patient = null;
            try
            {
                // These array positions must match the ones built in DoSendConfirmationEMail. A
                // different order throws an InvalidCastException, which is reported like any other
                // send error.
                object[] param = (object[])p;
                patient = (clPatientWrapper)param[0];
                EMailTermine termine = (EMailTermine)param[1];
                MyPraxisInfo practiceInfo = (MyPraxisInfo)param[2];
                EMailSettings settings = (EMailSettings)param[3];

                EMail email = new EMail(patient, termine, practiceInfo,settings);
                
                // The worker opens its own SQL connection, since the one used to prepare the data
                // was disposed before this thread started.
                using (SqlConnection sqlConnection =
                        new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    sqlConnection.Open();

                    // The two delegates let the helper call back into RefreshTermineCash and
                    // ClientsÜberSMSOderEMailVersandInformieren of this watcher.
                    EMailHelper.SendEMailAndDoStuff(mMyMasterDatabase, sqlConnection, 
                        email,  settings, patient.Email,
                        new RefreshTermineCashDelegate(this.RefreshTermineCash),
                        new ClientsÜberSMSOderEMailVersandInformieren(this.ClientsÜberSMSOderEMailVersandInformieren)                        
                        );                    
                }                    
            }
            catch (Exception ex)
            {
                // Exceptions stay on this thread. They are written to the system report with the
                // recipient's name, or with "[unbekannt]" if the patient could not be unpacked.
                string name = "[unbekannt]";
                if (patient != null)
                {
                    var nameZusatz = "";
                    if (!string.IsNullOrEmpty(patient.NamensZusatz))
                    {
                        nameZusatz = string.Format(" {0}", patient.NamensZusatz);
                    }
                    // The name is the first name, the optional name suffix, then the last name. An
                    // empty NamensZusatz adds no extra space, so first name "A" and last name "B"
                    // give "A B".
                    name = string.Format("{0}{1} {2}", patient.Vorname, nameZusatz, patient.PatName);
                }
                string reportText = string.Format("Beim Versenden der E-Mail an {0} ist eine Exception aufgetreten: {1}", name, ex.Message);
                bool reportFlag1 = true;
                bool reportFlag2 = false;
                mMyMasterDatabase.SchreibeSystemReport(ref reportText, ref reportFlag1, ref reportFlag2);
            }
        }

       
        private void TaskCheckPracticEMailAccount(object p)
        {
            
            // bigError stays empty when the test mail was sent without an exception; otherwise it
            // carries the exception message.
            string bigError = "";
            try
            {             
                object[] param = (object[])p;
                
                EMailSettings settings = (EMailSettings)param[0];
                
                EMailHelper.SendTestMailMessageToPractice(settings);                       
            }
            catch (Exception e)
            {
                bigError = e.Message;                
            }
            // This call sits outside the try block, so the client receives enmTestEMailDone on
            // every path, whether the test succeeded or failed.
            SendToClient(EnmServerToClientAction.enmTestEMailDone, new string[] { bigError }, null);
        }

      
        private List<clBelegteTermine> GetCurrentDates(int patID)
        {
          
            // mDates.GetXML is queried with the patient id and GetTagesDatum. It returns flat
            // string entries in the record layout that GetBelegteTermineFromXmlDates walks
            // through.
            List<string> localDates = mDates.GetXML(SqlAbfrage.PatientenId, new object[] { patID, GetTagesDatum() });

            var temp = GetBelegteTermineFromXmlDates(localDates);
            
            return temp;
        }
        
        private List<clBelegteTermine> GetBelegteTermineFromXmlDates(List<string> currentDates)
        {
            var result = new List<clBelegteTermine>();
            
            // Each record is the appointment XML, its master XML, a count, that many extra entries
            // and one remark entry. The loop header's two steps move from the last extra entry past
            // the remark. Example: with a count of 2, one record spans entries 0 to 5 and the next
            // record starts at entry 6.
            for (int i = 0; i < currentDates.Count; i++, i++)
            {
                string xml = currentDates[i];

                clBelegteTermine termin = new clBelegteTermine();
                object termin2 = termin;
                
                // WandleXMLStringInObject takes its target by ref as object, so the instance is
                // passed through termin2 and cast back in case the call replaces it.
                mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref termin2);
                termin = (clBelegteTermine)termin2;
                result.Add(termin);

                i++;

                xml = currentDates[i];
                clBelTermineMaster termin3 = new clBelTermineMaster();
                object termin4 = termin3;
                mMyMasterDatabase.WandleXMLStringInObject(ref xml, ref termin4);

                termin3 = (clBelTermineMaster)termin4;

                // The parsed master record is attached to its appointment through
                // set_BelNewTerminMaster.
                termin.set_BelNewTerminMaster(ref termin3);
                
                i++;
                // A non-numeric count makes int.Parse throw. A record cut off before its master
                // XML or its count makes the indexer throw. Both exceptions reach the caller.
                int additional = int.Parse(currentDates[i]);
                i = i + additional;
            }

            return result;
        }
        
        private int DoSpeichereMVZPraxis(StateChangedArgs e, Connection conn, int connNr,
                out string[] mData)
        {
            // The count starts at 1 because exactly one payload entry, "True" or "False", is
            // appended.
            List<string> result = new List<string>(new[] { "OK", "1" });

            try
            {
                MVZPraxis updatePraxis = new MVZPraxis();

                // mMvzPraxisToUpdate is cleared first, so it holds the practice only after a
                // successful update and stays null after a failed update or an exception.
                mMvzPraxisToUpdate = null;
                string errmsg = "";

                string messageReady = e.State.ToDo[2].ToString();

                updatePraxis.FillFromXML(messageReady);

                if (mMVZPraxen.UpdatePraxis(updatePraxis, out errmsg))
                {
                    string errors;
                    // After a successful update, the master data is reloaded before the practice
                    // is stored in mMvzPraxisToUpdate.
                    LadeStammdatenNeu(out errors);
                    result.Add("True");
                    mMvzPraxisToUpdate = updatePraxis;
                }
                else
                {
                    // A rejected update still replies with the status "OK"; only the payload
                    // "False" marks the rejection.
                    result.Add("False");
                }

            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                result = CreateErrorResult(ex);
            }


            mData = result.ToArray();
            return result.Count;
        }

        private int DoServiceInfo(StateChangedArgs e, Connection conn, int connNr,
        out string[] mData)
        {
            List<string> result = new List<string>(new[] { "OK", "0" });

            try
            {
                conn.RemoteHostName = e.State.ToDo[2].ToString();
                conn.RemoteIpAddress = e.State.ToDo[3].ToString();
                conn.RemotePort = e.State.ToDo[4].ToString();
                conn.RemoteServiceName = e.State.ToDo[5].ToString();
                conn.RemoteUserName = e.State.ToDo[6].ToString();
                conn.RemoteMVzNummer = e.State.ToDo[7].ToString();
                conn.RemotePraxisGuid = e.State.ToDo[8].ToString();

                if (conn.RemotePraxisGuid != null && !mMVZPraxenOnline.Contains(conn.RemotePraxisGuid))
                    mMVZPraxenOnline.Add(conn.RemotePraxisGuid);
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
                WatcherInfoOut(ex.Message);
                // Failures are also written to the log with the SERVICEINFO prefix.
                WriteLogEntry("SERVICEINFO: " + ex.Message);
            }


            mData = result.ToArray();
            return result.Count;
        }

        /// <summary>
        /// Speichert Service-Programm- und Revisionnummer in der SystemInfo.
        /// </summary>
        public bool SpeicherVersion(string Version, string Revision)
        {
            ADODB.Connection conn;
            ADODB.Recordset rs;
            // Returns true only when a SystemInfo row of type 7 exists and was updated; with no
            // such row nothing is written and false is returned.
            bool tmpBool = false;
            try
            {
                conn = new ADODB.Connection();
                conn.Open(mProviderString.ADODBConnectionString, "", "", -1);
                rs = new ADODB.Recordset();
                rs.Open("SELECT * FROM Systeminfo where sysinfoTyp=7",
                    conn, ADODB.CursorTypeEnum.adOpenDynamic,
                    ADODB.LockTypeEnum.adLockOptimistic, -1);
                if (!rs.EOF)
                {
                    // The version goes into the Username column and the revision into the
                    // RechnerIpAdr column of that row; GibVersion reads them back from the same
                    // columns.
                    rs.Fields["Username"].Value = Version;//String
                    rs.Fields["RechnerIpAdr"].Value = Revision;//String
                    rs.Update(Type.Missing, Type.Missing);
                    tmpBool = true; //Version & Rev gespeichert
                }
                rs.Close();
                conn.Close();
                rs = null;
                conn = null;
            }
            catch (Exception ex)
            {
                // Errors go to the system report and end in a false result, not an exception.
                string tt = String.Format("Terminserver: SpeichereVersion - FEHLER {0}",ex.Message);
                bool reportFlag1 = true;
                bool reportFlag2 = false;
                mMyMasterDatabase.SchreibeSystemReport(ref tt, ref reportFlag1, ref reportFlag2);
            }
            return tmpBool;
        }

        /// <summary>
        /// Gibt Servicenversion und Revisionsnummer aus der SystemInfo zurück.
        /// </summary>
        public void GibVersion(out string Version, out string Revision)
        {
            // Both outputs start empty, so a missing row or a failure yields two empty strings
            // instead of an exception.
            Version = "";
            Revision = "";
            try
            {
                ADODB.Connection conn = new ADODB.Connection();
                conn.Open(mProviderString.ADODBConnectionString, "", "", -1);
                ADODB.Recordset rs = new ADODB.Recordset();
                ADODB._Command objCommand = new ADODB.Command();
                objCommand.ActiveConnection = conn;
                objCommand.CommandText = "SELECT * FROM Systeminfo where sysinfoTyp=7";
                var tempAffected = new object();
                object tempParameters = Type.Missing;
                // The SELECT runs through a Command without parameters, since Type.Missing is
                // passed in their place.
                rs = objCommand.Execute(out tempAffected, ref tempParameters, -1);

                if (!rs.EOF)
                {
                    Version = (rs.Fields["Username"].Value).ToString();
                    Revision = (rs.Fields["RechnerIpAdr"].Value).ToString();      
                }
                rs.Close();
                conn.Close();
                rs = null;
                conn = null;
            }
            catch (Exception ex)
            {
                string tt = string.Format("Terminserver: GibVersion - FEHLER {0}", ex.Message);
                bool reportFlag1 = true;
                bool reportFlag2 = false;
                mMyMasterDatabase.SchreibeSystemReport(ref tt, ref reportFlag1, ref reportFlag2);
            }
        }

        /// <summary>
        /// Funktion vergleicht Version & Revision mtl. DB-Info.
        /// !Die gesamte DB-Struktur wird an die Versionsrevision angepasst!
        /// </summary>
        /// <returns>True wenn Info's identisch - bzw. nachgezogen worden sind.</returns>
        public bool AbgleichVersion(string dbVersion, string dbRevision, string currentVersion,
            string currentRevision, out bool mResetlizenz)
        {
            bool identisch = true;
            mResetlizenz = false;
            string Testresult = String.Format("DB Abgleich Version {0} Rev. {1} auf {2} Rev. {3}.",
                dbVersion, dbRevision, currentVersion, currentRevision); 
            int mdbRevision;
            try
            {
                // dbRevision must be an integer string. Otherwise the catch reports the failure
                // and the method returns false before any upgrade step runs.
                mdbRevision = Int32.Parse(dbRevision);
                bool doAbgleich = false;
                // Only the stored versions "3.0" and "3.10" run the revision chain and set
                // mResetlizenz. Version "3.0" is treated as revision 1, so every step below
                // applies to it.
                switch (dbVersion)
                {                    
                    case "3.0":
                    case "3.10":
                        mResetlizenz = true;                        
                        if (dbVersion == "3.0")
                            mdbRevision = 1;
                        doAbgleich = true;
                        break;                    
                }
                if (doAbgleich)
                {
                    //von Revision 158 auf höhere Revision?
                    if (mdbRevision < 158)
                        identisch = AbgleichRev158();

                    // Each step runs when the stored revision is below its threshold, and the
                    // steps run in rising order. Revision 160 itself also runs AbgleichRev160,
                    // because that test uses <=. Example: revision 165 skips the 158, 160 and 163
                    // steps and runs 166, 167 and 171.
                    if (mdbRevision <= 160)
                        identisch = AbgleichRev160();
                    if (mdbRevision < 163)
                        identisch = AbgleichRev163();
                    if (mdbRevision < 166)
                        identisch = AbgleichRev166();
                    if (mdbRevision < 167)
                        identisch = AbgleichRev167();
                    if (mdbRevision < 171)
                        identisch = AbgleichRev171();
                    // The AbgleichRevision steps receive the parsed revision and decide for
                    // themselves whether they apply.
                    identisch = AbgleichRevision.AbgleichRev195If(mdbRevision, mProviderString, mMyMasterDatabase);
                    identisch = AbgleichRevision.AbgleichRevMVZAldanor(mdbRevision, mProviderString, mMyMasterDatabase);
                    identisch = AbgleichRevision.AbgleichRevPriveRelIf(mdbRevision, mProviderString, mMyMasterDatabase);
                    identisch = AbgleichRevision.AbgleichRevSMSIf(mdbRevision, mProviderString, mMyMasterDatabase);
                    identisch = AbgleichRevision.AbgleichRevTerMedIf(mdbRevision, mProviderString, mMyMasterDatabase);
                    identisch = AbgleichRevision.AbgleichRev290(mdbRevision, mProviderString, mMyMasterDatabase);
                    identisch = AbgleichRevision.AbgleichRevOptimierungWartezimmer(mdbRevision, mProviderString, mMyMasterDatabase, mProviderString);
                }
                // These two steps run for every stored version and receive the version and
                // revision as strings.
                identisch = AbgleichRevision.AbgleichRevS3GDT(dbVersion, dbRevision, mProviderString, mMyMasterDatabase);
                identisch = AbgleichRevision.AbgleichRevViomedi(dbVersion, dbRevision, mProviderString, mMyMasterDatabase);
                // On success, the current version and revision are stored, and the result then
                // depends on that write. Otherwise a failure report is written and the old version
                // stays stored.
                if (identisch)
                    identisch = SpeicherVersion(currentVersion, currentRevision);                 
                else
                {
                    var tt = Testresult + " FEHLGESCHLAGEN.";
                    bool reportFlag1 = true;
                    bool reportFlag2 = true;
                    mMyMasterDatabase.SchreibeSystemReport(ref tt, ref reportFlag1, ref reportFlag2);
                }
            }
            catch (Exception ex)
            {
                identisch = false;
                var tt = Testresult + string.Format(" FEHLGESCHLAGEN: {0}.", ex.Message);
                bool reportFlag1 = true;
                bool reportFlag2 = true;
                mMyMasterDatabase.SchreibeSystemReport(ref tt, ref reportFlag1, ref reportFlag2);
            }
            return identisch;
        }
    }
}
