/*
 * Declares the private enums TerminWatcher uses to pick search modes, start errors, backup
 * triggers, execution kinds and database-access results, plus some standalone helpers.
 * OnStoppedWaitHandle lets a thread block until either its own handle or a shared stop event is
 * signalled. DBUtility holds static routines that run SQL over an open SqlConnection supplied by
 * the caller: storing a path across three fixed-width fields, checking for rows that point at
 * missing patients, removing duplicate patients, emptying the patient tables and listing earlier
 * attended appointments. InitialDBBackupResultFile keeps a one-line message in a fixed text file
 * between runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using de.syriRia.Settings.Interfaces;
using de.syriRia.Common;
using de.syriRia.Settings;
using de.syriRia.Net;
using de.syriRia.Settings.ModelClasses;
using System.Xml.XPath;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Resources;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        #region Administrator
        /// <summary>
        /// Members are numbered explicitly from 1 to 20, so no member has the default value 0, and
        /// renumbering changes the integer each name converts to.
        /// </summary>
        enum Administrator 
        {
            Backup = 1,
            FreieTermine = 2,
            SetzeBackupFileDirectory = 3,
            SetzeLizenz = 4,
            StatusWizard = 5,
            WizardZuordnen = 6,
            WizardLoeschen = 7,
            ErlaubeNeuenWizardUser = 8,
            StatusAdministrator = 9,
            LockAdministrator = 10,
            UnLockAdministrator = 11,
            WizardFrei = 12,
            WizardBelegt = 13,
            LizenzEintragen = 14,
            WizardWeiterBearbeiten = 15,
            DoPlanedMergeDB = 16,
            DoPlanedBackup = 17,
            CancelPlannedMergeDB = 18,
            WizardStatusImWizard = 19,
            GibAutoBackupZeit = 20,
        }  
        #endregion

        #region Ortssuche

        private enum OrtsSuche
        {
            OrtId,
            PLZ,
            fehler,
            PLZundName
        }

        #endregion

        #region Personensuche

        private enum PersonenSuche
        {
            PersonId,
            Name,
            Like,
            MVZLogin,
            fehler
        }

        #endregion

        #region PatientSuche

        private enum PatientSuche
        {
            Geburtsdatum,
            ExterneId,
            Like,
            ColPatid,
            PatNameVorname,
            PatNamegleich,
            PatnameGleichGebDatgleich
        }

        #endregion

        #region PraxisSuche

        private enum PraxisSuche
        {
            PraxisId,
            Name,
            fehler
        }

        #endregion
        #region Start Fehler
        /// <summary>
        /// Ohne is the first member and therefore the default value 0.
        /// </summary>
        private enum ServerStartFehler
        {
            Ohne,
            PraxisNummer,
            PfadFehlt,
            DatenbankFehlt,
            ServerBereitsgestartet,
            ServerNameFehlt,
            KanalFehlt,
            PraxisNameFehlt,
            FehlerBeiStart,
            NotMyServer,
            ProviderFehlt,
            ServerIPfehlt,
            PraxisFehltInMEDorgV3SettingsINI
        }

        #region StartFehlerTimerJob
        /// <summary>
        /// Undefined is the first member and therefore the value 0 of an uninitialised field.
        /// </summary>
        private enum enmBackupTypTimerJob
        {
            Undefined,
            Mitternacht,
			UserJob,
            SystemStart
        }

        private enum enmWertTyp
        {
            eHatMethodePersonSchichten,
            eHatPersonHausbesuch,
            eHatPersonSchichten,
            ePraxisHatNotfallMethoden
        }
        #endregion
        #endregion

        #region Ausfuehrung

        private enum enmAusfuehrungTyp
        {
            eAusfuehrungen,
            eDialysePersonenSchichten,
            ePersonenSchichten,
            ePraxisSchichten,
            eSchichtDialyseHeader,
            eSchichtDialysePersonen,
            eSchichtenKombi,
            eSchichtPersonenIndiv, 
            eSchichtPlanMethodenPersonen,
            eSchichtplanPersMethHeader,
            eStammAusfuehrungen
        }

        #endregion

        #region DBAccess Initial,  Upgrade
        /// <summary>
        /// The explicit 4 skips 3, and the members after it continue from there: eDbA_ok=0,
        /// eDbA_Password=1, eDbA_stillUser=2, eDbA_cancel=5, eDbA_UnlockFailed=6,
        /// eDBA_LizenzFehler=7, eDBA_Undefined=8.
        /// </summary>
        enum enmResultDbAccess
        {
            eDbA_ok,
            eDbA_Password,
            eDbA_stillUser,
            eDbA_ExclusiveFailure = 4,
            eDbA_cancel,
            eDbA_UnlockFailed,
            eDBA_LizenzFehler,
            eDBA_Undefined
        }
        #endregion
    }

    #region server helper
    public class OnStoppedWaitHandle
    {
        /// <summary>
        /// Starts unsignalled; as an AutoResetEvent it resets itself after releasing one waiter, so
        /// one SetOnStoppedEvent call wakes only one Wait.
        /// </summary>
        private AutoResetEvent mStoppedEventHandler = new AutoResetEvent(false);

        public void SetOnStoppedEvent()
        {
            this.mStoppedEventHandler.Set();
        }

        /// <summary>
        /// Waits with timeout -1, which WaitHandle treats as infinite, so this overload returns
        /// only once one of the two handles is signalled.
        /// </summary>
        public bool Wait(WaitHandle waitHandle)
        {
            return this.Wait(waitHandle, -1, false);
        }

        public bool Wait(WaitHandle waitHandle, int milliSecondsTimeout, bool exitContext)
        {
            // The stop event sits at index 0; when both handles are signalled, WaitAny reports the
            // lowest index, so stop wins.
            WaitHandle[] waitHandles = new WaitHandle[] { this.mStoppedEventHandler, waitHandle };
            int index = WaitHandle.WaitAny(waitHandles, milliSecondsTimeout, exitContext);
            // On timeout WaitAny returns WaitHandle.WaitTimeout (258), which is outside 0..1, so
            // the result is false; true means either handle fired, and the caller cannot tell
            // which.
            return (index >= 0 && index < waitHandles.Length);
        }
    }
    #endregion

    public static partial class DBUtility
    {
        public const int LizFieldLength = 50;
        /// <summary>
        /// Cuts a path into three parts of at most 50, 50 and the rest. Example: 120 characters
        /// give 0-49, 50-99 and 100-119; 70 characters give 50, 20 and an empty string. The third
        /// part is not truncated, and a null dir throws on dir.Length.
        /// </summary>
        public static string[] SplitDirectoryForLizFields(string dir)
        {
            string str1 = "";
            string str2 = "";
            string str3 = "";

            str1 = dir;
            if (dir.Length > LizFieldLength)
            {
                str1 = dir.Substring(0, LizFieldLength);
                // For a path longer than 100 characters this value is replaced at the next step by
                // exactly 50 characters.
                str2 = dir.Substring(LizFieldLength);
                if (dir.Length > LizFieldLength * 2)
                {
                    str2 = dir.Substring(LizFieldLength, LizFieldLength);
                    str3 = dir.Substring(LizFieldLength * 2);
                }

            }
            return new string[3] { str1, str2, str3 };
        }

        /// <summary>
        /// Concatenates with no separator, reversing SplitDirectoryForLizFields; empty parts add
        /// nothing.
        /// </summary>
        public static string JoinDirectoryFromLizFields(string[] parts)
        {
            return string.Join("", parts);
        }

        /// <summary>
        /// Returns true only when none of the six queries in the batch returns a row, that is, no
        /// row in the six tables refers to a PatId missing from Patienten.
        /// </summary>
        public static bool PatDuplicatesDoConstistencyCheck(SqlConnection sqlConn, int tagesDatum, int sqlTimeoutInSeconds)
        {
            bool isConsistend = true;

            // Tabellen BelTermineMaster, PatientPraxis, PatientTermine, PatLock, SMSHistory und Umzulegende verknüpft mit Patienten über PatId
            int termineDays = 10;
            // BelTermineMaster, PatientTermine and SMSHistory are checked only from this cutoff
            // on, which is tagesDatum minus 10 as plain integers; the other three tables are
            // checked in full.
            int tagesDatumLess = tagesDatum - termineDays;
            string sqlCheckAbhaengigkeiten =
                $"select BelegteTermineID from BelTermineMaster where Datum >= {tagesDatumLess} and PatientenId not in ({Environment.NewLine}" +
                "select PatId from Patienten where PatId = PatientenId )" + Environment.NewLine +
                "select ID from PatientPraxis where PatIDeigenePraxis not in (" + Environment.NewLine +
                "select PatId from Patienten where PatId = PatIDeigenePraxis )" + Environment.NewLine +
                $"select ID from PatientTermine where PatId <> 0 and Datum >= {tagesDatumLess} and PatId not in ({Environment.NewLine}" +
                "select PatId from Patienten where PatId = PatientTermine.PatId )" + Environment.NewLine +
                "select LockID from PatLock where PatId <> 0 and PatId not in (" + Environment.NewLine +
                "select PatId from Patienten where PatId = PatLock.PatId )" + Environment.NewLine +
                $"select ID from SMSHistory where TerminDatum >= {tagesDatumLess} and PatID not in ({Environment.NewLine}" +
                "select PatId from Patienten where PatId = SMSHistory.PatID )" + Environment.NewLine +
                "select ID from Umzulegende where PatId not in (" + Environment.NewLine +
                "select PatId from Patienten where PatId = Umzulegende.PatID )";
            using (SqlCommand sqlCheckAbistoenangigkeiten = new SqlCommand(sqlCheckAbhaengigkeiten, sqlConn))
            {
                sqlCheckAbistoenangigkeiten.CommandTimeout = sqlTimeoutInSeconds;
                using (SqlDataReader sqlReader = sqlCheckAbistoenangigkeiten.ExecuteReader())
                {
                    // Each select in the batch is its own result set; NextResult moves to the
                    // next, and the loop stops at the first set that has rows.
                    isConsistend = !sqlReader.HasRows;
                    while (isConsistend && sqlReader.NextResult())
                        isConsistend = !sqlReader.HasRows;
                }
            }

            return isConsistend;
        }

        public static int PatDuplicatesRemove(SqlConnection sqlConn, int sqlTimeoutInSeconds)
        {
            int recAffected = 0;

            // Deletes every row of a duplicate group (same name, first name and birth date number)
            // that has no external id and no booked appointment; a group in which all rows
            // qualify keeps the row with the lowest PatId.
            string sqlRemove = "delete p from " + Environment.NewLine +
                "(" + Environment.NewLine +
                "select PatName, Vorname, GeburtsdatumZahl, Count(*) as cnt from Patienten" + Environment.NewLine +
                "group by PatName, Vorname, GeburtsdatumZahl" + Environment.NewLine +
                "having Count(*) > 1" + Environment.NewLine +
                ") as g" + Environment.NewLine +
                "inner join Patienten as p on p.PatName = g.PatName and p.Vorname = g.Vorname and p.GeburtsdatumZahl = g.GeburtsdatumZahl" + Environment.NewLine +
                "where isnull(p.IdExtern,0)= 0 and p.PatId not in" + Environment.NewLine +
                "(" + Environment.NewLine +
                "select PatientenId from BelTermineMaster" + Environment.NewLine +
                ")" + Environment.NewLine +
                "and exists (select 1 from Patienten as q where q.PatName = p.PatName and q.Vorname = p.Vorname and q.GeburtsdatumZahl = p.GeburtsdatumZahl" + Environment.NewLine +
                "and (q.PatId < p.PatId or isnull(q.IdExtern,0) <> 0 or q.PatId in (select PatientenId from BelTermineMaster)))";

            // The caller's timeout applies because the correlated subqueries scan Patienten and
            // BelTermineMaster for every candidate row.
            using (SqlCommand sqlRemoveCommand = new SqlCommand(sqlRemove, sqlConn))
            {
                sqlRemoveCommand.CommandTimeout = sqlTimeoutInSeconds;
                // Returns the number of Patienten rows deleted, 0 when no duplicate group
                // qualifies.
                recAffected = sqlRemoveCommand.ExecuteNonQuery();
            }

            return recAffected;
        }

        /// <summary>
        /// Empties PatientTermine, PatientPraxis, Patienten and Umzulegende in one batch and
        /// returns the total rows deleted across the four statements.
        /// </summary>
        public static int MvzNeuAufbauen(SqlConnection sqlConn)
        {
            int recAffected = 0;

            string sqlRemoveSyncTables = "delete from PatientTermine" + Environment.NewLine +
                "delete from PatientPraxis" + Environment.NewLine +
                "delete from Patienten" + Environment.NewLine +
                "delete from Umzulegende";

            // No CommandTimeout is set, so the SqlCommand default of 30 seconds applies to the
            // whole batch.
            using (SqlCommand sqlRemoveCommand = new SqlCommand(sqlRemoveSyncTables, sqlConn))
            {
                recAffected = sqlRemoveCommand.ExecuteNonQuery();
            }

            return recAffected;
        }

        /// <summary>
        /// Lists the patient's appointments on or before datum that have Ankunft greater than 0,
        /// excluding belTermineReferenzId, newest first; an empty list means none were found.
        /// </summary>
        public static IEnumerable<clBelTermineMasterModel> GibLetzteTermine(SqlConnection sqlConn, int patId, int datum, int belTermineReferenzId)
        {
            List<clBelTermineMasterModel> lastTermine = new List<clBelTermineMasterModel>();

            // The three integers are formatted straight into the statement text, so only int
            // values reach the SQL.
            string sqlTermineDefSelect = String.Format("select BelegteTermineID, Datum from BelTermineMaster where " +
                "PatientenId = {0} and Datum <= {1} and Ankunft > 0 and BelegteTermineID <> {2} order by Datum desc", patId, datum, belTermineReferenzId);

            using (SqlCommand selectSqlTermineDef = new SqlCommand(sqlTermineDefSelect, sqlConn))
            {
                using (SqlDataReader rSqlTermineDef = selectSqlTermineDef.ExecuteReader())
                {
                    while (rSqlTermineDef.Read())
                    {
                        // The casts require both columns to hold int values; a NULL or another
                        // numeric type throws InvalidCastException.
                        int id = (int)rSqlTermineDef["BelegteTermineID"];
                        int tag = (int)rSqlTermineDef["Datum"];

                        lastTermine.Add(new clBelTermineMasterModel()
                        {
                            BelegteTermineID = id,
                            Datum = tag
                        });
                    }
                }
            }

            return lastTermine;
        }

    }

    public static class InitialDBBackupResultFile
    {
        /// <summary>
        /// The path is fixed once by the static initializer, so every method works on the same file
        /// in the folder from Common.Utility.GetFolderPath.
        /// </summary>
        private static string mFile = Path.Combine(Common.Utility.GetFolderPath(), "InitialDBBackupResult.txt");

        public static void DeleteIf()
        {
            if (File.Exists(mFile))
            {
                File.Delete(mFile);
            }
        }

        public static void Create(string msg)
        {
            // Overwrites any earlier file. A message containing line breaks is written as several
            // lines, and Read returns only the first.
            File.WriteAllLines(mFile, new string[] { msg });
        }

        /// <summary>
        /// Returns an empty string both when the file is missing and when it has no lines, so
        /// callers cannot tell these cases apart.
        /// </summary>
        public static string Read()
        {
            string msg = "";
            if (File.Exists(mFile))
            {
                string[] lines = File.ReadAllLines(mFile);
                if (lines.Length > 0)
                {
                    msg = lines[0];
                }
            }
            return msg;
        }


    }


}
