/*
 * Runs database backups and backup-path checks, saves exception entries for the schedule, and
 * schedules the shutdown of connected clients, plus lookups that turn table names and numeric
 * codes into table kinds. The handlers that return an int share one reply layout: the list starts
 * as "OK" plus a placeholder, result fields are appended, and the placeholder is then overwritten
 * with the number of fields after the first two. Backup calls BackupDatabase, falls back to the
 * default path on error, may then recompute free slots, and reopens the shared connection
 * mclDbOpen in its finally block. The shutdown handlers set mShutdownTimer, mStartTimerTime and
 * mEndTimerTime, which DoAllowConnection reads to report the time remaining. DoAusnahmeSpeichern
 * and DoClientsAbschalten leave follow-up data in the shared mDataToSend field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using VBA;
using de.syriRia.Net;
using System.Timers;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using System.IO;
using de.syriRia.Diagnostics;
using de.syriRia.Common;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        #region Methoden
        /// <summary>
        /// Fetches the collection of executions for the requested kind from the master database, or
        /// builds it from the cached mcolAusfuehrungen list for eStammAusfuehrungen. The id is
        /// passed by ref to the shift lookups, so a change made by the callee stays local to this
        /// method.
        /// </summary>
        private dalvoTo.colAusfuehrungen GetAusfuehrungen(enmAusfuehrungTyp eat, int id = -1)
        {
            // Stays null for a kind with no case and when the lookup throws before assigning, so
            // callers must handle a null result.
            dalvoTo.colAusfuehrungen mAusfuehrungen = null;

            try
            {
                switch (eat)
                {
                    case enmAusfuehrungTyp.eAusfuehrungen:
                        // The as cast gives null instead of throwing when the returned object is
                        // not a colAusfuehrungen.
                        mAusfuehrungen = mMyMasterDatabase.get_StammAusfuehrungen() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eDialysePersonenSchichten:
                        // The overview flag is always sent as 0, and any value written back
                        // through the ref is discarded.
                        int dialyseuebersicht = 0;
                        mAusfuehrungen = mMyMasterDatabase.GibDialysePersonenSchichten(ref id, ref dialyseuebersicht);
                        break;
                    case enmAusfuehrungTyp.ePersonenSchichten:
                        mAusfuehrungen = mMyMasterDatabase.GibPersonenSchichten(ref id);
                        break;
                    case enmAusfuehrungTyp.ePraxisSchichten:
                        mAusfuehrungen = mMyMasterDatabase.GibPraxisSchichten(ref id);
                        break;
                    case enmAusfuehrungTyp.eSchichtenKombi:
                        mAusfuehrungen = mMyMasterDatabase.get_SchichtKombi() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eSchichtDialyseHeader:
                        mAusfuehrungen = mMyMasterDatabase.get_SchichtDialyseHeader() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eSchichtDialysePersonen:
                        mAusfuehrungen = mMyMasterDatabase.get_SchichtDialysePersonen() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eSchichtPersonenIndiv:
                        mAusfuehrungen = mMyMasterDatabase.get_SchichtPersonenIndiv() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eSchichtPlanMethodenPersonen:
                        mAusfuehrungen = mMyMasterDatabase.get_SchichtPlanMethodenPersonen() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eSchichtplanPersMethHeader:
                        mAusfuehrungen = mMyMasterDatabase.get_SchichtPlanPersMethHeader() as dalvoTo.colAusfuehrungen;
                        break;
                    case enmAusfuehrungTyp.eStammAusfuehrungen:
                        // A new collection is filled here, so the result is a separate collection
                        // and not the cached mcolAusfuehrungen itself.
                        mAusfuehrungen = new dalvoTo.colAusfuehrungen();
                        foreach (dalvoTo.clAusfuehrung eintrag in mcolAusfuehrungen)
                        {
                            // Codes 1 to 6 inclusive are kept, which are exactly the values
                            // GetArtTabelle maps to Person through Praxis. Codes 101 to 103
                            // (holiday, vacation and other exceptions) are skipped.
                            if (eintrag.ArtTabelle > 0 && eintrag.ArtTabelle < 7)
                            {
                                dalvoTo.clAusfuehrung ausfuehrung = mAusfuehrungen.AddNew() as dalvoTo.clAusfuehrung;
                                dalvoTo.clAusfuehrung quelle = eintrag;
                                // The source goes through the local quelle because a foreach
                                // variable cannot be passed by ref.
                                mMyMasterDatabase.CopyAusfuehrung(ref ausfuehrung, ref quelle);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                // The error is only logged. In the eStammAusfuehrungen case the collection is
                // already assigned, so a partly filled collection is returned instead of null.
                Verboser.WriteLineError(exc);
            }

            return mAusfuehrungen;
        }

        /// <summary>
        /// Übersetzt einen Tabellennamen in den entsprechenden Enum-Wert.
        /// </summary>
        /// <param name="mTabellenName">Der Tabellenname</param>
        /// <returns>Der Enum-Wert</returns>
        private dalvoTo.ArtTabelle GetArtTabelleAusTabellenNamen(string mTabellenName)
        {
            // The match is exact and case-sensitive, so "personen" or a null name falls through to
            // default and gives unknown.
            dalvoTo.ArtTabelle mArtTabelle = dalvoTo.ArtTabelle.unknown;
            switch (mTabellenName)
            {
                case "Personen":
                    mArtTabelle = dalvoTo.ArtTabelle.Person;
                    break;
                case "Methoden":
                    mArtTabelle = dalvoTo.ArtTabelle.Methode;
                    break;
                case "Raeume":
                    mArtTabelle = dalvoTo.ArtTabelle.Raum;
                    break;
                case "Geraete":
                    mArtTabelle = dalvoTo.ArtTabelle.Geraete;
                    break;
                case "Praxis":
                    mArtTabelle = dalvoTo.ArtTabelle.Praxis;
                    break;
                case "MethodenPerson":
                    mArtTabelle = dalvoTo.ArtTabelle.MethodenPerson;
                    break;
                case "MethodenGeraet":
                    mArtTabelle = dalvoTo.ArtTabelle.methodenGeraet;
                    break;
                case "RaumGeraet":
                    mArtTabelle = dalvoTo.ArtTabelle.RaumGeraet;
                    break;
                case "MakroJoin":
                    mArtTabelle = dalvoTo.ArtTabelle.MakroJoin;
                    break;
                default:
                    break;
            }
            return mArtTabelle;
        }

        /// <summary>
        /// Maps a stored numeric table code to its table kind. Codes 1 to 6 are the base tables,
        /// 101 to 103 are exception kinds, and any other code gives unknown. Code 4 gives
        /// PlanMethode, which no name in GetArtTabelleAusTabellenNamen produces, and the combined
        /// kinds such as MethodenPerson have no numeric code here.
        /// </summary>
        private dalvoTo.ArtTabelle GetArtTabelle(int mArtTabelle)
        {
            dalvoTo.ArtTabelle mArt = dalvoTo.ArtTabelle.unknown;
            switch (mArtTabelle)
            {
                case 1:
                    mArt = dalvoTo.ArtTabelle.Person;
                    break;
                case 2:
                    mArt = dalvoTo.ArtTabelle.Methode;
                    break;
                case 3:
                    mArt = dalvoTo.ArtTabelle.Raum;
                    break;
                case 4:
                    mArt = dalvoTo.ArtTabelle.PlanMethode;
                    break;
                case 5:
                    mArt = dalvoTo.ArtTabelle.Geraete;
                    break;
                case 6:
                    mArt = dalvoTo.ArtTabelle.Praxis;
                    break;
                case 101:
                    mArt = dalvoTo.ArtTabelle.Feiertag;
                    break;
                case 102:
                    mArt = dalvoTo.ArtTabelle.Ferien;
                    break;
                case 103:
                    mArt = dalvoTo.ArtTabelle.AndereAusnahmen;
                    break;
                default:
                    break;
            }
            return mArt;
        }
        #endregion
        #region Hilfsmethoden

        /// <summary>
        /// Returns the next shutdown timer tick in milliseconds, so that the ticks shrink toward
        /// the end time. Up to 30 seconds remaining, the whole span is used. Otherwise half the
        /// span is used, except that mid-range spans stop 120 or 30 seconds before the end. Traced:
        /// 600 s gives 300 s; 300 s gives half 150, so 300-120=180 s; 200 s gives half 100 and
        /// 200-120=80 s; 100 s gives 100-30=70 s; 50 s gives 25 s; 20 s gives 20 s.
        /// </summary>
        private double GetNextInterval(DateTime start, DateTime end)
        {
            TimeSpan ts = end.Subtract(start);
            // The span is rounded to whole seconds, so the result is always a multiple of 1000 ms.
            int ret = (int)Math.Round(ts.TotalSeconds);

            if (ret <= 30)
            {
                return ret * 1000;
            }

            // Integer division truncates, so 301 s becomes 150. A half of 240 or more, or of 30 or
            // less, skips both branches below and is returned as it is.
            ret = ret / 2;
            if (ret > 120 && ret < 240)
            {
                ret = (int)Math.Round(end.AddSeconds(-120).Subtract(start).TotalSeconds);
            }
            else if (ret <= 120 && ret > 30)
            {
                // This uses the truncated total rather than the rounded ret to pick between a 120
                // s and a 30 s margin before the end.
                if ((int)ts.TotalSeconds > 120)
                {
                    ret = (int)Math.Round(end.AddSeconds(-120).Subtract(start).TotalSeconds);
                }
                else
                {
                    ret = (int)Math.Round(end.AddSeconds(-30).Subtract(start).TotalSeconds);
                }
            }

            return ret * 1000;
        }

        /// <summary>
        /// Diese Routine führt einen DB-Backup durch.
        /// </summary>
        /// <param name="berechneFreieNeue">Berechne die freien Tabellen auch neu, wenn nicht genug Tage Vorausberechnet wurden</param>
        /// <param name="schreibeReport">Wenn true, wird ein Report in die Systemtabelle geschrieben</param>
        /// <returns>Wenn erfolgreich</returns>
        public bool Backup(dalvoTo.enmBackupAusgeloestVon mausgeloestvon, out string mMessage, bool berechneFreieNeue = false, bool schreibeReport = true)
        {
            #region Deklarationen
            dalvoTo.enmBackupStatus mBackupStatus;
            dalvoTo.enmOpenDBStatus mOpenStatus = dalvoTo.enmOpenDBStatus.enmOpenOK;
            bool ret = false;
            bool mPschreibgeschuetzt = true;
            bool mbSchreibgeschuetzt = false;
            string mLastError = "";
            mMessage = "";
            string mReport;
            bool mReportOption1, mReportOption2;
            #endregion
            try
            {
                // The first attempt uses the current SQLBackupPfad. The database name serves both
                // as the database to back up and as the backup file name.
                mBackupStatus = BackupDatabase(mProviderString.ADODBConnectionString, mDataBaseName, SQLBackupPfad, mDataBaseName, mausgeloestvon, schreibeReport, out mMessage);
                if (mBackupStatus == dalvoTo.enmBackupStatus.BS_ERROR)
                {
                    // A retry happens only when the current path is not already the default. If it
                    // is, the error stands and the method returns false.
                    if (SQLBackupPfad != DefaultSQLBackupPfad)
                    {
                        // The in-memory path is switched and a report is written before the retry,
                        // so the report records the switch even if the retry fails.
                        SQLBackupPfad = DefaultSQLBackupPfad;
                        mReport = "Backuppfad umgesetzt --> " + SQLBackupPfad;
                        mReportOption1 = false;
                        mReportOption2 = false;
                        mMyMasterDatabase.SchreibeSystemReport(ref mReport, ref mReportOption1, ref mReportOption2);
                        mBackupStatus = BackupDatabase(mProviderString.ADODBConnectionString, mDataBaseName, SQLBackupPfad, mDataBaseName, mausgeloestvon, schreibeReport, out mMessage);
                        // The default path is persisted after the retry whatever the retry
                        // returned. A failure to persist is reported with both report options set
                        // to true.
                        if (!mMyMasterDatabase.SetzeBackUpPath(ref SQLBackupPfad, ref mLastError))
                        {
                            mReport = "Fehler Speichern Backuppfad+\r\n " + mLastError;
                            mReportOption1 = true;
                            mReportOption2 = true;
                            mMyMasterDatabase.SchreibeSystemReport(ref mReport, ref mReportOption1, ref mReportOption2);
                        }
                    }
                }
                // Only a successful backup goes on to free-slot calculation. Any other status
                // leaves ret false.
                if (mBackupStatus == dalvoTo.enmBackupStatus.BS_SUCCESS)
                {
                    //Ab V3.1.2.3.2, in Test-DB nicht berechnen...
                    if (mDataBaseName.ToLower() != "termine0")
                    {
                        int mTageVoraus = 0;
                        // Weeks are turned into days, for example 4 weeks gives 28 days.
                        int mAnzTageVorausberechnenSollte = mMyMasterDatabase.get_AnzWochenVoraus() * 7;
                        // Both values are treated as day counts, so BerechnetBis 45020 and
                        // TagesDatum 45000 give 20 days already calculated ahead.
                        mTageVoraus = mMyMasterDatabase.get_BerechnetBis() - TagesDatum;

                        // && binds tighter than ||, so eBackupMitFreieNeuBerechnen always forces a
                        // recompute, while the midnight job forces one only when behind. For
                        // example, 20 days against a target of 28 from the midnight job sets the
                        // flag.
                        if (mTageVoraus < mAnzTageVorausberechnenSollte && mausgeloestvon == dalvoTo.enmBackupAusgeloestVon.ebackup_vonMitternachtsJob || mausgeloestvon == dalvoTo.enmBackupAusgeloestVon.eBackupMitFreieNeuBerechnen)
                        {
                            berechneFreieNeue = true;
                        }
                        if (berechneFreieNeue)
                        {
                            // A failed calculation is tried once more after a one-second pause,
                            // and the second result alone decides ret.
                            ret = BerechneAlleFreie(mBundesLandKuerzel, 0, 0, true, false, mausgeloestvon);
                            if (!ret)
                            {
                                mMyMasterDatabase.MySleep(1000);
                                ret = BerechneAlleFreie(mBundesLandKuerzel, 0, 0, true, false, mausgeloestvon);
                            }
                        }
                        else
                        {
                            // With no recompute the method reports success and writes how many
                            // days are still calculated ahead.
                            ret = true;
                            mReport = "Noch " + mTageVoraus.ToString() + " Tage vorausberechnet";
                            mReportOption1 = false;
                            mReportOption2 = false;
                            mMyMasterDatabase.SchreibeSystemReport(ref mReport, ref mReportOption1, ref mReportOption2);
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                }

            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                // The out message is replaced by the exception text. ret keeps the value it had
                // when the exception occurred.
                mMessage = exc.Message;
            }
            finally
            {
                // Runs on every exit, including failed backups and exceptions. The shared
                // connection is cleared and reopened with the provider's connection string, so
                // later database calls do not reuse the connection from before the backup.
                bool mClearOption = false;
                mclDbOpen.ClearConnection(ref mPschreibgeschuetzt, ref mClearOption);
                string mConnectionString = mProviderString.ADODBConnectionString;
                mclDbOpen.OpenDb(ref mConnectionString, ref mPschreibgeschuetzt, ref mbSchreibgeschuetzt, ref mOpenStatus, ref mbSchreibgeschuetzt, ref mbSchreibgeschuetzt, ref mLastError);
            }
            return ret;
        }

        /// <summary>
        /// Returns true only if the directory exists and a file named "temp" can be created and
        /// written in it. The message is "OK" on success, and otherwise the missing-directory text
        /// or the exception message.
        /// </summary>
        private bool CheckPath(string path, out string message)
        {
            bool ret = false;
            string mFileName = "";

            message = "OK";
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    message = "Das Sicherungsverzeichnis \"" + path + "\" existiert nicht.";
                }
                else
                {
                    //  Create a file name for the file you want to create. 
                    mFileName = path + @"\temp";
                    if (System.IO.File.Exists(mFileName))
                    {
                        System.IO.File.Delete(mFileName);
                    }
                    // Create the file.
                    using (var fs = System.IO.File.Create(mFileName, 100, FileOptions.DeleteOnClose))
                    {
                        byte[] info = new System.Text.UTF8Encoding(true).GetBytes("Temp");
                        fs.Write(info, 0, info.Length);
                        fs.Close();
                    }
                    System.IO.File.Delete(mFileName);

                    ret = true;
                }
            }
            catch (Exception exc)
            {
                // Any I/O or access error turns into false plus the exception text instead of
                // escaping to the caller.
                Verboser.WriteLineError(exc);
                message = exc.Message;
            }
            return ret;
        }

        /// <summary>
        /// Answers a login check. After "OK" and the count, the reply holds the name of the
        /// NoLoginReason and a text with the time left until shutdown, plus any serverMessage. The
        /// count is therefore 2.
        /// </summary>
        private int DoAllowConnection(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> sendMessages = new List<string> { "OK", "" };
            string result = "";
            int mTimeTillShutdownInSeconds;
            NoLoginReason reason = NoLoginReason.None;
            try
            {
                // While the shutdown timer runs, each login is told about the coming shutdown.
                if (mShutdownTimer.Enabled)
                {
                    reason = NoLoginReason.ShutDown;
                    mTimeTillShutdownInSeconds = (int)Math.Round(mEndTimerTime.Subtract(DateTime.Now).TotalSeconds);
                    // Under two minutes left, the reason is also stored in mNoLoginReason. Once
                    // the timer has stopped, the else branch still reports ShutDown from that
                    // field.
                    if (mTimeTillShutdownInSeconds < 120)
                    {
                        reason = NoLoginReason.ShutDown;
                        mNoLoginReason = reason;
                    }
                    string timeDesc;
                    // Integer division picks the unit. 5400 s gives "1 Stunden", exactly 3600 s
                    // gives "60 Minuten", 90 s gives "1 Minuten", and 45 s gives "45 Sekunden".
                    if (mTimeTillShutdownInSeconds > 3600)
                    {
                        mTimeTillShutdownInSeconds = mTimeTillShutdownInSeconds / 3600;
                        timeDesc = "Stunden";
                    }
                    else if (mTimeTillShutdownInSeconds > 60)
                    {
                        mTimeTillShutdownInSeconds = mTimeTillShutdownInSeconds / 60;
                        timeDesc = "Minuten";
                    }
                    else
                    {
                        timeDesc = "Sekunden";
                    }
                    result = string.Format("Die Anwendung wird in {0} {1} beendet", mTimeTillShutdownInSeconds, timeDesc);
                }
                else
                {
                    if (mNoLoginReason == NoLoginReason.ShutDown)
                    {
                        reason = mNoLoginReason;
                    }
                }
                if (!String.IsNullOrEmpty(serverMessage))
                {
                    // The server message is appended directly to the shutdown text, with no
                    // separator.
                    result += serverMessage;
                }
            }
            catch (Exception exc)
            {
                // On an exception the reason becomes Msgbox and the text becomes the exception
                // message.
                reason = NoLoginReason.Msgbox;
                Verboser.WriteLineError(exc);
                result = exc.Message;
            }
            sendMessages.Add(reason.ToString());
            sendMessages.Add(result);
            sendMessages[1] = (sendMessages.Count - 2).ToString();
            mData = sendMessages.ToArray();
            return sendMessages.Count;
        }
        private int DoAusnahmeSpeichern(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> sendMessages = new List<string> { "OK", "" };
            dalvoTo.clAusnahme mAusnahme = null;
            VBA.Collection mTermineListe = mclAdminTool.CreateVBACollection();
            dalvoTo.WandleXML mWandleXML = new dalvoTo.WandleXML();
            short mTabellenArt = short.Parse(e.State.ToDo[2].ToString());
            short mZeile = short.Parse(e.State.ToDo[3].ToString());
            int mVon = int.Parse(e.State.ToDo[4].ToString());
            int mBis = int.Parse(e.State.ToDo[5].ToString());
            char[] mTagesZeiten = e.State.ToDo[6].ToString().ToCharArray();
            string mGrund = e.State.ToDo[7].ToString();
            string mBl = e.State.ToDo[8].ToString();
            char[] mUhrzeit = new char[288];
            bool mNeu = true;
            int mCount, i;
            int mAusnahmeCount;
            bool mSpeicherOK = false;
            try
            {
                //Alle Zeiten belegen
                for (i = 0; i < 288; i++)
                {
                    // A new entry starts with every one of the 288 positions set to '2'.
                    mUhrzeit[i] = '2';
                }
                mAusnahmeCount = 1;
                // Looks for an existing entry with the same row, table kind and first day.
                // mAusnahmeCount holds the 1-based position of the match, so a match on the third
                // item gives 3.
                foreach (dalvoTo.clAusnahme ausnahme in mcolAusnahmen)
                {
                    if (ausnahme.get_Zeile() == mZeile && ausnahme.get_ArtTabelle() == mTabellenArt && ausnahme.get_vonTag() == mVon)
                    {
                        // An existing entry's mask is used as the base, and its reason is joined
                        // after the new one with " \ ".
                        mUhrzeit = ausnahme.get_Uhrzeit().ToCharArray();
                        mGrund = mGrund + " \\ " + ausnahme.get_Grund();
                        mNeu = false;
                        mAusnahme = ausnahme;
                        break;
                    }
                    mAusnahmeCount++;
                }
                if (mNeu)
                {
                    // An existing entry keeps its stored last day. Only a new entry gets mBis,
                    // although the update loop below always uses mBis from the request.
                    mAusnahme = (dalvoTo.clAusnahme)mcolAusnahmen.AddNew(null);
                    mAusnahme.set_AusnahmeId(0); //Muss 0 sein!
                    mAusnahme.set_ArtTabelle(mTabellenArt);
                    mAusnahme.set_vonTag(mVon);
                    mAusnahme.set_bisTag(mBis);
                    mAusnahme.set_Zeile(mZeile);
                    mAusnahme.set_PraxisOffen(true);
                    mAusnahme.set_BundesLand(mBl);
                    // For a new entry the position is its index at the end of the collection,
                    // replacing the count left over from the search.
                    mAusnahmeCount = mcolAusnahmen.Count;
                }
                // Tage vergeben
                for (i = 0; i < 288; i++)
                {
                    // Only '0' characters in the request mask are applied. Other characters leave
                    // the base unchanged. A request mask shorter than 288 characters throws here,
                    // which ends in the error reply.
                    if (mTagesZeiten[i] == '0')
                    {
                        mUhrzeit[i] = '0';
                    }
                }

                mAusnahme.set_Uhrzeit(new string(mUhrzeit));
                mAusnahme.set_Grund(mGrund);
                // Saving fills mTermineListe with the appointment ids used for the refresh message
                // below. The exceptions are reloaded and appointment booking is switched whether
                // or not saving succeeded.
                mSpeicherOK = mcolAusnahmen.Speichere(ref mAusnahmeCount, mBl, ref mTermineListe);
                mMyMasterDatabase.LadeAusnahmen_240(TagesDatum, 600);
                mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
                if (mSpeicherOK)
                {
                    // The day range is inclusive, so days 100 to 102 give three updates for the
                    // row.
                    for (mCount = mVon; mCount <= mBis; mCount++)
                    {
                        int mTag = mCount;
                        int mZeileNr = mZeile;
                        mMyMasterDatabase.UpdatePersoneZeitMitAusnahme(ref mTag, ref mZeileNr);
                    }
                    DoTryAusnahmeAnTerMedÜbermitteln(mZeile, mVon, mBis, mUhrzeit);
                }
                sendMessages.Add(Convert.ToString(mSpeicherOK));
            }
            catch (Exception exc)
            {
                // An error result replaces the reply, but the refresh message below is still built
                // from any ids already collected.
                sendMessages = CreateErrorResult(exc);
            }
            sendMessages[1] = (sendMessages.Count - 2).ToString();
            mData = sendMessages.ToArray();
            // The refresh message is the command, the first-day text from the request, and then
            // one appointment id per entry in the 1-based VBA collection.
            mDataToSend = new string[mTermineListe.Count() + 2];
            mDataToSend[0] = "REFRESHAUSNAHMEN";
            mDataToSend[1] = e.State.ToDo[4].ToString();
            for (i = 1; i <= mTermineListe.Count(); i++)
            {
                int mTerminID = (int)mTermineListe.Item(i);
                clTermin mTermin = mDates.GetTermin(mTerminID);
                if (mTermin != null)
                {
                    dalvoTo.clBelegteTermine belTermin = new dalvoTo.clBelegteTermine();
                    object objBelTermin = belTermin;

                    mWandleXML.WandleXMLStringInObjectNew(mTermin.XML[0], ref objBelTermin);
                    belTermin = (objBelTermin as dalvoTo.clBelegteTermine);
                    // An appointment with Ankunft 0 is set to -1 in both its booked and master XML
                    // forms, and both are written back into the appointment.
                    if (belTermin.get_Ankunft() == 0)
                    {
                        belTermin.set_Ankunft(-1);
                        syvaVikKernelV310S.clBelTermineMaster masterTermin = new syvaVikKernelV310S.clBelTermineMaster();
                        object objMasterTermin = masterTermin;
                        mWandleXML.WandleXMLStringInObjectNew(mTermin.XML[1], ref objMasterTermin);
                        masterTermin = (objMasterTermin as syvaVikKernelV310S.clBelTermineMaster);
                        masterTermin.set_Ankunft(-1);
                        mTermin.XML[0] = mWandleXML.WandleObjectInXMLStringNew(ref objBelTermin, true);
                        mTermin.XML[1] = mWandleXML.WandleObjectInXMLStringNew(ref objMasterTermin, true);
                    }
                }
                // The id is listed even when GetTermin finds no appointment for it.
                mDataToSend[i + 1] = mTermineListe.Item(i).ToString();
            }
            return sendMessages.Count;
        }

        private int DoBackupLastClient(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            bool freieNeu = false;
            bool forceLater = false;
            if (e.State.ToDo.Count > 2)
            {
                if (e.State.ToDo[2].ToString().ToLower() == "true")
                {
                    freieNeu = true;
                }
            }
            if (e.State.ToDo.Count > 3)
            {
                if (e.State.ToDo[3].ToString().ToLower() == "true")
                {
                    forceLater = true;
                }
            }
            List<string> sendMessages = new List<string> { "OK", "" };
            bool noSend = false;
            string backupMessage = "";
            // The requesting connection is stored in the shared field before either branch runs.
            mActiveConnection = conn;
            try
            {
                if (forceLater)
                {
                    // The deferred flag is cleared so the backup is not run again at the last
                    // connection.
                    mBackupDatabaseLastConnection = false;
                    noSend = PerformBackupLastClient(out backupMessage, freieNeu, forceLater);
                }
                else
                {
                    mBackupDatabaseLastConnection = true;
                    mFreieNeuBerechnenLastConnection = freieNeu;
                    // The message port is kept so the deferred backup can report back to this
                    // client later.
                    mLastMessagePortNumber = conn.m_MessagePort;
                    noSend = true;
                }
                sendMessages.Add(noSend ? "True" : "False");
                sendMessages.Add(backupMessage);
            }
            catch (Exception exc)
            {
                sendMessages = CreateErrorResult(exc);
            }
            //Muss die TatsächlicheAnzahl sein, kann aber auch höher sein als die Zahl der SendMessages.
            sendMessages[1] = (sendMessages.Count - 2).ToString();
            mData = sendMessages.ToArray();
            return sendMessages.Count;
        }

        /// <summary>
        /// Checks the database's current backup path with CheckPath and replies with the result as
        /// a boolean string, followed by "OK" or the error text.
        /// </summary>
        private int DoBackupIstSchreibbar(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> sendMessages = new List<string> { "OK", "" };
            string message = "";
            bool schreibbar = CheckPath(mMyMasterDatabase.AktBackUpPath, out message);
            sendMessages.Add(Utility.BoolToString(schreibbar));
            sendMessages.Add(message);
            sendMessages[1] = (sendMessages.Count - 2).ToString();
            mData = sendMessages.ToArray();
            return sendMessages.Count;
        }

        private int DoCheckBackupPath(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> sendMessages = new List<string> { "OK", "" };
            bool isPath = false;
            string path;
            string returnPath = "";
            string mReport;
            bool mReportOption1, mReportOption2;
            try
            {
                path = e.State.ToDo[2].ToString();
                using (SqlConnection con = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        SqlCommandBuilder scb = new SqlCommandBuilder(da);
                        con.Open();
                        var checkFileName = System.IO.Path.Combine(path, "mosqldirTestFile.txt");
                        // A path containing shell control characters, quotes or line breaks is
                        // never tested, so it can only pass as the default path.
                        bool isSafe = checkFileName.IndexOfAny(new char[] { '&', '|', '<', '>', '^', '"', '%', '*', '?', '\r', '\n' }) < 0;
                        string quotedFileName = "\"" + checkFileName + "\"";
                        if (isSafe)
                        {
                            da.SelectCommand = new SqlCommand("exec xp_cmdshell @cmd", con);
                            da.SelectCommand.Parameters.AddWithValue("@cmd", "echo abcdef > " + quotedFileName);
                            isPath = da.SelectCommand.ExecuteScalar() is DBNull; // xp_cmdshell liefert die Ausgabe als Zeilen, ohne Ausgabe (Datei geschrieben) nur eine Zeile NULL
                        }
                        // On success the test file is removed through xp_cmdshell and the path is
                        // adopted in memory before it is persisted.
                        if (isPath)
                        {
                            da.SelectCommand = new SqlCommand("exec xp_cmdshell @cmd", con);
                            da.SelectCommand.Parameters.AddWithValue("@cmd", "del " + quotedFileName);
                            da.SelectCommand.ExecuteNonQuery();
                            SQLBackupPfad = path;
                        }
                        else if (path == DefaultSQLBackupPfad)
                        {
                            isPath = true;
                        }
                    }
                }
                if (isPath)
                {
                    // returnPath receives any error text from SetzeBackUpPath, but is overwritten
                    // with the current path afterwards.
                    isPath = mMyMasterDatabase.SetzeBackUpPath(ref SQLBackupPfad, ref returnPath);
                    // The success report is written only when the stored path equals the requested
                    // one.
                    if (isPath && SQLBackupPfad == path)
                    {
                        mReport = "Backup: Backup-Pfad umgesetzt auf " + SQLBackupPfad;
                        mReportOption1 = true;
                        mReportOption2 = false;
                        mMyMasterDatabase.SchreibeSystemReport(ref mReport, ref mReportOption1, ref mReportOption2);
                    }
                }
                else
                {
                    mReport = "Backup: Backup-Pfad konnte nicht umgesetzt werden " + path;
                    mReportOption1 = true;
                    mReportOption2 = false;
                    mMyMasterDatabase.SchreibeSystemReport(ref mReport, ref mReportOption1, ref mReportOption2);
                    // A rejected path reverts the in-memory path to the default without persisting
                    // it here.
                    SQLBackupPfad = DefaultSQLBackupPfad;
                }
                returnPath = SQLBackupPfad;
            }
            catch (Exception exc)
            {
                sendMessages = CreateErrorResult(exc);
                // An exception also reverts to the default, and the reply carries isPath as far as
                // it got.
                SQLBackupPfad = DefaultSQLBackupPfad;
                returnPath = SQLBackupPfad;
            }
            sendMessages.Add(isPath.ToString());
            sendMessages.Add(returnPath);
            sendMessages[1] = (sendMessages.Count - 2).ToString();
            mData = sendMessages.ToArray();
            return sendMessages.Count;
        }

        /// <summary>
        /// Starts a server-side shutdown only when no shutdown timer is running. The initiator is
        /// recorded as loopback with session "-1". The end time is now plus the given milliseconds,
        /// and clients are told the seconds left. For 600000 ms the clients get 600 and the first
        /// tick is 300000 ms.
        /// </summary>
        private void DoClientsAbschaltenServer(double miliseconds)
        {
            if (!mShutdownTimer.Enabled)
            {
                string[] dummy;
                DBResetInaktiveBenutzer(out dummy);
                mShutdownInitializerIP = "127.0.0.1";
                mShutDownInitalizerSessonID = "-1";
                mTimeTillShutdown = (int)miliseconds;

                mStartTimerTime = DateTime.Now;
                mEndTimerTime = mStartTimerTime.AddMilliseconds(mTimeTillShutdown);
                mShutdownTimer.Interval = GetNextInterval(mStartTimerTime, mEndTimerTime);
                mShutdownTimer.Enabled = true;
                SendToClient(EnmServerToClientAction.CloseMeInClientSeconds, new string[] { "127.0.0.1", Math.Round(mEndTimerTime.Subtract(mStartTimerTime).TotalSeconds).ToString(), mShutDownInitalizerSessonID }, null);
                mShutdownTimer.Start();
            }
        }

        private int DoClientsAbschalten(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            List<string> sendMessages = new List<string> { "OK", "" };
            bool timerStart = false;
            string result = "";
            string[] dummy;
            // Inactive users are reset before the timer check and outside the try block, so this
            // happens even when a timer is already running.
            DBResetInaktiveBenutzer(out dummy);
            try
            {
                if (!mShutdownTimer.Enabled)
                {
                    mConnectionShutdownInitializer = conn;
                    char splitter = ':';
                    string[] remoteEndpoint = conn.mServiceProvider.RemoteEndPoint.Split(splitter);
                    mShutdownInitializerIP = remoteEndpoint[0];
                    mShutDownInitalizerSessonID = Convert.ToInt32(remoteEndpoint[1]).ToString();
                    mTimeTillShutdown = int.Parse(e.State.ToDo[2].ToString());
                    if (mTimeTillShutdown == 0)
                    {
                        SetzeBlockierePraxisLogin(NoLoginReason.ShutDown);
                        mDataToSend = new string[] { mShutdownInitializerIP, "NoLogin gesetzt" };
                        timerStart = true;
                    }
                    else
                    {
                        mStartTimerTime = DateTime.Now;
                        mEndTimerTime = mStartTimerTime.AddMilliseconds(mTimeTillShutdown);
                        mShutdownTimer.Interval = GetNextInterval(mStartTimerTime, mEndTimerTime);
                        mShutdownTimer.Enabled = true;
                        mShutdownTimer.Start();
                        result = "Timer gestartet";
                        mDataToSend = new string[] { mShutdownInitializerIP, Math.Round(mEndTimerTime.Subtract(mStartTimerTime).TotalSeconds).ToString(), mShutDownInitalizerSessonID };
                        timerStart = true;
                    }
                }
                else
                {
                    result = "Timer bereits gestartet.";
                    // A running timer is not restarted. The earlier end time and initiator stay in
                    // force.
                    mDataToSend = new string[] { string.Format("Timer bereits gestartet.") };
                }
                if (mTimeTillShutdown != 0)
                {
                    // For a non-zero time the reply reflects whether the timer is actually
                    // enabled. When a timer was already running, the value stored from the earlier
                    // request decides this test.
                    timerStart = mShutdownTimer.Enabled;
                }
            }
            catch (Exception exc)
            {
                Verboser.WriteLineError(exc);
                // On an exception, timerStart keeps whatever it had been set to, and the text
                // becomes the exception message.
                result = exc.Message;
            }
            sendMessages.Add(timerStart.ToString());
            sendMessages.Add(result);
            //Muss die TatsächlicheAnzahl sein, kann aber auch höher sein als die Zahl der SendMessages.
            sendMessages[1] = (sendMessages.Count - 2).ToString();
            mData = sendMessages.ToArray();
            return sendMessages.Count;
        }
        #endregion
    }
}
