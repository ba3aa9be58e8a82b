using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Timers;
using System.Reflection;
using System.Net.Sockets;

using de.syriRia.Net;
using de.syriRia.Diagnostics;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using dalvoTo;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{   
    public partial class TerminWatcher : IServiceProviderWrapperProperties, ITerminService, IDisposable
    {
        /// <summary>
        /// Returns "OK" when the wizard database does not exist or no user still blocks it.
        /// Otherwise it returns a German message naming the user and computer from SystemInfo. An
        /// exception is written to the system report and rethrown, so callers get the exception
        /// rather than a string.
        /// </summary>
        public string GibAktiveWizardBenutzer(string DatenBankProvider)
        {
            string strWizardName = "";
            try
            {
                if (DBExists(this.mWizardDatabaseName, false))
                {
                    ADODB.Connection cn = new ADODB.Connection();
                    ADODB.Command rst = new ADODB.Command();
                    ADODB.Recordset rs;
                    cn.Open(DatenBankProvider, "", "", -1);

                    rs = new ADODB.Recordset();
                    // Only rows with sysinfotyp=1 are read. A dynamic cursor with optimistic
                    // locking is requested, although the loop below only reads.
                    rs.Open("SELECT * FROM SystemInfo WHERE sysinfotyp=1", cn, ADODB.CursorTypeEnum.adOpenDynamic,
                             ADODB.LockTypeEnum.adLockOptimistic, -1);
                    // Preset before the loop so that an empty recordset still reports "OK".
                    strWizardName = "OK";
                    while (!rs.EOF)
                    {
                        // A row counts when connected is true and Liz2 is not "SERVICE", compared
                        // case-insensitively. A DBNull in connected makes the bool cast throw,
                        // which ends up in the catch. A DBNull in Liz2 becomes "" through
                        // Convert.ToString, so it counts as a non-service user.
                        if ((bool)rs.Fields["connected"].Value && Convert.ToString(rs.Fields["Liz2"].Value).ToUpper() != "Service".ToUpper())
                        {
                            // Each match overwrites the message, so with several connected users
                            // only the last one in recordset order is named.
                            strWizardName = "Wizard in Bearbeitung durch " + rs.Fields["UserName"].Value.ToString() + " am Rechner " + rs.Fields["Rechnername"].Value.ToString();
                        }
                        rs.MoveNext();
                    }

                    rs.Close();
                    cn.Close();
                }
                else
                {
                    strWizardName = "OK";
                }
            }
            catch (Exception ex)
            {
                strWizardName = "Fehler " + ex.Message;
                mMyMasterDatabase.SchreibeSystemReport(string.Format("Terminserver: Lösche aktive Benutzer- FEHLER {0}", ex.Message), true, false);
                throw;
            }
            return strWizardName;
        }

        #region Update-Methoden

        private Int32 DoUpdatePerson(StateChangedArgs e, Connection conn, Int32 connNr, out String[] mData)
        {
            List<String> result = new List<string> { "OK", "" };
            SqlConnection conn1 = null;
            clPerson myPerson = new clPerson();
            Object oPerson = myPerson;
            String strPersonenTable = "TabellenName";
            Boolean bolGeaendert = false;
            DataRow[] CurrentRows = null;
            try
            {
                // Reflection lookup. If clPerson had no TabellenName property, GetProperty would
                // return null, and the NullReferenceException would end in the error result.
                strPersonenTable = oPerson.GetType().GetProperty(strPersonenTable).GetValue(oPerson, null).ToString();
                string strxml = e.State.ToDo[2].ToString();
                // The XML replaces the object held in oPerson. The "as" cast gives null if the
                // result is not a clPerson, which then fails at the PersonenId access and is
                // caught.
                this.mMyMasterDatabase.WandleXMLStringInObject(ref strxml, ref oPerson);
                myPerson = oPerson as clPerson;
                conn1 = new SqlConnection(mProviderString.SQLConnectionString);

                using (SqlDataAdapter da = new SqlDataAdapter(String.Format("SELECT * FROM {0}", strPersonenTable),
                                                              conn1))
                {
                    // The builder derives its UPDATE command from the SELECT above. That only
                    // works if the table has a primary key or unique column.
                    using (SqlCommandBuilder scb = new SqlCommandBuilder(da))
                    {
                        using (System.Data.DataSet ds = new DataSet())
                        {
                            // Fill opens and closes conn1 itself, so the connection is still
                            // closed after this call.
                            da.Fill(ds, strPersonenTable);
                            // DataTable filter expression with the id quoted. For PersonenId 17 it
                            // reads "PersonenId = '17'".
                            CurrentRows = ds.Tables[0].Select(String.Format("PersonenId = '{0}'",
                                                                             myPerson.PersonenId));

                            if (CurrentRows.Length < 1)
                            {
                                // New persons are inserted with an explicit command run directly,
                                // not through da.Update. LastLogin, LastLogout and MVZIdent are
                                // not in the column list; MVZIdent is filled in afterwards.
                                da.InsertCommand = new SqlCommand("INSERT INTO Personen (PersonenName, " +
                                        "AusfuehrungPointer, Vorname, Titel, Beruf, Strasse, Telefon, " +
                                        "email, Handy, OrtID, Kurztext, Geburtsdatum, geloescht, " +
                                        "giltab, giltbis, NameIstFirma, LoginName, Kennwort, Superuser, " +
                                        "Wizard, PersonalAusnahmen, Statistik, TerminVergabe, Berichtswesen, Restore, " +
                                        "MVZSuperUser, NurVerWaltung, StartPraxis, AnlagePraxisPatient, AnlageMVZPatient) " +
                                        "VALUES (@PersonenName, @AusfuehrungPointer, @Vorname, @Titel, @Beruf, @Strasse, @Telefon, " +
                                        "@email, @Handy, @OrtID, @Kurztext, @Geburtsdatum, @geloescht, @giltab, @giltbis, @NameIstFirma, " +
                                        "@LoginName, @Kennwort, @SuperUser, @Wizard, @PersonalAusnahmen, @Statistik, @TerminVergabe, " +
                                        "@Berichtswesen, @Restore, @MVZSuperUser, @NurVerWaltung, @StartPraxis, @AnlagePraxisPatient, @AnlageMVZPatient)", conn1);
                                da.InsertCommand.Parameters.Add(new SqlParameter("PersonenName", SqlDbType.VarChar)).Value
                                    = myPerson.PersonenName;
                                da.InsertCommand.Parameters.Add(new SqlParameter("AusfuehrungPointer", SqlDbType.Int)).Value
                                    = myPerson.AusfuehrungPointer;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Vorname", SqlDbType.VarChar)).Value = myPerson.Vorname;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Titel", SqlDbType.VarChar)).Value = myPerson.Titel;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Beruf", SqlDbType.VarChar)).Value = myPerson.Beruf;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Strasse", SqlDbType.VarChar)).Value = myPerson.Strasse;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Telefon", SqlDbType.VarChar)).Value = myPerson.Telefon;
                                da.InsertCommand.Parameters.Add(new SqlParameter("email", SqlDbType.VarChar)).Value = myPerson.email;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Handy", SqlDbType.VarChar)).Value = myPerson.Handy;
                                da.InsertCommand.Parameters.Add(new SqlParameter("OrtID", SqlDbType.Int)).Value = myPerson.OrtId;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Kurztext", SqlDbType.VarChar)).Value = myPerson.KurzText;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Geburtsdatum", SqlDbType.Int)).Value
                                    = myPerson.GeburtsDatum;
                                da.InsertCommand.Parameters.Add(new SqlParameter("geloescht", SqlDbType.Bit)).Value
                                    = myPerson.geloescht;
                                da.InsertCommand.Parameters.Add(new SqlParameter("giltab", SqlDbType.Int)).Value = myPerson.giltab;
                                da.InsertCommand.Parameters.Add(new SqlParameter("giltbis", SqlDbType.Int)).Value = myPerson.giltbis;
                                da.InsertCommand.Parameters.Add(new SqlParameter("NameIstFirma", SqlDbType.Bit)).Value
                                    = myPerson.NameIstFirma;
                                da.InsertCommand.Parameters.Add(new SqlParameter("LoginName", SqlDbType.VarChar)).Value
                                    = myPerson.LoginName;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Kennwort", SqlDbType.VarChar)).Value
                                    = myPerson.Kennwort;
                                da.InsertCommand.Parameters.Add(new SqlParameter("SuperUser", SqlDbType.Bit)).Value
                                    = myPerson.SuperUser;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Wizard", SqlDbType.Bit)).Value = myPerson.Wizard;
                                da.InsertCommand.Parameters.Add(new SqlParameter("PersonalAusnahmen", SqlDbType.Bit)).Value
                                    = myPerson.PersonalAusnahmen;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Statistik", SqlDbType.Bit)).Value
                                    = myPerson.Statistik;
                                da.InsertCommand.Parameters.Add(new SqlParameter("TerminVergabe", SqlDbType.Int)).Value
                                    = myPerson.TerminVergabe;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Berichtswesen", SqlDbType.Bit)).Value
                                    = myPerson.Berichtswesen;
                                da.InsertCommand.Parameters.Add(new SqlParameter("Restore", SqlDbType.Bit)).Value
                                    = myPerson.Restore;
                                da.InsertCommand.Parameters.Add(new SqlParameter("MVZSuperUser", SqlDbType.Bit)).Value
                                    = myPerson.MVZSuperUser;
                                da.InsertCommand.Parameters.Add(new SqlParameter("NurVerWaltung", SqlDbType.Bit)).Value
                                    = myPerson.NurVerWaltung;
                                da.InsertCommand.Parameters.Add(new SqlParameter("StartPraxis", SqlDbType.Int)).Value = myPerson.StartPraxis;
                                da.InsertCommand.Parameters.Add(new SqlParameter("AnlagePraxisPatient", SqlDbType.Bit)).Value
                                    = myPerson.AnlagePraxisPatient;
                                da.InsertCommand.Parameters.Add(new SqlParameter("AnlageMVZPatient", SqlDbType.Bit)).Value
                                    = myPerson.AnlageMVZPatient;
                                // ExecuteNonQuery needs an open connection, unlike Fill. The
                                // connection stays open until the finally block closes it.
                                conn1.Open();
                                da.InsertCommand.ExecuteNonQuery();
                                // Reloads the table so the row just inserted is present in the
                                // DataSet.
                                da.Fill(ds, myPerson.TabellenName);

                                // The filter's MAX aggregate selects the row with the highest
                                // PersonenId, which is taken to be the new one.
                                CurrentRows = ds.Tables[0].Select("PersonenId = MAX(PersonenId)");
                                // Example: MvzLfdNummer 3 and new PersonenId 42 give "PR3#42".
                                // This edit marks the row as modified, so da.Update below stores
                                // it.
                                CurrentRows[0]["MVZIdent"] = "PR" + mMyMasterDatabase.mAktPraxis.MvzLfdNummer.ToString() + "#" +
                                                        CurrentRows[0]["PersonenId"].ToString();
                                bolGeaendert = true;

                            }
                            else
                            {
                                // The update branch also copies LastLogin, LastLogout and
                                // MVZIdent, which the insert branch does not set.
                                CurrentRows[0]["PersonenName"] = myPerson.PersonenName;
                                CurrentRows[0]["AusfuehrungPointer"] = myPerson.AusfuehrungPointer;
                                CurrentRows[0]["Vorname"] = myPerson.Vorname;
                                CurrentRows[0]["Titel"] = myPerson.Titel;
                                CurrentRows[0]["Beruf"] = myPerson.Beruf;
                                CurrentRows[0]["Strasse"] = myPerson.Strasse;
                                CurrentRows[0]["Telefon"] = myPerson.Telefon;
                                CurrentRows[0]["email"] = myPerson.email;
                                CurrentRows[0]["Handy"] = myPerson.Handy;
                                CurrentRows[0]["OrtID"] = myPerson.OrtId;
                                CurrentRows[0]["Kurztext"] = myPerson.KurzText;
                                CurrentRows[0]["Geburtsdatum"] = myPerson.GeburtsDatum;
                                CurrentRows[0]["geloescht"] = myPerson.geloescht;
                                CurrentRows[0]["giltab"] = myPerson.giltab;
                                CurrentRows[0]["giltbis"] = myPerson.giltbis;
                                CurrentRows[0]["NameIstFirma"] = myPerson.NameIstFirma;
                                CurrentRows[0]["LoginName"] = myPerson.LoginName;
                                CurrentRows[0]["Kennwort"] = myPerson.Kennwort;
                                CurrentRows[0]["SuperUser"] = myPerson.SuperUser;
                                CurrentRows[0]["Wizard"] = myPerson.Wizard;
                                CurrentRows[0]["PersonalAusnahmen"] = myPerson.PersonalAusnahmen;
                                CurrentRows[0]["Statistik"] = myPerson.Statistik;
                                CurrentRows[0]["TerminVergabe"] = myPerson.TerminVergabe;
                                CurrentRows[0]["Berichtswesen"] = myPerson.Berichtswesen;
                                CurrentRows[0]["Restore"] = myPerson.Restore;
                                CurrentRows[0]["MVZSuperUser"] = myPerson.MVZSuperUser;
                                CurrentRows[0]["LastLogin"] = myPerson.LastLogin;
                                CurrentRows[0]["LastLogout"] = myPerson.LastLogout;
                                CurrentRows[0]["NurVerWaltung"] = myPerson.NurVerWaltung;
                                CurrentRows[0]["StartPraxis"] = myPerson.StartPraxis;
                                CurrentRows[0]["AnlagePraxisPatient"] = myPerson.AnlagePraxisPatient;
                                CurrentRows[0]["AnlageMVZPatient"] = myPerson.AnlageMVZPatient;
                                CurrentRows[0]["MVZIdent"] = myPerson.MVZIdent;
                                bolGeaendert = true;

                            }
                            // Writes only the DataTable named "Personen" in ds. The table must
                            // have been filled under that name, or nothing matches the mapping.
                            da.Update(ds, "Personen");
                            // Refreshes the cached person collection from the master database
                            // after the write.
                            this.mcolPersonen = mMyMasterDatabase.get_StammPersonen();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }
            finally
            {
                // conn1 is not in a using block, so it is closed here on every path, including
                // after a failed insert.
                if (conn1 != null)
                {
                    if (conn1.State != System.Data.ConnectionState.Closed)
                    {
                        conn1.Close();
                    }
                }
                // The person list is reloaded even when the update failed.
                mMyMasterDatabase.LadePersonen(false);
                // The flag and id are appended in finally, so they follow an error result as well.
                result.Add((bolGeaendert ? "True" : "False"));
                result.Add(CurrentRows != null && CurrentRows.Length > 0 ? CurrentRows[0]["PersonenId"].ToString() : "");
                // Example: a successful update gives {"OK", "2", "True", "17"}, and the method
                // returns 4.
                result[1] = (result.Count - 2).ToString();
                mData = result.ToArray();
            }
            return result.Count;
        }

        /// <summary>
        /// Asks clients to refresh the practice logo, except when the current database name is
        /// "termine0", compared case-insensitively. On success the reply is only {"OK", "0"}.
        /// </summary>
        private Int32 DoUpdatePraxisLogo(StateChangedArgs e, Connection conn, Int32 connNr, out String[] mData)
        {
            List<String> result = new List<string> { "OK", "" };

            try
            {
                if (!mDataBaseName.ToLower().Equals("termine0"))
                {
                    this.SendToClient(EnmServerToClientAction.EnmSCA_Refresh, new[] { "UPDATEPRAXISLOGO" }, null);
                }
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        private Int32 DoUpdateBackupPath(StateChangedArgs e, Connection conn, Int32 connNr, out String[] mData)
        {
            List<String> result = new List<string> { "OK", "" };
            enmDatabaseBackupMSG backupTyp = enmDatabaseBackupMSG.DBBM_AutomaticBackup;
            Boolean updatedown = false;
            Boolean bolRevisionsBackup = false;
            Boolean bolSingleUSer = true;
            Boolean bolGZip = false;
            Boolean bolOnlyOnePraxis = true;
            string strBackupPfad;
            string strFehler = "";
            string strMasterKennwort = "";
            try
            {
                strBackupPfad = this.SQLBackupPfad;
                backupTyp = (enmDatabaseBackupMSG)Enum.Parse(typeof(enmDatabaseBackupMSG), e.State.ToDo[3].ToString());
                bolRevisionsBackup = Convert.ToBoolean(e.State.ToDo[4].ToString());
                bolGZip = Convert.ToBoolean(e.State.ToDo[5].ToString());
                bolSingleUSer = Convert.ToBoolean(e.State.ToDo[6].ToString());
                bolOnlyOnePraxis = Convert.ToBoolean(e.State.ToDo[7].ToString());
                strMasterKennwort = e.State.ToDo[8].ToString();
                var masterDatabase = this.mMyMasterDatabase;
                // Called before the backup area is read and written back.
                this.mclAdminTool.SwitchTerminvergabe(ref masterDatabase);
                var backuparea = new clSystemInfo();

                backuparea = mMyMasterDatabase.get_SystemBackupBereich();

                // An empty password leaves the stored master password unchanged.
                if (!string.IsNullOrEmpty(strMasterKennwort))
                {
                    backuparea.set_MasterKennwort(ref strMasterKennwort);
                }

                // The changed backup area is stored before UpdateBackUpPath runs.
                mMyMasterDatabase.set_SystemBackupBereich(ref backuparea);
                updatedown = this.mMyMasterDatabase.UpdateBackUpPath(ref strBackupPfad, ref backupTyp,
                                                                          ref bolRevisionsBackup, ref bolGZip,
                                                                          ref bolSingleUSer, ref bolOnlyOnePraxis);
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }
            // Appended on both paths. updatedown stays "False" if an exception occurred before
            // UpdateBackUpPath returned, and strFehler stays empty in this method.
            result.Add(updatedown.ToString());
            result.Add(strFehler); 

            result[1] = (result.Count - 2).ToString();

            mData = result.ToArray();
            return result.Count;
        }

        private Int32 DoRefreshTermine(StateChangedArgs e, Connection conn, Int32 connNr, out String[] mData)
        {
            List<String> result = new List<string> { "OK", "2" };
            string strExecResult = "OK";
            Boolean bOk = true;
            try
            {
                string ptID = e.State.ToDo[2].ToString();
                var patient = LoadPatient(SearchDBTable.Patienten, ptID);
                if (patient == null)
                {
                    strExecResult = "Patient nicht gefunden";
                    bOk = false;
                }
                else
                {
                    // The appointments travel in the shared field mDataToSend, not in mData. When
                    // the patient is missing, the field keeps whatever it held before.
                    mDataToSend = mDates.GetTermineFuerPatient(patient.PatId).ToArray();
                }
                result.Add(bOk.ToString()); 
                result.Add(strExecResult); 
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        private Int32 DoRefreshMVZPraxen(StateChangedArgs e, Connection conn, Int32 connNr, out String[] mData)
        {
            List<String> result = new List<string> { "OK", "2" };
            String strError = "";
            Int32 arraySize = 0;
            Int32 execResult = 0;
            try
            {
                arraySize = int.Parse(e.State.ToDo[2].ToString());
                // One adapter instance is reused and refilled from XML for each entry.
                var mvzAdapter = new MVZPraxis();
                for (int i = 3; i < 3 + arraySize; i++)
                {
                    mvzAdapter.FillFromXML(e.State.ToDo[i].ToString());
                    if (!mMVZPraxen.UpdatePraxis(mvzAdapter, out strError))
                    {
                        WriteLogEntry("Error UpdatePraxis " + strError);
                    }
                    else
                    {
                        execResult++;
                    }

                }
                
                result.Add(string.Format("{0} Praxen von {1} aktuallisiert", execResult, arraySize));
            }
            catch (Exception ex)
            {
                result = CreateErrorResult(ex);
            }

            result[1] = (result.Count - 2).ToString();
            mData = result.ToArray();
            return result.Count;
        }

        #endregion
        #region Event-Auslöser

        /// <summary>
        /// Relays status text from the admin tool to the client on mActiveConnection.
        /// </summary>
        void mclAdminTool_Status(ref string strText)
        {
            this.SendToClient(EnmServerToClientAction.EnmSCA_StatusAnzeige, new[] { strText}, this.mActiveConnection);
        }

        /// <summary>
        /// Relays status text from the database opener to the client on mActiveConnection, in the
        /// same way.
        /// </summary>
        void mclDbOpen_StatusAnzeige(ref string strText)
        {
            this.SendToClient(EnmServerToClientAction.EnmSCA_StatusAnzeige, new[] { strText }, this.mActiveConnection);
        }

        /// <summary>
        /// Runs on each tick of the shutdown timer. While time remains, it broadcasts the restart
        /// notice with the seconds left and reschedules itself to GetNextInterval's result in
        /// milliseconds. Once no time remains, it blocks logins, stops the timer, sends every
        /// connection a "Disconnect" message and clears the initializer IP.
        /// </summary>
        private void mShutdownTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DateTime dtn = DateTime.Now;
            double next = GetNextInterval(dtn, this.mEndTimerTime);
            if (next > 0)
            {
                // The seconds shown are computed from mEndTimerTime, not from next. For example,
                // 300.4 seconds left are sent as "300".
                this.SendToClient(EnmServerToClientAction.EnmSCA_Restart, new [] {this.mShutdownInitializerIP, 
                    Math.Round(this.mEndTimerTime.Subtract(dtn).TotalSeconds).ToString(),  mShutDownInitalizerSessonID}, null);
                this.mShutdownTimer.Interval = next;
                // next is in milliseconds. For example, 90000 ms is 90 s, which is at most 120, so
                // logins are blocked from then on.
                if ((next / 1000) <= 120)
                {
                    SetzeBlockierePraxisLogin(NoLoginReason.RestartAnstehend);
                }
            }
            else
            {
                SetzeBlockierePraxisLogin(NoLoginReason.RestartAnstehend);
                mShutdownTimer.Stop();
                mShutdownTimer.Enabled = false;
                foreach (var connection in this.mConnections)
                {
                    SendToClient(EnmServerToClientAction.EnmSCA_MessageBox, new[] { "Disconnect",
                        this.mShutdownInitializerIP, this.mShutDownInitalizerSessonID }, connection);
                }

                this.mShutdownInitializerIP = "";
            }

        }
        #endregion

        /// <summary>
        /// Shorthand for the overload with false.
        /// </summary>
        public Boolean LadeAlleDaten()
        {
            return LadeAlleDaten(false);
        }

        /// <summary>
        /// Sets mAktPraxisNummer from the first MVZ practice whose Guid equals the Liz1 text of
        /// mSysteminfo41, then returns. With no match the current number is left unchanged.
        /// </summary>
        private void SetAktPraxisNummerForMVZ()
        {
            foreach (var item in mLadeStammdaten.dirMVZPraxen.Items
                .Where(n => n.Value.Guid == mSysteminfo41.get_Liz1().ToString()))
            {
                this.mMyMasterDatabase.mAktPraxisNummer = (Int16)item.Value.MVZNummer;
                return;
            }
        }


        /// <summary>
        /// Stores a database name and connection string on the Praxis rows whose AusfuehrungPointer
        /// equals mvzNummer. Null strings are saved as "". Returns true once the statement has run,
        /// even if it matched no row; errors are logged and give false.
        /// </summary>
        private Boolean UpdatePraxisTable(String mvzNummer, String dbname, String sqlConnString)
        {
            Boolean result = false;

            try
            {
                using (SqlConnection sqlConnection =
                    new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    sqlConnection.Open();
                    using (var sqlCmd =
                        new SqlCommand("update Praxis set DatenbankName=@dbname, " +
                                       "SQLConnectionString=@sqlConnString where AusfuehrungPointer=@mvzNummer", sqlConnection))
                    {
                        sqlCmd.Parameters.AddWithValue("@dbname", dbname ?? "");
                        sqlCmd.Parameters.AddWithValue("@sqlConnString", sqlConnString ?? "");
                        // The cast to object lets ?? combine a string with DBNull. A null
                        // mvzNummer makes the comparison with NULL match no row under SQL Server's
                        // default ANSI_NULLS setting.
                        sqlCmd.Parameters.AddWithValue("@mvzNummer", (object)mvzNummer ?? DBNull.Value);
                        sqlCmd.ExecuteNonQuery();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                Verboser.WriteLineError(ex);
                this.mMyMasterDatabase.SchreibeSystemReport("Fehler UpdatePraxisTable: " + ex.Message, true, true);
            }
            return result;
        }
    }
}
