using dalvoTo;
using garviLin;
using de.syriRia.Net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Security.Principal;
using de.syriRia.Settings;
using de.syriRia.Terminplaner.ServiceScheduler;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        private int DoAdministrator( StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            WandleXML XmlUmwandler = new dalvoTo.WandleXML();
            try
            {
                // The first two entries form a header: a status and a placeholder that is
                // overwritten at the end with the payload count.
                result.Add("OK");
                result.Add("");
               
                bool TypInfoplaner = false;
                string typStr = "";
                object Systeminfo;
                string tmp = "Frei";

                string InfOData = "";
                string errorStr = "";

                Administrator _ADMIN = (Administrator)Enum.Parse(typeof(Administrator), (string)e.State.ToDo[2]);
                string Rechnername = (string)e.State.ToDo[5];
                string medorgLoginuser = (string)e.State.ToDo[3];
                string systemLoginuser = (string)e.State.ToDo[4];
                // The same call is what SpeichereWizardSysInfo uses to fetch mclSystemInfo when it
                // is null. If it fails, the switch is skipped and the reply carries "Fehler" with
                // a fixed message instead of any action result.
                TypInfoplaner = GibTypSystemInfo(31, out InfOData);
                if (TypInfoplaner == false)
                {
                    tmp = "Fehler";
                    InfOData = "Anlage nicht möglich";
                }
                else

                    switch (_ADMIN)
                    {

                        case Administrator.GibAutoBackupZeit:


                            #region "GibAutoBackupZeit"
                            // The auto-backup time is kept in the machine-address field of
                            // system-info entry 13. A missing entry yields an empty string.
                            clSystemInfo sysBackup = GetSystemInfo(13);
                            string Zeit = "";
                            tmp = "";
                            if (sysBackup != null)
                            {
                                Zeit = sysBackup.get_RechnerIpAdr();
                                tmp = Zeit;
                            }
                            #endregion "GibAutoBackupZeit"
                            break;
                        case Administrator.StatusWizard:
                            #region "StatusWiz"
                            // A non-empty Liz2 means a wizard is assigned. If Liz3 starts with the
                            // auto-apply key, a merge is scheduled and the reply names the user
                            // from entry 15: the key plus " " plus the user, or the key plus "."
                            // when no user is stored.
                            if (mclSystemInfo.get_Liz2().ToString() != "")
                            {
                                if (mclSystemInfo.get_Liz3().StartsWith(KEY_PENDING_AUTOAPPLY_WIZARD_CHANGES))
                                {
                                    clSystemInfo sysUser = GetSystemInfo(15);
                                    string user = "";
                                    if (sysUser != null)
                                    {
                                        user = sysUser.get_RechnerIpAdr();
                                    }
                                    string sep = string.IsNullOrEmpty(user) ? "." : " ";
                                    tmp = $"{KEY_PENDING_AUTOAPPLY_WIZARD_CHANGES}{sep}{user}";
                                }
                                else
                                {
                                    tmp = "belegt";
                                    // Otherwise the wizard counts as in use. If its database
                                    // cannot be reached, the failure is reported, the wizard is
                                    // removed and its backup files are deleted so that the
                                    // assignment can be cleared.
                                    IstWizardMitDatenbankVerbunden(out typStr, out errorStr);

                                    if (errorStr != "")
                                    {
                                        mMyMasterDatabase.SchreibeSystemReport("WizardDatenbank nicht gefunden\r\n" + errorStr, false, true);
                                        tmp = "Fehler Status Datenbank nicht gefunden.";
                                        LoescheWizard(Rechnername, medorgLoginuser, systemLoginuser);

                                        TypInfoplaner = DeleteBackupFiles(true, out errorStr, true);
                                    }
                                }
                            }
                            else tmp = "frei";
                            #endregion
                            break;

                        case Administrator.LizenzEintragen:
                            #region "Lizenz eintragen"
                            string lizenz = (string)e.State.ToDo[6];
                            TypInfoplaner = GibTypSystemInfo(4, out InfOData);
                            mclSystemInfo.set_Liz3(ref lizenz);
                            mclSystemInfo.Speichere();
                            tmp = "LizenzEingetragen";
                            Systeminfo = mclSystemInfo;

                            InfOData = XmlUmwandler.WandleObjectInXMLStringNew(ref Systeminfo, true);
                            #endregion "Lizenz eintragen"
                            break;
                        case Administrator.WizardLoeschen:
                            #region "Wizard Löschen"
                            tmp = "OK";
                            if (tmp == "OK")
                            {
                                // Drops the wizard database and clears the assignment, then
                                // removes the backup files. The reply carries the record as XML so
                                // the client sees the cleared Liz2.
                                LoescheWizard(Rechnername, medorgLoginuser, systemLoginuser);
                                TypInfoplaner = DeleteBackupFiles(true, out errorStr, true);
                            }
                            Systeminfo = mclSystemInfo;
                            InfOData = XmlUmwandler.WandleObjectInXMLStringNew(ref Systeminfo, true);
                            #endregion
                            break;
                        case Administrator.ErlaubeNeuenWizardUser:
                            #region "Erlaube Neuen Wizard User"
                            tmp = "belegt";
                            // Hands the wizard to the requesting login. The previous user name is
                            // kept in Liz3 after the formatted date, as in "<date>: neu zugeordnet
                            // von <prev>". Liz2 is not touched, so the wizard stays taken, and the
                            // wizard database is dropped only after the record is saved and
                            // reloaded.
                            string prevUser = mclSystemInfo.get_Username();
                            mclSystemInfo.set_Username(ref medorgLoginuser);
                            string sql = myLib.DB_BEN_Format(mMyMasterDatabase.get_Tagesdatum(), dbDatenArt.mdldatum).ToString() + ": neu zugeordnet von " + prevUser;
                            mclSystemInfo.set_Liz3(ref sql);
                            mclSystemInfo.Speichere();

                            mMyMasterDatabase.LadeSysteminfo();

                            DeleteDB(mWizardDatabaseName);
                            Systeminfo = mclSystemInfo;

                            InfOData = XmlUmwandler.WandleObjectInXMLStringNew(ref Systeminfo, true);
                            #endregion
                            break;
                        case Administrator.WizardWeiterBearbeiten:
                            #region "Wizard Weiter Bearbeiten"
                            // Active users are removed before the remaining ones are listed, so
                            // the reply holds whoever is still connected after the purge.
                            loescheAktiveBenutzer(mWizardProviderString.ADODBConnectionString);
                            tmp = GibAktiveWizardBenutzer(mWizardProviderString.ADODBConnectionString);
                            object sqlDeleteError = LoescheWizardNewDB();
                            TypInfoplaner = DeleteBackupFiles(true, out errorStr, true);
                            #endregion
                            break;
                        case Administrator.WizardZuordnen:
                            #region WizardZuordnen
                            // An existing assignment is reported as "belegt". TypInfoplaner is
                            // still true from the earlier load here, so no error text is written.
                            if (mclSystemInfo.get_Liz2().ToString() != "")
                            {
                                tmp = "belegt";
                            }
                            else
                            {
                                // Builds a fresh wizard database as a copy of the master. Old
                                // wizard data and backup files are cleared, the master is backed
                                // up, and the newest backup is restored under the wizard name.
                                // Each failure along this chain leaves TypInfoplaner false, which
                                // leads to the error text below.
                                mMyMasterDatabase.SchreibeSystemReport("Wizard Vorbereitung: ", true, false);
                                LoescheWizardNewDB();
                                TypInfoplaner = DeleteBackupFiles(true, out errorStr, false);
                                mMyMasterDatabase.SchreibeSystemReport("Backup " + mDataBaseName + " " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                                TypInfoplaner = Backup(enmBackupAusgeloestVon.eBackupVon_Service, out InfOData, false, false);
                                if (TypInfoplaner == true)
                                {
                                    mMyMasterDatabase.SchreibeSystemReport("Backup erstellt: " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                                    int LastSichernrNr;
                                    LastSichernrNr = GibLetzteSicherungsNummer();
                                    if (LastSichernrNr != 0)
                                    {
                                        // The backup file name is built from the master name and
                                        // the last sequence number. For example, number 7 gives
                                        // SQLBackupPfad\<master>_7.bak. A number of 0 is treated
                                        // as no backup.
                                        if (RestoreDB(SQLBackupPfad + "\\" + mDataBaseName + "_" + LastSichernrNr.ToString() + ".bak",
                                            mWizardDatabaseName))
                                        {
                                            TypInfoplaner = IsDBReady(mWizardProviderString);
                                            if (TypInfoplaner)
                                            {
                                                loescheAktiveBenutzer(mWizardProviderString.ADODBConnectionString);
                                                tmp = "zugeordnet";
                                                // Stores the assignment with a new GUID in Liz2 and
                                                // the pending-changes key in Liz3. It then reloads
                                                // the record and copies it into the wizard database
                                                // before backing that database up. A non-zero result
                                                // from BackupDatabase is logged as an error but does
                                                // not change TypInfoplaner.
                                                SpeichereWizardSysInfo(Rechnername, medorgLoginuser, systemLoginuser, KEY_PENDING_WIZARD_CHANGES);

                                                mMyMasterDatabase.LadeSysteminfo();
                                                mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();
                                                TypInfoplaner = SpeicherSystemInfoInWizard(mclSystemInfo);
                                                mMyMasterDatabase.SchreibeSystemReport("Backup neue Wizard-Datenbank: " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                                                if (BackupDatabase(mProviderString.ADODBConnectionString, mWizardDatabaseName, SQLBackupPfad, mWizardDatabaseName, enmBackupAusgeloestVon.eBackupVon_Service, false, out errorStr) != 0)
                                                {

                                                    mMyMasterDatabase.SchreibeSystemReport("Backup Fehler: " + errorStr + " " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                                                }
                                                else
                                                {
                                                    mMyMasterDatabase.SchreibeSystemReport("Backup fertig: " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                                                }

                                            }
                                        }
                                        else TypInfoplaner = false;
                                        // The XML of the record is returned after any restore
                                        // attempt, whether or not the restore succeeded.
                                        Systeminfo = mclSystemInfo;
                                        InfOData = XmlUmwandler.WandleObjectInXMLStringNew(ref Systeminfo, true);
                                        mMyMasterDatabase.SchreibeSystemReport("Wizard Datenbank erstellt: " + DateTime.Now.ToString("HH:mm:ss tt"), false, false);
                                    }
                                    else TypInfoplaner = false;


                                }
                            }

                            if (!TypInfoplaner)
                            {
                                tmp = "Fehler Wizard Datenbank generieren!";
                                mMyMasterDatabase.SchreibeSystemReport(tmp, true, true);
                            }

                            #endregion
                            break;
                        case Administrator.DoPlanedMergeDB:
                            #region DoPlanedMergeDB
                            if (Datum_Uhrzeit_Encoding.TryZeitpunktDekodieren((string)e.State.ToDo[7], out DateTime dt))
                            {
                                if (CreateMergeDBJob(dt))
                                {
                                    SendToClient(EnmServerToClientAction.WatcherMessage, new[] { IPAddress.Loopback.ToString(), Math.Round(dt.Subtract(DateTime.Now).TotalSeconds).ToString() });
                                    WriteLogEntry($"CreateMergeDBJob created {dt.ToString()}");

                                    mMyMasterDatabase.SchreibeSystemReport($"CreateMergeDBJob created {dt.ToString()}", true, false);
                                    // wizardZuordnen is false, so the existing Liz2 GUID is kept
                                    // and only Liz3 switches to the auto-apply key, which
                                    // StatusWizard then reports.
                                    SpeichereWizardSysInfo(Rechnername, medorgLoginuser, systemLoginuser, KEY_PENDING_AUTOAPPLY_WIZARD_CHANGES,false);

                                }
                                else
                                {
                                    WriteLogEntry($"CreateMergeDBJob not created date is in past {dt.ToString()}");

                                    mMyMasterDatabase.SchreibeSystemReport($"CreateMergeDBJob not created date is in past {dt.ToString()}", true, false);
                                }

                            }
                            else
                            {
                                WriteLogEntry($"CreateMergeDBJob creation failed No DateTime");
                                mMyMasterDatabase.SchreibeSystemReport($"CreateMergeDBJob creation failed No DateTime", true, false);
                            }
                            #endregion
                            break;
                        case Administrator.DoPlanedBackup:
                            #region DoPlanedBackup
                            string tblVal = "";
                            tblVal = e.State.ToDo[7].ToString();
                            if (tblVal!="-")
                            {
                                tblVal = myLib.DB_BEN_Format(Convert.ToInt32( e.State.ToDo[7].ToString()), garviLin.dbDatenArt.mdlUhrzeit).ToString();
                            }
                            
                            if (!String.IsNullOrEmpty(tblVal))
                            {
                                // The chosen time, or "-", is kept in the machine-address field of
                                // the backup-area record and saved before the timer is changed.
                                clSystemInfo sysBackupBereich = mMyMasterDatabase.get_SystemBackupBereich();

                                sysBackupBereich.set_RechnerIpAdr(ref tblVal);
                                sysBackupBereich.Speichere();
                                mMyMasterDatabase.LadeSysteminfo();
                                bool ok = true;
                                if (tblVal == "-")
                                {
                             
                                    mUserJobWorker.StopTimer();
                                }
                                else
                                {
                                    // The backup job is registered under "jSetBackup" only when
                                    // the worker has no jobs at all; otherwise only the interval
                                    // is updated. A time string that TimeSpan.TryParse rejects is
                                    // logged, but it stays stored in the record.
                                    ok = TimeSpan.TryParse(tblVal, out TimeSpan ts);
                                    if (ok)
                                    {
                                        if (mUserJobWorker.GetCurrentJobKeys().Count() == 0)
                                            mUserJobWorker.AddTimerJob(JobSetBackup, "jSetBackup");
                                        UpdateAutoUserTimerIntervall(ts);
                                    }
                                }
                                if (ok)
                                {
                                    WriteLogEntry($"CreateBackupJob created {tblVal}");

                                    mMyMasterDatabase.SchreibeSystemReport($"CreateBackupJob created {tblVal} Uhr", true, false);
                                   
                                }
                                else
                                {
                                    WriteLogEntry($"CreateBackupJob failed format parse Error:{tblVal}");

                                }

                            }
                            else
                            {
                                WriteLogEntry($"CreateBackupJob creation failed No  Time");
                                mMyMasterDatabase.SchreibeSystemReport($"CreateBackupJob creation failed No Time +mtmp", true,true);

                            }
                            #endregion
                            break;
                        case Administrator.CancelPlannedMergeDB:
                            #region "Cancel Merge DB Job"
                            CancelMergeDBJobIf(medorgLoginuser, systemLoginuser, Rechnername);
                            #endregion
                            break;

                    }


                result.Add(tmp);
                result.Add(InfOData);

                // These entries follow the action result: the wizard connection string without
                // password, the last backup, and the database type text from the wizard connection
                // check. That text is empty unless StatusWizard ran the check.
                result.Add(this.mWizardProviderString.ADODBConnectionStringWithOutPassword);
                result.Add(LastBackup);
                result.Add(typStr);

            }

            catch (Exception ex)
            {

                result = CreateErrorResult(ex);
            }


            // The count excludes the two header entries, so the seven-entry success reply gets
            // "5". The same assignment runs on the list from CreateErrorResult, which therefore
            // must have at least two entries.
            result[1] = (result.Count - 2).ToString();
            data = result.ToArray();
            return result.Count;
        }

        /// <summary>
        /// Writes the wizard assignment into mclSystemInfo and saves it: machine name, both logins,
        /// the status text descr, and the master database's current date and time. A new GUID goes
        /// into Liz2 only when wizardZuordnen is true. Passing false updates an existing assignment
        /// without replacing its identifier.
        /// </summary>
        private void SpeichereWizardSysInfo(string rechnerName, string medorgLoginuser, string systemLoginuser, string descr, bool wizardZuordnen = true , bool load = false)
        {

            string antwortPlaner;
            // The record is fetched first when none is held, or when the caller asks for a reload
            // via load.
            if (mclSystemInfo == null | load == true)
            {
              this.GibTypSystemInfo(31, out antwortPlaner);
            }

            mclSystemInfo.set_RechnerName(ref rechnerName);
            mclSystemInfo.set_Username(ref medorgLoginuser);
            mclSystemInfo.set_Liz1(ref systemLoginuser);

            if (wizardZuordnen)
            {
                var wizGuid = Guid.NewGuid().ToString();
                mclSystemInfo.set_Liz2(ref wizGuid);
            }
   
            mclSystemInfo.set_Liz3(ref descr);
           
            int @int = this.mMyMasterDatabase.get_Tagesdatum();
            mclSystemInfo.set_Datum(ref @int);
            // The time value is converted with Convert.ToInt16. It must fit the Int16 range, or an
            // OverflowException is thrown before the record is saved.
            int itmp = Convert.ToInt16((string)myLib.Ben_DB_Format("J", garviLin.dbDatenArt.mdlUhrzeit));
            mclSystemInfo.set_Uhrzeit(ref itmp);

            mclSystemInfo.Speichere();

        }



        /// <summary>
        /// Removes the wizard in three steps: it clears the new-database state, drops the wizard
        /// database if one exists, and only then clears the assignment in mclSystemInfo. If the
        /// database exists but both delete attempts fail, the record is left unchanged, so Liz2
        /// still marks the wizard as taken.
        /// </summary>
        private void LoescheWizard(string rechnerName, string medorgLoginuser, string systemLoginuser)
        {

            LoescheWizardNewDB();
            bool success = false;


            bool tmpData = DBExists(mWizardDatabaseName);

            if (tmpData == true)
            {


                success = DeleteDB(mWizardDatabaseName);
                if (!success)
                {
                    // One retry is made before giving up.
                    success = DeleteDB(mWizardDatabaseName);



                }

            }

            if ((tmpData & success) || !tmpData)
            {

                mclSystemInfo.set_RechnerName(ref rechnerName);
                mclSystemInfo.set_Username(ref medorgLoginuser);
                mclSystemInfo.set_Liz1(ref systemLoginuser);
                string tmp = "Gelöscht";

                try
                {
                    // Liz3 keeps a trace of the removed wizard: the first 16 characters of its
                    // Liz2 identifier, today's date and "gelöscht". A shorter identifier, or any
                    // exception while building the text, leaves the plain "Gelöscht".
                    if (mclSystemInfo.get_Liz2().Length >= 16)
                    {
                        tmp = string.Format("{0} / {1} / {2}", mclSystemInfo.get_Liz2().Substring(0, 16),
                        myLib.DB_BEN_Format(this.mMyMasterDatabase.get_Tagesdatum(), dbDatenArt.mdldatum).ToString(), "gelöscht");
                        mclSystemInfo.set_Liz3(ref tmp);


                    }
                    else
                    {
                        mclSystemInfo.set_Liz3(ref tmp);

                    }
                }
                catch
                {
                    mclSystemInfo.set_Liz3(ref tmp);


                }
                tmp = "";
                // Emptying Liz2 is what marks the wizard as free for StatusWizard and
                // WizardZuordnen.
                mclSystemInfo.set_Liz2(ref tmp);

                int @int = this.mMyMasterDatabase.get_Tagesdatum();
                mclSystemInfo.set_Datum(ref @int);

                int itmp = Convert.ToInt16((string)myLib.Ben_DB_Format("J", garviLin.dbDatenArt.mdlUhrzeit));
                mclSystemInfo.set_Uhrzeit(ref itmp);

                mclSystemInfo.Speichere();

                // Reloads the stored records and refreshes mColSystemInfo so that later reads see
                // the saved state.
                mMyMasterDatabase.LadeSysteminfo();
                mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();

            }
        }



    }


}
