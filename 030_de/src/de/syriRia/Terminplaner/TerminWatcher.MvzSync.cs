/*
 * Copies appointments, and the patients and places they need, from a service database into the MVZ
 * database that mProviderString.SQLConnectionString points to. DoSynchronizeNew picks service
 * appointment ids, and DoInsertBelegteTerminInMvz hands each one to
 * StelleTerminzurSynchronisationbereitundSync, which loads the joined record. InsertTerminInMvz
 * then resolves or creates the MVZ patient through PatientPraxis, GibMvzPatidoderLegean and
 * GibMvzOrtidoderLegean before InsertNeuenTermin updates or inserts the PatientTermine row.
 * DoSynchronizeDeletedAppointmentsNew propagates deletions, while KorrigiereTermineNew and
 * SindPatientenGleich merge duplicate patients and record the redirects in Umzulegende, which
 * GibPatIdMVZ and InsertNeuenTermin later follow. Methods catch exceptions instead of throwing,
 * mostly logging them through Verboser, and return false, 0 or an error result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using syvaVikKernelV310S;
using System.ServiceProcess;

using System.Security.Cryptography;

using de.syriRia.Settings.Interfaces;
using de.syriRia.Diagnostics;
using de.syriRia.Net;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties,
        ITerminService
    {
        /// <summary>
        /// Decides whether a connection string targets the same server as the MVZ connection by
        /// comparing only the first ';'-separated segment, and takes the database name from the
        /// second segment. Example: "Data Source=srv1;Initial Catalog=Dienst" against "Data
        /// Source=srv1;Initial Catalog=Mvz" returns true with databaseName "Dienst". This relies on
        /// the server coming first and the database second.
        /// </summary>
        private bool mIstServiceDatenbankaufMVZ(string mConnectionString, out string databaseName)
        {
            // Assigned before the try so the out parameter has a value on every path, including
            // the catch.
            databaseName = "";
            bool result = false;
            char[] teilungsstring = {';'};
            try
            {
                string[] slpSqlConnectionString = mConnectionString.Split(teilungsstring);
                string[] slpSqlConnectionString1 =  mProviderString.SQLConnectionString.Split(teilungsstring);
                // Plain string equality, so it is case-sensitive and whitespace-sensitive: "Data
                // Source=SRV1" does not match "data source=srv1".
                if ( slpSqlConnectionString1[0] == slpSqlConnectionString[0])
                {
                    // result is set before the database segment is read, so a matching string with
                    // no second segment throws on the next line and still returns true with an
                    // empty databaseName.
                    result = true;
                    databaseName = slpSqlConnectionString[1];
                    // Keeps the text after the last '='; with no '=' at all, LastIndexOf gives -1
                    // and the whole segment is kept.
                    databaseName = databaseName.Substring(databaseName.LastIndexOf("=") + 1);
                }
            }
            catch (Exception e)
            {
                // Errors such as a null connection string are logged and leave result false,
                // unless it was already set above.
                Verboser.WriteLineError(e);
                string f = e.ToString();
            }
            return result;
        }
        /// <summary>
        /// Runs SQL Server's sp_delete_database_backuphistory on the MVZ server, which removes the
        /// backup and restore history rows that msdb keeps for the named database.
        /// </summary>
        private bool LoescheBackupHistory(string databaseName)
        {
            bool result = false;
            try
            {
                using (SqlConnection cmsqlloeschebackup = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    // The connection must be open before ChangeDatabase can switch it.
                    cmsqlloeschebackup.Open();
                    // The stored procedure lives in msdb, so the session switches there before it
                    // is executed.
                    cmsqlloeschebackup.ChangeDatabase("msdb");
                    string sql = "EXEC sp_delete_database_backuphistory @database_name = @databaseName";
                    using (SqlCommand commandloeschebackup = new SqlCommand(sql, cmsqlloeschebackup))
                    {
                        // A null name is sent as an empty string so the parameter always has a
                        // value.
                        commandloeschebackup.Parameters.AddWithValue("@databaseName", databaseName ?? "");
                        commandloeschebackup.ExecuteNonQuery();
                    }

                }

            }
            catch (System.Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }

            return result;
        }
        /// <summary>
        /// Returns the highest ExtTerminId already copied into PatientTermine for this MVZ number,
        /// or 0 when there is none or the query fails. DoSynchronizeNew uses it as the lower bound
        /// for incremental syncing.
        /// </summary>
        private int DoGibLetzteTerminIdfuerService(int MvzNummer)
        {
            SqlDataReader reader = null;
            int result = 0;
            try
            {
                using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                {

                    // The subquery takes the maximum per MvzLfdNummer. If the MVZ has no rows, the
                    // maximum is NULL, the outer WHERE matches nothing, and the method returns 0.
                    string sql = "select id, ExtTerminId,MvzLfdNummer from PatientTermine u1"
                        + " where ExtTerminId =(select max("
                        + "u2.ExtTerminId) from PatientTermine u2"
                        + " where u2.MvzLfdNummer=" + MvzNummer.ToString() + " ) ";

                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);

                    reader = command.ExecuteReader();

                    // Several rows may share that ExtTerminId, but they all carry the same value
                    // in column 1, so reading only the first row is enough.
                    if (reader.HasRows)
                    {

                        reader.Read();
                        // Index 1 is ExtTerminId in the select list. The cast requires the column
                        // to come back as an int.
                        result=(int)reader.GetValue(1);
                    }

                }
            }
            catch (System.Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();
            }
            return result;
        }
        /// <summary>
        /// Resets the connected flag of one Systeminfo row. The out string carries the exception
        /// text on failure and is empty otherwise.
        /// </summary>
        private bool DoClearConnected(int mSysInfoID,out string result)
        {
            bool result1 = false; result = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                {

                    // The id is inlined as a number; no parameters are used.
                    string sql = "Update Systeminfo set connected=0 " +
                            " where SysInfoId=" + mSysInfoID.ToString();

                    conn.Open();
                    using (SqlCommand command = new SqlCommand(sql, conn))
                    {

                        command.Parameters.Clear();
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                        // Success means only that the statement ran; the affected-row count is not
                        // checked, so an unknown SysInfoId still returns true.
                        result1 = true;
                    }


                }
            }
            catch (System.Exception ex)
            {
                Verboser.WriteLineError(ex);
                result = ex.ToString();
            }
            return result1;
        }
        /// <summary>
        /// Soft-deletes the MVZ copies of one service appointment by setting geloescht=1; the rows
        /// stay in PatientTermine.
        /// </summary>
        private bool DoDeleteEinTerminImMVZ(int mBelegteTerminId, int MvzNummer)
        {
            bool result = false;
            try
            {
                using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                {

                    // Matches on the service appointment id plus MVZ number, the same key that
                    // InsertNeuenTermin uses to find an existing copy.
                    string sql = "UPDATE PatientTermine set geloescht=1 where ExtTerminId="
                        + mBelegteTerminId.ToString() + " and MvzLfdNummer=" + MvzNummer.ToString();

                    conn.Open();

                    using (SqlCommand command = new SqlCommand(sql, conn))
                    {

                        command.ExecuteNonQuery();

                        // Returns true once the update runs, even when it touched no row.
                        result = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }

            return result;

        }

        /// <summary>
        /// Reads service appointments dated TagesDatum or later that are flagged deleted, and
        /// soft-deletes their MVZ copies one by one. mAnzahlDeleted counts the updates that ran,
        /// including those that matched no MVZ row.
        /// </summary>
        private bool DoSynchronizeDeletedAppointmentsNew(int MvzNummer, string ServiceConnString, out int mAnzahlDeleted)
        {
            bool result = false;
            SqlDataReader reader = null;
            mAnzahlDeleted = 0;
            try
            {

                using (SqlConnection conn = new SqlConnection(ServiceConnString))
                {


                    // Datum is compared with the text of TagesDatum, so only appointments from
                    // that day onward are revisited.
                    string sql = "SELECT * FROM BelTermineMaster WHERE Datum >= " + TagesDatum.ToString() +
                        " AND geloescht =1";

                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);


                    reader = command.ExecuteReader();

                    int belegteid = 0;

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Takes column 0 of SELECT * as the appointment id, so this depends on
                            // the column order of BelTermineMaster.
                            belegteid = (int)reader.GetValue(0);
                            // Each delete uses its own MVZ connection, so this reader can stay
                            // open on the service connection.
                            result = DoDeleteEinTerminImMVZ(belegteid, MvzNummer);
                            if (result)
                            {
                                mAnzahlDeleted = mAnzahlDeleted+1;
                            }
                        }
                        // The per-row result is overwritten here: a failed single delete is only
                        // left out of the count and does not fail the method.
                        result = true;
                    }
                    else
                    {

                        // An empty result set counts as a successful sync.
                        result = true;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f= ex.ToString();


            }
            finally
            {
                // The reader is opened outside a using block, so it is closed here on every path,
                // including after an exception.
                if (reader != null)
                {
                    reader.Close();

                }
            }
            return result;
        }


        /// <summary>
        /// Merges a duplicate patient into the one being kept in the MVZ database. It moves
        /// appointments and PatientPraxis links from the patient being removed, marks that patient
        /// with IdExtern=-1, and records the pair in Umzulegende. data holds "OK", the count of
        /// entries after the first two, and any extra entries; the return value is the length of
        /// data.
        /// </summary>
        private int KorrigiereTermineNew(int PatIdOk, int PatIdLoesch, int MvzIdOk, int MvzIdLoesch, bool nurTermine,
            bool nurZusammenfuehren, out string[] data)
        {


            List<string> result = new List<string>();
            try
            {

                // Two header entries: the status and a placeholder that is filled with the count
                // at the end.
                result.Add("OK");
                result.Add("");
                string OkId = "";
                string Loeschid = "";
                string sql = "";
                SqlDataReader reader = null;
                // With MvzIdOk nonzero and MvzIdLoesch zero, nothing is done and the method
                // returns the plain OK result.
                if ((MvzIdLoesch != 0) || (MvzIdOk == 0))
                {
                    using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                    {
                        conn.Open();
                        // One command is reused for every statement, so each reader has to be
                        // closed before the next execute on this connection.
                        SqlCommand command = new SqlCommand(sql, conn);
                        // When both MVZ numbers are 0, both ids are own-practice patients and are
                        // merged directly.
                        if ((MvzIdLoesch == 0) && (MvzIdOk == 0))
                        {
                            //Der bisherige Patient wird korrigiert
                            sql = "Update PatientTermine set PatId=" + PatIdOk.ToString();
                            sql = sql + " where PatID=" + PatIdLoesch.ToString();
                            command.Parameters.Clear();
                            command.CommandText = sql;
                            // The update is run through ExecuteReader and closed right away; the
                            // statement still takes effect.
                            reader = command.ExecuteReader();
                            reader.Close();
                            //hier wird bei Gleicher Externer ID umgelegt!
                            sql = "Update PatientPraxis set PatIdEigenePraxis=" + PatIdOk.ToString();
                            // Links that pointed to the removed own patient are moved to the kept
                            // one.
                            sql = sql + " where PatIdEigenePraxis=" + PatIdLoesch.ToString();
                            command.Parameters.Clear();
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                            reader.Close();

                            Loeschid = PatIdLoesch.ToString();
                            OkId = PatIdOk.ToString();
                            // IdExtern=-1 marks the removed patient record as the merged-away
                            // duplicate.
                            sql = "Update Patienten set IdExtern=-1";
                            sql = sql + " where PatID=" + Loeschid.ToString();
                            command.Parameters.Clear();
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                        }
                        else
                        {
                            //1.  im MVZ war dieser Patient abhaengige Praxis
                            //Der bisherige Patient muss einen anderen Patienten obendrauf bekommen
                            command.Parameters.Clear();
                            // Looks for the own patient that represents PatIdOk as a foreign
                            // patient of MVZ MvzIdOk. If no row is found, OkId stays empty.
                            sql = "Select * from PatientPraxis where PatIDFremdPraxis="
                            + PatIdOk.ToString() + " and MvzLfdNummer=" + MvzIdOk.ToString();
                            command.CommandText = sql;
                            reader = command.ExecuteReader();
                            if (reader.HasRows)
                            {
                                reader.Read();
                                OkId = reader["PatIdEigenePraxis"].ToString();
                                reader.Close();
                                // With nurTermine true, no appointments are moved in this step;
                                // only the second lookup decides the rest.
                                if (!nurTermine)
                                {
                                    sql = "Update PatientTermine set PatId=" + OkId.ToString()
                                            + ",PatIDFremdPraxis=" + PatIdOk.ToString();
                                    // Appointments that arrived from PatIdLoesch in MvzIdLoesch
                                    // are reassigned to the kept own patient and relabelled as
                                    // coming from PatIdOk.
                                    sql = sql + " where PatIDFremdPraxis=" + PatIdLoesch.ToString()+
                                " and MvzLfdNummer=" + MvzIdLoesch.ToString();
                                    command.Parameters.Clear();
                                    command.CommandText = sql;
                                    command.ExecuteNonQuery();
                                }
                            }
                            reader.Close();
                            //2. Im MVZ hat dieser Patient einen anderen Patienten obendrauf
                            if (!nurTermine)
                            {
                                // Without nurTermine, PatIdLoesch is looked up under MvzIdOk. With
                                // nurTermine, it is looked up under MvzIdLoesch.
                                sql = "Select * from PatientPraxis where PatIDFremdPraxis="
                                + PatIdLoesch.ToString() + " and MvzLfdNummer=" + MvzIdOk.ToString();

                            }
                            else
                            {
                                sql = "Select * from PatientPraxis where PatIDFremdPraxis="
                                + PatIdLoesch.ToString() + " and MvzLfdNummer=" + MvzIdLoesch.ToString();

                            }
                            command.Parameters.Clear();
                            command.CommandText = sql;
                            reader = command.ExecuteReader();

                            if (reader.HasRows)
                            {

                                reader.Read();
                                Loeschid = reader["PatIdEigenePraxis"].ToString();//Zu loeschen
                                reader.Close();
                                // If both lookups point to the same own patient, there is nothing
                                // to move and only the consistency handling below runs.
                                if (OkId != Loeschid)
                                {//Nur Falls im MVZ dieser Patient eine abhaengigePraxis
                                 //Falls auf dem Service ein Patient irgendwoher im MVZ eine abhängige Praxis Gefunden wird.
                                    sql = "Update PatientTermine set PatId=" + OkId.ToString();
                                    sql = sql + " where PatID=" + Loeschid.ToString();
                                    command.Parameters.Clear();
                                    command.CommandText = sql;
                                    command.ExecuteNonQuery();
                                    reader.Close();
                                    sql = "Update PatientPraxis set PatIdEigenePraxis=" + OkId.ToString();
                                    sql = sql + " where PatIdEigenePraxis=" + Loeschid.ToString();
                                    command.Parameters.Clear();
                                    command.CommandText = sql;
                                    command.ExecuteNonQuery();

                                    reader.Close();
                                }
                                string mDublicateToDeletePatid = "";
                                bool ReunionWritten = false;
                                // Within one MVZ, the second own patient is treated as the
                                // duplicate whenever the ids differ. Across MVZs,
                                // SindPatientenGleich compares the personal data and supplies the
                                // id to remove.
                                if (MvzIdLoesch == MvzIdOk)
                                {
                                    //wir haben nach einem Fremdpatient in der Praxis gesucht,
                                    // der auf uns verweist. Wir finden aber einen anderen.
                                    //konsistent, reunion!
                                    mDublicateToDeletePatid = Loeschid;
                                    ReunionWritten = (Loeschid != OkId);
                                }
                                else
                                {
                                    // If the first lookup found no row, OkId is empty,
                                    // Convert.ToInt32 throws, and the catch turns the whole call
                                    // into the error result.
                                    ReunionWritten = SindPatientenGleich(Convert.ToInt32(OkId), Convert.ToInt32(Loeschid),
                                        mProviderString.SQLConnectionString, out mDublicateToDeletePatid);
                                }
                                if (ReunionWritten)
                                {
                                    // Only the duplicate that was confirmed above is marked with
                                    // IdExtern=-1.
                                    sql = "Update Patienten set IdExtern=-1";
                                    sql = sql + " where PatID=" + mDublicateToDeletePatid.ToString();
                                    command.Parameters.Clear();
                                    command.CommandText = sql;
                                    command.ExecuteNonQuery();
                                    reader.Close();
                                }
                            }

                        }
                        // Closes whichever reader was left open by the branch that ran, before the
                        // next execute on the shared command.
                        if (reader != null)
                        {
                            reader.Close();
                        }

                        //Hier legen wir uns den Loeschkandidaten fuer die konsistenzReunion an.
                        if (Loeschid != OkId)
                        {
                            // Each removed patient gets at most one Umzulegende row, and only when
                            // there is a different id to point at. Example: PatIdOk 10,
                            // PatIdLoesch 12, both MVZ 0, gives the row (patid 12, belegteid 10,
                            // grund 0).
                            if (Loeschid != "")
                            {
                                sql = "Select * from Umzulegende where patid=" + Loeschid.ToString();
                                command.CommandText = sql;
                                reader = command.ExecuteReader();
                                // If a row already exists, the reader stays open and is closed
                                // just below.
                                if (!reader.HasRows)
                                {
                                    if (reader != null)
                                    {
                                        reader.Close();
                                    }
                                    sql = "INSERT INTO umzulegende (Patid,belegteid,grund) VAlues ("
                                    + Loeschid + "," + OkId + "," + MvzIdOk.ToString() + ")";
                                    command.Parameters.Clear();
                                    command.CommandText = sql;
                                    command.ExecuteNonQuery();
                                }
                            }
                        }
                        if (reader != null)
                        {
                            reader.Close();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // CreateErrorResult replaces the whole list, so the count step below relies on it
                // returning at least two entries.
                result = CreateErrorResult(ex);
            }

            // Example: on success the list holds only the two header entries, so data[1] becomes
            // "0" and the method returns 2.
            result[1] = (result.Count-2).ToString();
            data = result.ToArray();

            return result.Count;
        }

        /// <summary>
        /// Decides whether two MVZ patients are the same person by comparing Patname, Vorname,
        /// GeburtsdatumZahl and Geschlecht, and returns in Loeschid the id to remove. For different
        /// ids, Loeschid is Patid2. For equal ids, the partner is taken from the Umzulegende row
        /// whose belegteid is Patid1.
        /// </summary>
        private bool SindPatientenGleich(int Patid1, int Patid2, string SQLConnectionString, out string Loeschid)
        {
            bool result = false;
            SqlDataReader reader = null;
            string sql = "";
            Loeschid = "";
            List<string> data = new List<string>();
            //Zunaechst Loescheintrag und Gueltigen unterscheiden
            try
            {
                using (SqlConnection conn = new SqlConnection(SQLConnectionString))
                {
                    conn.Open();
                    // The command starts with an empty text; the SQL is set before it is executed.
                    SqlCommand command = new SqlCommand(sql, conn);
                    if (Patid1 == Patid2)
                    {
                        sql = "Select * from Umzulegende where belegteid=" + Patid1.ToString();
                        command.CommandText = sql;
                        reader = command.ExecuteReader();
                        // If no Umzulegende row exists for an equal id, sql stays empty, the
                        // execute below fails, and the catch leaves the result false.
                        if (reader.HasRows)
                        {
                            reader.Read();
                            Loeschid = reader["PatId"].ToString();
                            sql = "Select * from Patienten where patid=" + Patid1.ToString()
                            + " or patid=" + Loeschid.ToString();
                            reader.Close();

                        }
                    }
                    else
                    {
                        sql = "Select * from Patienten where patid=" + Patid1.ToString()
                        + " or patid=" + Patid2.ToString();
                        // The second id is always the removal candidate when the ids differ.
                        Loeschid = Patid2.ToString();
                    }
                    command.CommandText = sql;
                    reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        // Each row adds four values in a fixed order, so values 0–3 belong to the
                        // first patient and 4–7 to the second.
                        while (reader.Read())
                        {
                            string f1 = reader["Patname"].ToString();
                            string f2 = reader["Vorname"].ToString();
                            string f3 = reader["GeburtsdatumZahl"].ToString();
                            string f4 = reader["Geschlecht"].ToString();
                            data.Add(f1); data.Add(f2); data.Add(f3); data.Add(f4);
                        }

                        // Fewer than eight values means fewer than two rows, for example when one
                        // id does not exist or both ids are the same (one row matches "patid=x or
                        // patid=x"). That is treated as not equal.
                        if (data.Count < 8)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                            // Exact, case-sensitive string comparison of each field pair. The
                            // order the rows come back in does not matter because the test is
                            // symmetric.
                            for (int i = 0; i < 4; i++)
                            {
                                if (data[i] != data[i + 4])
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }



                }
            }
            catch (Exception ex)
            {

                Verboser.WriteLineError(ex);
                string f = ex.ToString();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();

                }
            }
            return result;
        }
        /// <summary>
        /// With mSingleOrAlleTermine == -1, syncs every service appointment above the last copied
        /// id and dated TagesDatum or later. Otherwise it syncs only the appointment with that id.
        /// mAnzahlSync counts the appointments that were written successfully.
        /// </summary>
        private bool DoSynchronizeNew(int MvzNummer, string ServiceConnString, int mSingleOrAlleTermine, out int mAnzahlSync)
        {

            bool result = false;
            SqlDataReader reader = null;
            int belegteid = 0;
            mAnzahlSync = 0;

            try
            {
                if (mSingleOrAlleTermine == -1)
                {
                    // A result of 0 (no copies yet, or a query failure) makes the sync take every
                    // appointment from TagesDatum on.
                    belegteid = DoGibLetzteTerminIdfuerService(MvzNummer);
                }
                else
                {
                    belegteid = mSingleOrAlleTermine;
                }

                // A negative id other than -1, for example -2, skips the sync entirely and still
                // returns true.
                if (belegteid >= 0)
                {

                    using (SqlConnection conn = new SqlConnection(ServiceConnString))
                    {

                        string sql = "select b.BelegteTermineID from BeltermineMaster as b ";
                            
                        if (mSingleOrAlleTermine != -1)
                        {
                            sql += "\twhere b.BelegteTermineID=" + belegteid.ToString();
                        }
                        else
                        {
                            // Example: last copied id 500 selects ids above 500 from today on.
                            // They are ordered by patient so that appointments of the same patient
                            // are processed together.
                            sql += "\twhere b.BelegteTermineID>" + belegteid.ToString()
                            + " and b.datum>=" + TagesDatum.ToString() + " order by b.PatientenId";
                        }
                        conn.Open();
                        SqlCommand command = new SqlCommand(sql, conn);

                        reader = command.ExecuteReader();



                        int BelegteTerminid = 0;

                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                BelegteTerminid = (int)reader.GetValue(0);
                                // Each insert opens its own MVZ connection while this reader keeps
                                // the service connection busy.
                                if (DoInsertBelegteTerminInMvz(
                                    BelegteTerminid, MvzNummer, ServiceConnString))
                                { mAnzahlSync = mAnzahlSync + 1; }
                            }
                            // Individual insert failures only lower mAnzahlSync; the method still
                            // reports success.
                            result = true;
                        }
                        else
                        {

                            result = true;
                        }
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();

                }
            }
            return result;
        }

        /// <summary>
        /// Loads one service appointment together with its method, patient and place, and passes
        /// the first row to InsertTerminInMvz. With GleicherSqlServer false, nothing is read and
        /// false is returned.
        /// </summary>
        private bool StelleTerminzurSynchronisationbereitundSync(int belegteTerminidImService, string ServiceConnString, int MvzNummer, bool GleicherSqlServer)
        {


            bool result = false;
            SqlDataReader reader = null;



            try
            {
                string sql = "select b.BelegteTermineID, b.datum,b.GesamtVon,b.gesamtbis,b.MethodeID,b.geloescht,";
                sql += "b.Notiz,b.geloescht,";
                sql += "m.Name,m.Notiz as MethodenNotiz,";
                sql += "p.patid,p.PatName,p.Vorname,p.GeburtsdatumZahl,p.Geschlecht,p.IdExtern,p.Titel,";
                sql += "p.NamensZusatz,p.Strasse,p.OrtsPointer,p.Telefon,p.Handy,";
                sql += "o.OrtName,o.Postleitzahl,o.Vorwahl";
                // The left joins keep the appointment even when the method, patient or place is
                // missing; those columns then arrive as DBNull.
                sql += " from (((BeltermineMaster as b left join methoden as m on m.MethodenId=b.methodeid)";
                sql += "\tleft join patienten as p on b.patientenid=p.patid) left join Orte as o on p.OrtsPointer=o.Ortid)";

                // The service appointment id is inlined as a number.
                sql = sql + "\twhere b.BelegteTermineID=" + belegteTerminidImService.ToString();

                if (GleicherSqlServer)
                {


                    using (SqlConnection conn = new SqlConnection(ServiceConnString))
                    {

                        conn.Open();
                        SqlCommand command = new SqlCommand(sql, conn);



                        reader = command.ExecuteReader();





                        if (reader.HasRows)
                        {
                            reader.Read();

                            result=InsertTerminInMvz(reader, MvzNummer);
                        }
                        else
                        {
                            // A missing appointment counts as success, so a vanished service row
                            // does not stop a sync run.
                            result = true ;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();

                }
            }
            return result;
        }
        /// <summary>
        /// Loads one service patient with its place and returns the matching MVZ patient id,
        /// creating or updating it through GibMvzPatidoderLegean. Returns 0 when the patient is not
        /// found, when GleicherSqlServer is false, or on error.
        /// </summary>
        private int StellePatientfuerMVZbereitundSync(int PatIdFremdPraxis, string ServiceConnString, int MvzNummer, bool GleicherSqlServer)
        {

            int result =0;
            SqlDataReader reader = null;
            try
            {
                string sql = "Select p.patid,p.PatName,p.Vorname,p.GeburtsdatumZahl,p.Geschlecht,p.IdExtern,p.Titel,";
                sql += "p.NamensZusatz,p.Strasse,p.OrtsPointer,p.Telefon,p.Handy,";
                sql += "o.OrtName,o.Postleitzahl,o.Vorwahl";
                sql += " from (Patienten as p left join Orte as o on p.OrtsPointer=o.Ortid)";
                sql = sql + "\twhere p.patid=" + PatIdFremdPraxis.ToString();

                if (GleicherSqlServer)
                {

                    using (SqlConnection conn = new SqlConnection(ServiceConnString))
                    {



                        conn.Open();
                        SqlCommand command = new SqlCommand(sql, conn);




                        reader = command.ExecuteReader();



                        if (reader.HasRows)
                        {
                            reader.Read();
                            bool Synchronisieren = true;
                            // The column names in the select match the names that
                            // GibMvzPatidoderLegean reads from the record.
                            result=GibMvzPatidoderLegean(reader,MvzNummer,Synchronisieren);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();

                }
            }
            return result;
        }
        /// <summary>
        /// Passes GleicherSqlServer as true, so the appointment is always read through
        /// ServiceConnString.
        /// </summary>
        private bool DoInsertBelegteTerminInMvz(int BelegteTerminidImService, int MvzNummer, string ServiceConnString)
        {

            bool result = false;

            try
            {
                result = StelleTerminzurSynchronisationbereitundSync(BelegteTerminidImService, ServiceConnString, MvzNummer, true);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }
            return result;
        }
        /// <summary>
        /// Turns one joined service appointment record into an MVZ appointment. It uses the MVZ
        /// patient that IsExternerPatientInPatientPraxis reports for the service patid, or else
        /// finds or creates one with GibMvzPatidoderLegean. It returns true only when
        /// InsertNeuenTermin wrote the appointment.
        /// </summary>
        private bool InsertTerminInMvz(IDataRecord reader, int MvzNummer)
        {

            bool result = false;
            int PatIdEigenePraxis = 0;
            try
            {
                // The cast requires the record to have a patient; an appointment without one
                // throws here and is logged.
                if (!IsExternerPatientInPatientPraxis((int)reader["patid"],MvzNummer, out PatIdEigenePraxis))
                {
                    bool Synchronisieren = false;
                    PatIdEigenePraxis=GibMvzPatidoderLegean(reader, MvzNummer, Synchronisieren);
                }
                // 0 means no MVZ patient could be found or created, for example for an unmapped
                // service patient with IdExtern -1, and then no appointment is written.
                if (PatIdEigenePraxis!=0)
                {
                    if (InsertNeuenTermin(reader, PatIdEigenePraxis, MvzNummer))
                    {
                        result = true;
                    }
                }
            }

            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();


            }

            return result;

        }
        /// <summary>
        /// Returns the MVZ place id for a name and postal code, inserting the place when none
        /// matches. Vorwahl is stored only on insert and is not part of the match. Null arguments
        /// are treated as empty strings, and the method returns 0 on error.
        /// </summary>
        private int GibMvzOrtidoderLegean(string OrtName,string PLZ, string Vorwahl)
        {
            int result = 0;
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                {


                    string sql = "select * from Orte where OrtName=@OrtName and PostLeitZahl=@PLZ";



                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);
                    command.Parameters.AddWithValue("@OrtName", OrtName ?? "");
                    command.Parameters.AddWithValue("@PLZ", PLZ ?? "");



                    reader = command.ExecuteReader();


                    if (reader.HasRows)
                    {
                        reader.Read();
                        // When several places share the name and postal code, the first row
                        // returned wins.
                        result = (int)reader["OrtID"];
                    }
                    else
                    {
                        // The reader must be closed before the insert runs on the same connection.
                        reader.Close();
                        sql = "INSERT INTO Orte (OrtName,PostleitZahl,Vorwahl)";

                        sql = sql +
                            " VAlues (@OrtName,@PLZ,@Vorwahl)";
                        using (SqlCommand command2 = new SqlCommand(sql, conn))
                        {
                            command2.Parameters.AddWithValue("@OrtName", OrtName ?? "");
                            command2.Parameters.AddWithValue("@PLZ", PLZ ?? "");
                            command2.Parameters.AddWithValue("@Vorwahl", Vorwahl ?? "");

                            command2.ExecuteNonQuery();

                            command2.Parameters.Clear();
                            // Runs on the same connection, so @@IDENTITY returns the identity
                            // generated by the insert just executed in this session.
                            command2.CommandText = "SELECT @@IDENTITY";
                            result = int.Parse(command2.ExecuteScalar().ToString());

                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();

            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();

                }
            }


            return result;
        }
        /// <summary>
        /// Maps a service patient record to an MVZ patient id. If a PatientPraxis link already
        /// exists, it refreshes that link and the MVZ patient. Otherwise, for IdExtern other than
        /// -1, it reuses an MVZ patient with the same name, first name and birth number, or inserts
        /// one, and then adds the link. The method returns 0 when nothing is mapped.
        /// </summary>
        private int GibMvzPatidoderLegean(IDataRecord reader,int MVZNummer,bool updatebeiBedarf)
        {
            int result = 0;
            int MvzOrtsid = 0;
            SqlDataReader reader2 = null;

            try
            {
                // DBNull values become empty strings here; an int.Parse below then throws, and the
                // catch returns whatever result holds at that point.
                string Name = reader["Patname"].ToString();
                string Vorname = reader["Vorname"].ToString();
                string GeburtsdatumZahl = reader["GeburtsdatumZahl"].ToString();
                string Geschlecht = reader["Geschlecht"].ToString();
                string IdExtern = reader["IdExtern"].ToString();
                string PatId = reader["Patid"].ToString();
                string Titel = reader["Titel"].ToString();
                string Namenszusatz = reader["NamensZusatz"].ToString();
                string Strasse = reader["Strasse"].ToString();
                string OrtsPointer = reader["OrtsPointer"].ToString();
                string Telefon = reader["Telefon"].ToString();
                string Handy = reader["Handy"].ToString();
                string OrtName = reader["OrtName"].ToString();
                string Postleitzahl = reader["Postleitzahl"].ToString();
                string Vorwahl = reader["Vorwahl"].ToString();
                bool PatientenAktualisierungInMVZAusgelöst = false;


                // When a link exists, the out argument already holds the MVZ patient id that the
                // updates below target.
                if (IsExternerPatientInPatientPraxis(int.Parse(PatId),MVZNummer, 
                    out result))
                {
                    using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                    {
                        //Vorhandenen Externen Patienten updaten: sowohl die eigene Praxiszeile
                        //als auch die Patientenzeile in der aktuellen Datenbank:
                        string sql = "UPDATE PatientPraxis set Name=@Name,Vorname=@Vorname,Geburtsdatum=" + GeburtsdatumZahl + ",";
                        sql = sql + "ExterneId=" + IdExtern + " where PatidFremdpraxis=" + PatId;
                        sql = sql + " and MvzLfdNummer=" + MVZNummer.ToString();
                        conn.Open();

                        using (SqlCommand command = new SqlCommand(sql, conn))
                        {
                            command.Parameters.AddWithValue("@Name", Name);
                            command.Parameters.AddWithValue("@Vorname", Vorname);

                            command.ExecuteNonQuery();
                            //Ort
                            if (int.Parse(OrtsPointer) != 0)
                            {
                                //hier wird die OrtId auf dem BelegteTermineserver bestimmt:
                                MvzOrtsid = GibMvzOrtidoderLegean(OrtName, Postleitzahl, Vorwahl);
                            }

                            // For a merged-away service patient, it checks whether another link to
                            // the same MVZ patient still carries a real external id (ExterneId >=
                            // 0).
                            if (int.Parse(IdExtern) < 0) //IdExtern==-1, PatId ist die Fremdpraxis
                            {
                                command.Parameters.Clear();
                                sql = "Select * from PatientPraxis where PatIDeigenePraxis="
                                + result.ToString();
                                command.CommandText = sql;
                                reader2 = command.ExecuteReader();
                                if (reader2.HasRows)
                                {
                                    //Eine andere PatientPraxis-Zeile in der aktuellen Daten verweist auf diesen
                                    //fremden Patienten.
                                    PatientenAktualisierungInMVZAusgelöst = false;
                                    while (reader2.Read())
                                    {
                                        if (int.Parse(reader2["ExterneId"].ToString()) >= 0)
                                        {
                                            PatientenAktualisierungInMVZAusgelöst = true;
                                            break;
                                        }
                                    }
                                }
                                reader2.Close();
                            }
                            else
                            {
                                PatientenAktualisierungInMVZAusgelöst = true;
                            }
                            command.Parameters.Clear();
                            sql = "UPDATE Patienten set Patname=@Name,Vorname=@Vorname,GeburtsdatumZahl=" + GeburtsdatumZahl + ",";
                            sql = sql + "Geschlecht=@Geschlecht";
                            // Example: IdExtern "-1" with another link whose ExterneId is 7 keeps
                            // the MVZ patient's IdExtern. Without such a link, IdExtern is set to
                            // -1. Any other value, even "-2", is written through.
                            if ((PatientenAktualisierungInMVZAusgelöst) && (IdExtern == (-1).ToString()))                                    
                            {
                                sql = sql + ",Titel=@Titel,Namenszusatz=@Namenszusatz";
                            }
                            else
                            {
                                sql = sql + ",IdExtern=" + IdExtern + ",Titel=@Titel,Namenszusatz=@Namenszusatz";
                            }
                            sql = sql + ",Strasse=@Strasse,OrtsPointer=" + MvzOrtsid.ToString() + ",Telefon=@Telefon";
                            // result is the linked MVZ patient id found above.
                            sql = sql + ",Handy=@Handy where Patid=" + result.ToString();
                            command.Parameters.AddWithValue("@Name", Name);
                            command.Parameters.AddWithValue("@Vorname", Vorname);
                            command.Parameters.AddWithValue("@Geschlecht", Geschlecht);
                            command.Parameters.AddWithValue("@Titel", Titel);
                            command.Parameters.AddWithValue("@Namenszusatz", Namenszusatz);
                            command.Parameters.AddWithValue("@Strasse", Strasse);
                            command.Parameters.AddWithValue("@Telefon", Telefon);
                            command.Parameters.AddWithValue("@Handy", Handy);
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                        }
                    }
                    
                }
                else
                {
                    // Unlinked service patients that were merged away (IdExtern -1) are not
                    // created in the MVZ, and 0 is returned.
                    if (IdExtern != (-1).ToString())
                    {
                        using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                        {
                            //Neuen Eigenpraxis-Datensatz einlegen.
                            // die alsoMVZPatId wird zurueckgegeben (result)
                            string sql = "select * from patienten where PatName=@Name" +
                                " and Vorname=@Vorname and GeburtsdatumZahl=" + GeburtsdatumZahl;
                            // falls der Datensatz schon in der PND steht, wird dessen Patid uebernommen
                            //und kein neuer Patient angelegt (nur eine neue Zeile in  PatientPraxis eingelegt).
                            conn.Open();
                            SqlCommand command = new SqlCommand(sql, conn);
                            command.Parameters.AddWithValue("@Name", Name);
                            command.Parameters.AddWithValue("@Vorname", Vorname);



                            reader2 = command.ExecuteReader();
                            if (reader2.HasRows)
                            {
                                reader2.Read();
                                result = (int)reader2["PatID"];


                            }
                            else if (IdExtern != (-1).ToString())
                            {
                                reader2.Close();
                                //hier wird die OrtId auf dem BelegteTermineserver bestimmt:
                                if (int.Parse(OrtsPointer) != 0)
                                {
                                    MvzOrtsid = GibMvzOrtidoderLegean(OrtName, Postleitzahl, Vorwahl);
                                }

                                //Anlegen eines neuen MVZ-Patienten, der auf einen Patienten des Servicerechners verweist:

                                //Anlegen des Patienten mit den Daten des "Fremdpatienten":
                                sql = "INSERT INTO Patienten (Patname,Vorname,GeburtsdatumZahl,Geschlecht,IdExtern,";
                                sql = sql + "Titel,NamensZusatz,Strasse,OrtsPointer,Telefon,Handy)";

                                sql = sql +
                                    " VAlues (@Name,@Vorname," + GeburtsdatumZahl + ",";
                                sql = sql +
                                    "@Geschlecht," + IdExtern + ",@Titel,@Namenszusatz,@Strasse,";
                                sql = sql + MvzOrtsid.ToString() + ",@Telefon,@Handy)";
                                using (SqlCommand command2 = new SqlCommand(sql, conn))
                                {
                                    command2.Parameters.AddWithValue("@Name", Name);
                                    command2.Parameters.AddWithValue("@Vorname", Vorname);
                                    command2.Parameters.AddWithValue("@Geschlecht", Geschlecht);
                                    command2.Parameters.AddWithValue("@Titel", Titel);
                                    command2.Parameters.AddWithValue("@Namenszusatz", Namenszusatz);
                                    command2.Parameters.AddWithValue("@Strasse", Strasse);
                                    command2.Parameters.AddWithValue("@Telefon", Telefon);
                                    command2.Parameters.AddWithValue("@Handy", Handy);

                                    command2.ExecuteNonQuery();

                                    command2.Parameters.Clear();
                                    command2.CommandText = "SELECT @@IDENTITY";
                                    // @@IDENTITY is read on the same connection to get the PatID
                                    // just created.
                                    result = int.Parse(command2.ExecuteScalar().ToString());

                                }

                            }
                            // The link row is written for a reused or a new patient. It ties the
                            // MVZ patient to the service patid and MVZ number and is marked as
                            // entered by 'MVZ'.
                            if (result != 0)
                            {
                                //Eintrag in der Patientenpraxis fuer den Fremdpatient anlegen.
                                sql = "INSERT INTO PatientPraxis (PatIDeigenePraxis,PatIDFremdPraxis,";
                                sql = sql + "Name,Vorname,Geburtsdatum,ExterneId,MVZlfdNummer,eingetragenvon,geloescht)";

                                sql = sql +
                                    " VAlues (" + result.ToString() + "," + PatId + ",@Name,";
                                sql = sql +
                                    "@Vorname," + GeburtsdatumZahl + "," + IdExtern + "," + MVZNummer.ToString() + ",'MVZ',0)";
                                using (SqlCommand command2 = new SqlCommand(sql, conn))
                                {
                                    // In the reuse case the reader is still open and must be
                                    // closed before the insert runs on this connection.
                                    if (reader2 != null)
                                    {
                                        reader2.Close();
                                        
                                    }
                                    command2.Parameters.AddWithValue("@Name", Name);
                                    command2.Parameters.AddWithValue("@Vorname", Vorname);

                                    command2.ExecuteNonQuery();

                                    command2.Parameters.Clear();
                                    command2.CommandText = "SELECT @@IDENTITY";
                                    int parentKey = int.Parse(command2.ExecuteScalar().ToString());

                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();


            }
            finally
            {
                if (reader2 != null)
                {
                    reader2.Close();

                }
            }
            return result;
        }

        /// <summary>
        /// Resolves the MVZ own-patient id for a clPatientPraxis. For MvzLfdNummer 0 it matches
        /// PatIDeigenePraxis against PatIDFremdPraxis; otherwise it matches the foreign id and MVZ
        /// number. It falls back to name, first name and birth date, and finally follows an
        /// Umzulegende redirect.
        /// </summary>
        private int GibPatIdMVZ(clPatientPraxis mPatient)
        {
            SqlDataReader reader = null;
            string sql = "";

            int mPatId = 0;

            try
            {
                using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                {



                    conn.Open();


                    if (mPatient.MvzLfdNummer == 0)
                    {
                        // With MVZ number 0, the foreign-id field holds an own-practice id, so it
                        // is matched against PatIDeigenePraxis.
                        sql = "Select * from PatientPraxis where PatIDeigenePraxis="
                                  + mPatient.PatIDFremdPraxis;
                    }
                    else
                    {
                        sql = string.Format("Select * from PatientPraxis where PatIDFremdPraxis={0} and MVZlfdNummer={1}",
                            mPatient.PatIDFremdPraxis, mPatient.MvzLfdNummer);
                    }

                    using (SqlCommand command = new SqlCommand(sql, conn))
                    {

                        command.CommandText = sql;
                        reader = command.ExecuteReader();

                        if (reader.HasRows)
                        {
                            reader.Read();

                            mPatId = (int)reader["patidEigenePraxis"];

                        }
                        else
                        {
                            reader.Close();
                            sql = "Select * from PatientPraxis where Name=@Name" +
                                            " and Vorname=@Vorname"
                                + " and Geburtsdatum=" + mPatient.Geburtsdatum;

                            command.Parameters.AddWithValue("@Name", mPatient.Name ?? "");
                            command.Parameters.AddWithValue("@Vorname", mPatient.Vorname ?? "");
                            command.CommandText = sql;
                            reader = command.ExecuteReader();

                            if (reader.HasRows)
                            {
                                reader.Read();
                                mPatId = (int)reader["patidEigenePraxis"];
                            }

                        }
                        if (reader != null)
                        {
                            reader.Close();
                        }
                        // Example: the lookup yields 12, and Umzulegende has patid 12 with
                        // BelegteId 10, so 10 is returned. If nothing was found, the lookup runs
                        // with patid 0.
                        sql = "Select * from Umzulegende where patid=" + mPatId.ToString();
                        command.CommandText = sql;
                        reader = command.ExecuteReader();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            mPatId = (int)reader["BelegteId"];
                        }
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }

                }
            }
            catch
            { }


            // Exceptions are swallowed without logging, so a failure returns the id found up to
            // that point, or 0.
            return mPatId;

        }
        /// <summary>
        /// Updates the deletion flag and notes of an appointment already copied for this MVZ and
        /// service id. Otherwise it inserts a new one under the patient that Umzulegende
        /// redirects to, if any.
        /// </summary>
        private bool InsertNeuenTermin(IDataRecord reader, int PatIdEigenePraxis, int MVZNummer)
        {
            bool result = false;
            SqlDataReader reader2 = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(mProviderString.SQLConnectionString))
                {


                    conn.Open();

                    // The match uses only the MVZ number and service appointment id, so an
                    // appointment that a merge moved to another patient is still found here.
                    string sqlppt ="where MVZlfdNummer=" + MVZNummer.ToString()  +
                    " and ExtTerminId=" + reader["BelegteTermineId"].ToString();

                    string sql = "Select * from PatientTermine " + sqlppt;

                    using (SqlCommand command = new SqlCommand(sql, conn))
                    {

                        // Any service record for this MVZ and appointment id counts as an existing
                        // copy, whichever patient it is filed under now.
                        command.CommandText = sql;
                        reader2 = command.ExecuteReader();



                        if (reader2.HasRows)
                        {
                            reader2.Read();

                            // The flag is written as the text 'True' or 'False', which SQL Server
                            // converts to a bit value.
                            sql = "Update PatientTermine set geloescht='" + reader.GetBoolean(reader.GetOrdinal("geloescht")).ToString();
                            // An existing copy only gets its deletion flag and notes refreshed;
                            // date, times and patient stay as they were.
                            sql = sql + "',Notiz=@MethodenNotiz,TerminNotiz=@Notiz "
                                + sqlppt;
                            command.Parameters.AddWithValue("@MethodenNotiz", reader["MethodenNotiz"].ToString());
                            command.Parameters.AddWithValue("@Notiz", reader["Notiz"].ToString());
                            // Closed before the update because the command shares this connection.
                            reader2.Close();
                            command.CommandText = sql;
                            command.ExecuteNonQuery();

                            result = true;

                        }


                        if (reader2 != null)
                        {
                            reader2.Close();

                        }
                        // Clears the parameters from the update branch before the insert path adds
                        // its own under the same names.
                        command.Parameters.Clear();
                        if (!result)
                        {
                            int IdPatadressatPatient = 0;
                            // Example: when Umzulegende redirects patient 12 to 10, the
                            // appointment is filed under 10 instead of 12.
                            sql = "Select * from Umzulegende where patid=" + PatIdEigenePraxis.ToString();
                            command.CommandText = sql;
                            reader2 = command.ExecuteReader();

                            if (reader2.HasRows)
                            {
                                reader2.Read();
                                IdPatadressatPatient = (int)reader2["BelegteId"];
                            }
                            else
                            {
                                IdPatadressatPatient = PatIdEigenePraxis;
                            }
                            reader2.Close();
                            sql = "INSERT INTO PatientTermine(patid,Datum,von,bis,Methodename,PatidFremdPraxis,";
                            sql = sql + "MVZlfdNummer,ExtTerminId,geloescht,Notiz,TerminNotiz,angelegtvonPraxis)";

                            sql = sql +
                                " VAlues (" + IdPatadressatPatient.ToString() + "," + reader["Datum"].ToString() + ",";
                            sql = sql +
                                reader["Gesamtvon"].ToString() + "," + reader["Gesamtbis"].ToString() + ",";
                            // PatidFremdPraxis keeps the service patid, so the appointment can be
                            // traced back to its source patient.
                            sql = sql + "@Methodenname," + reader["PatId"].ToString() + ",";
                            sql = sql + MVZNummer.ToString() + "," + reader["BelegteTermineId"].ToString() + ",";
                            sql = sql + "'" + reader.GetBoolean(reader.GetOrdinal("geloescht")).ToString() + "',@MethodenNotiz,";
                            sql = sql + "@Notiz,";
                            // angelegtvonPraxis receives the MVZ number as well.
                            sql = sql + MVZNummer.ToString() + ")";
                            command.Parameters.AddWithValue("@Methodenname", reader["Name"].ToString());
                            command.Parameters.AddWithValue("@MethodenNotiz", reader["MethodenNotiz"].ToString());
                            command.Parameters.AddWithValue("@Notiz", reader["Notiz"].ToString());
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                            command.Parameters.Clear();
                            command.CommandText = "SELECT @@IDENTITY";
                            command.ExecuteScalar().ToString();

                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                string f = ex.ToString();


            }

            return result;
        }
    }
}
