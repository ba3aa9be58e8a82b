using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Timers;
using de.syriRia.Net;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner
{

    public partial class TerminWatcher : IDisposable, de.syriRia.Net.IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        #region "Umzulegende"

        /// <summary>
        /// Reloads the entries to be moved, caches them in mColUmzulegende and adds three XML
        /// strings per entry: the entry, its patient and its appointment. With 2 entries the
        /// payload is 6 strings, reply[1] is "6" and the return value is 8.
        /// </summary>
        private int DoGibUmzulegendeTermine(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            // Index 0 holds the status and index 1 is a placeholder for the payload count, which
            // is filled in after the try/catch.
            var reply = new List<string>(new string[] { "OK", "" });
            dalvoTo.clPatient mPatient = new dalvoTo.clPatient();
            dalvoTo.clBelegteTermine mBelegtertermin = new dalvoTo.clBelegteTermine();
            syvaVikKernelV310S.clBelTermineMaster mTerminMaster = new syvaVikKernelV310S.clBelTermineMaster();

            bool justText = true;

            try
            {
                mMyMasterDatabase.LadeUmzulegende();
                mColUmzulegende = mMyMasterDatabase.get_StammUmzulegende();
                foreach (dalvoTo.clUmzulegende termin in mColUmzulegende)
                {
                    object vSObj = termin;
                    reply.Add(mMyMasterDatabase.WandleObjectInXMLString(ref vSObj, ref justText));
                    object vSObj1 = termin.get_Patient();
                    reply.Add(mMyMasterDatabase.WandleObjectInXMLString(ref vSObj1, ref justText));
                    object vSObj2 = termin.get_Termin();
                    reply.Add(mMyMasterDatabase.WandleObjectInXMLString(ref vSObj2, ref justText));
                }
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            // This runs after the catch, so it also applies to an error result, which must
            // therefore have at least two entries.
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// Returns one XML string for the object from get_SystemLetztesBackup, or an error result.
        /// </summary>
        private int DoGibLastBackupFile(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            object _vObj;

            string XMLSegment = "";
            try
            { 
                _vObj = mMyMasterDatabase.get_SystemLetztesBackup();
                // The field is copied into a local because WandleObjectInXMLString takes the flag
                // by ref and could otherwise change the field.
                bool nurText = mNurTextOhneKlammer;
                XMLSegment = mMyMasterDatabase.WandleObjectInXMLString(ref _vObj, ref nurText);
                reply.Add(XMLSegment);
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// The reply has three fixed slots: status, count and a rights flag at index 2. The flag is
        /// counted as payload, so with 3 practices appended the reply has 6 entries and reply[1] is
        /// "4".
        /// </summary>
        private int DoGibMVZPraxen(StateChangedArgs e, Connection conn, int connNr, out string[] data)
        {
            var reply = new List<string>(new string[] { "OK", "", "" });

            dalvoTo.clSystemInfo mSystemInfo;
            bool hasRights = true;
            string client = "";
            string error = "";
            string mlz;

            try
            {
                // mMVZPraxen is created lazily with the SQL connection string, and the practice
                // list is reloaded from the database on every call.
                if (mMVZPraxen == null)
                {
                    mMVZPraxen = new de.syriRia.Net.MVZPraxen();
                    mMVZPraxen.ConnectionString = mProviderString.SQLConnectionString;
                }
                mMVZPraxen.LoadPraxen(out error);

                if ((e.State.ToDo.Count > 3) && (mDataBaseName.ToLower() == "termine0"))
                {
                    mlz = e.State.ToDo[2].ToString();
                    client = e.State.ToDo[3].ToString();//XML praxis

                    // When mSystemInfo50 is null, no checks run, hasRights stays true and the full
                    // list is returned.
                    if (mSystemInfo50 != null)
                    {
                        if (mlz != mSystemInfo50.get_Liz1())
                        {
                            hasRights = false;
                            error = "Fehlerhafte MVZ Kennung";
                        }
                        else
                        {

                            dalvoTo.WandleXML WandleXML = new dalvoTo.WandleXML();
                            mSystemInfo = new dalvoTo.clSystemInfo();
                            object _vObj = mSystemInfo;
                            // Deserialises the practice's XML into a new clSystemInfo, which is
                            // passed by ref as object and cast back afterwards.
                            WandleXML.WandleXMLStringInObjectNew(ref client, ref _vObj);
                            mSystemInfo = _vObj as dalvoTo.clSystemInfo;
                            // A practice belongs to the MVZ only if its Liz1 finds a record in the
                            // loaded practice list.
                            hasRights = mMVZPraxen.Praxis(mSystemInfo.get_Liz1()) != null;
                            WriteLogEntry("GIBMVZPRAXEN " + mSystemInfo.get_Liz2());

                            if (!hasRights)
                            {
                                error = "Praxis gehört nicht zum MVZ";
                            }
                            else
                            {
                                // The result is kept in mPraxisChanged and decides whether the
                                // stored address data are overwritten with the values the practice
                                // sent.
                                mPraxisChanged = CheckPraxisChanges(mSystemInfo);
                                if (mPraxisChanged == true)
                                {
                                    MVZPraxis Pr = mMVZPraxen.Praxis(mSystemInfo.get_Liz1());
                                    Pr.IpAdresse = mSystemInfo.get_RechnerIpAdr();
                                    // The port is taken from the Kennwort property of the sent
                                    // system info.
                                    Pr.Port = mSystemInfo.get_Kennwort();
                                    Pr.Servername = mSystemInfo.get_RechnerName();
                                    mMVZPraxen.UpdatePraxis(Pr, out error);

                                    // Mirrors the updated record into the cached system-info entry
                                    // whose Liz1 equals the practice Guid, saves that entry and
                                    // reloads the collection. The break ends the loop after the
                                    // first match, so at most one entry is changed.
                                    foreach (dalvoTo.clSystemInfo SysI in mColSystemInfo)
                                    {
                                        if (SysI.get_Liz1() == Pr.Guid)
                                        {
                                            string help;
                                            help = Pr.IpAdresse;
                                            SysI.set_RechnerIpAdr(ref help);
                                            help = Pr.Port;
                                            SysI.set_Kennwort(ref help);
                                            help = Pr.Servername;
                                            SysI.set_Username(ref help);
                                            help = Pr.PraxisName;
                                            SysI.set_Liz2(ref help);
                                            int Recht = Pr.MVZNummer;
                                            SysI.set_Rechte(ref Recht);
                                            SysI.Speichere();
                                            mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();
                                            break;
                                        }
                                    }
                                }

                                // Three more arguments at indices 4 to 6 are passed on only when
                                // the request has more than 6 entries. Otherwise the practice
                                // table is left unchanged.
                                if (e.State.ToDo.Count > 6)
                                    UpdatePraxisTable(((string)e.State.ToDo[4]), ((string)e.State.ToDo[5]), ((string)e.State.ToDo[6]));
                            }
                        }
                    }

                    // The full list is appended even when the rights check failed; in that case
                    // the client gets "False" in reply[2].
                    reply.AddRange(mMVZPraxen.XMLPraxen());
                }
                //Nur im MVZ oder in der Zentraldatenbank sollen alle Praxen zurück gemeldet werden 
                //aber im Multipraxis nicht.
                else if (mMVZConnected || mDataBaseName.ToLower() == "termine0" || e.State.ToDo[2].ToString()== "Multipraxis")
                {
                    reply.AddRange(mMVZPraxen.XMLPraxen());
                }
                else
                {
                    // Fallback: only the practice that matches the local licence from
                    // mSysteminfo41 is returned. An empty or null licence, or a licence with no
                    // matching practice, produces an error result.
                    string lizenz1 = mSysteminfo41.get_Liz1();
                    if (string.IsNullOrEmpty(lizenz1))
                    {
                        reply = CreateErrorResult("mSysteminfo41.get_Liz1() returned zero");
                    }
                    else
                    {
                        MVZPraxis mvz = mMVZPraxen.Praxis(lizenz1);
                        if (mvz == null)
                        {
                            reply = CreateErrorResult(string.Format("No MVZ Praxis found for licence {0}", lizenz1));
                        }
                        else
                        {
                            reply.Add(mvz.ToXML());
                        }
                    }
                }
                // The rights flag is written only when the status is "OK" (case-insensitive), so
                // an error result keeps its own layout.
                if(string.Compare(reply[0], "OK", true) == 0)
                    reply[2] = hasRights ? "True" : "False";
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            data = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// Returns the cached mMVZPraxenOnline strings unchanged. If that collection is null,
        /// AddRange throws ArgumentNullException and an error result is returned.
        /// </summary>
        private int DoGibMVZPraxenOnline(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            try
            {
                reply.AddRange(mMVZPraxenOnline);
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// The payload holds the practice number found for mServerIp/mPort, the value of
        /// GetHigherMvzNumber, the practice name, the database name and then the Guid of the
        /// practice with that MVZ number. If no practice matches, the Guid entry is missing and the
        /// payload has 4 entries instead of 5.
        /// </summary>
        private int DoGibPraxisnummer(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            int PNummer;
            string error = "";
            try
            {
                if (mMVZPraxen == null)
                {
                    mMVZPraxen = new de.syriRia.Net.MVZPraxen();
                    mMVZPraxen.ConnectionString = mProviderString.SQLConnectionString;
                }
                mMVZPraxen.LoadPraxen(out error);
                PNummer = mMVZPraxen.GetPraxisNumber(mServerIp, mPort);
                reply.Add(PNummer.ToString());
                reply.Add(mMVZPraxen.GetHigherMvzNumber().ToString());
                reply.Add(mPraxisName);
                reply.Add(mDataBaseName);
                // Practices are looked up by a 1-based index up to GetPraxisCount inclusive. If a
                // lookup throws, the local licence Liz1 is appended instead and the loop stops.
                for (int i = 1; i <= mMVZPraxen.GetPraxisCount(); i++)
                {
                    try
                    {
                        if (PNummer == mMVZPraxen.Praxis(i).MVZNummer)
                        {
                            reply.Add(mMVZPraxen.Praxis(i).Guid);
                            break;
                        }

                    }
                    catch
                    {
                        reply.Add(mSysteminfo41.get_Liz1());
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        #endregion

        #region "SysInfo50"

        private int DoHatWert(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            enmWertTyp Eigenschaft;
            int PersonID = -1;
            bool hasValue = false;
            dalvoTo.colAusfuehrungen mAusf = null;

            try
            {
                Eigenschaft = (enmWertTyp)Enum.Parse(typeof(enmWertTyp), e.State.ToDo[2].ToString());
                // The id is parsed for every property, including ePraxisHatNotfallMethoden, which
                // does not use it, so a non-numeric id gives an error result in every case.
                PersonID = int.Parse(e.State.ToDo[3].ToString());
                // The database object is switched for the admin tool before any of the Hat…
                // queries run.
                mclAdminTool.SwitchTerminvergabe(ref mMyMasterDatabase);
                switch (Eigenschaft)
                {
                    case enmWertTyp.eHatMethodePersonSchichten:
                        hasValue = mMyMasterDatabase.HatMethodePersonSchichten(ref PersonID, ref mAusf);
                        break;
                    case enmWertTyp.eHatPersonHausbesuch:
                        hasValue = mMyMasterDatabase.HatPersonHausbesuch(ref PersonID);
                        break;
                    case enmWertTyp.eHatPersonSchichten:
                        hasValue = mMyMasterDatabase.HatPersonSchichten(ref PersonID, ref mAusf);
                        break;
                    case enmWertTyp.ePraxisHatNotfallMethoden:
                        hasValue = mMyMasterDatabase.mPraxisHatNotfallMethoden;
                        break;
                }
                // Convert.ToString on a bool yields "True" or "False", the same form the other
                // handlers write by hand.
                reply.Add(Convert.ToString(hasValue));
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// || binds tighter than ?:, so the whole condition picks the answer: "True" when the MVZ
        /// is connected or the database is termine0.
        /// </summary>
        private int DoGibIsMVZOnline(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });

            try
            {
                reply.Add(mMVZConnected || (mDataBaseName.ToLower() == "termine0") ? "True" : "False");
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        #endregion

        #region "Laufzettel und Unterpunkte"

        /// <summary>
        /// Reloads the Laufzettel list, caches it in mColLaufzettel and serialises each entry with
        /// a separate WandleXML instance, one XML string per entry.
        /// </summary>
        private int DoLadeLaufzetteln(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });

            try
            {
                mMyMasterDatabase.LadeLaufZettel();
                this.mColLaufzettel = mMyMasterDatabase.get_LaufZettel();
                dalvoTo.WandleXML WandleXML = new dalvoTo.WandleXML();
                foreach (dalvoTo.clLaufZettel mZettel in this.mColLaufzettel)
                {
                    object vZettel = mZettel;
                    // The flag is reset for each item because the converter receives it by ref and
                    // may change it.
                    bool nurText = true;
                    reply.Add(WandleXML.WandleObjectInXMLStringNew(ref vZettel, ref nurText));
                }
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// Works the same way as DoLadeLaufzetteln, but for the Unterpunkte, which it caches in
        /// mColUnterpunkte.
        /// </summary>
        private int DoLadeUnterpunkte(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {

            var reply = new List<string>(new string[] { "OK", "" });
            try
            {
                mMyMasterDatabase.LadeUnterPunkte();
                this.mColUnterpunkte = mMyMasterDatabase.get_UnterPunkte();
                dalvoTo.WandleXML WandleXML = new dalvoTo.WandleXML();
                foreach (dalvoTo.clUnterPunkt mPunkt in this.mColUnterpunkte)
                {
                    object vPunkt = mPunkt;
                    bool nurText = true;
                    reply.Add(WandleXML.WandleObjectInXMLStringNew(ref vPunkt, ref nurText));
                }
            }
            catch (Exception exc)
            {
                reply = CreateErrorResult(exc);
            }
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        #endregion

        #region "Zusätzliche Services"

        /// <summary>
        /// Arguments at indices 2 to 5 are the year, which must parse as int, followed by QSchl,
        /// LNr and LHolerInNr. LadeLizenz runs before LizEintrag writes the entry.
        /// </summary>
        private int DoLizenzieren(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            bool Ok = false;

            try
            {
                string Jahr = e.State.ToDo[2].ToString();
                string QSchl = e.State.ToDo[3].ToString();
                string LNr = e.State.ToDo[4].ToString();
                string LHolerInNr = e.State.ToDo[5].ToString();
                mMyMasterDatabase.LadeLizenz();
                Trace.WriteLine(string.Format("medorg - Lizenzieren, vor mMyMasterDatabase.LizEintrag"));
                Ok = mMyMasterDatabase.LizEintrag(int.Parse(Jahr), QSchl, LNr, LHolerInNr);
                Trace.WriteLine(string.Format("medorg - Lizenzieren, nach LizEintrag"));
            }
            catch (Exception exc)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                Trace.WriteLine(string.Format("medorg - Lizenzieren, Exception {0}", exc.Message));
                Ok = false;
                reply = CreateErrorResult(exc);
            }
            // The flag is added after the try/catch, so on failure "False" follows the error
            // result entries and is counted in reply[1].
            reply.Add(Ok ? "True" : "False");
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }


        /// <summary>
        /// Deletes files in SQLBackupPfad that match the pattern and were created before today
        /// minus (LoeschTage − 1) days. With LoeschTage 3 the cutoff is two days ago: files from
        /// three days back or earlier go, files from two days ago stay. With 0 the cutoff is
        /// tomorrow, so today's files are deleted too.
        /// </summary>
        private bool DeleteFilesVorDatum(string filestringtoSearch, int LoeschTage, out string errormsg)
        {
            bool erg = true;
            errormsg = "";
            System.IO.FileInfo tmpLoesch = null;
            bool aktuell = true;

            System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(SQLBackupPfad);
            // The directory is listed outside the try, so an error while listing propagates to the
            // caller instead of being added to errormsg.
            System.IO.FileInfo[] dirFiles = dirinfo.GetFiles(filestringtoSearch);
            DateTime loeschDatum = System.DateTime.Now.AddDays((LoeschTage - 1) * -1);

            try
            {
                erg = true;
                foreach (System.IO.FileInfo fi in dirFiles)
                {
                    // aktuell is reset for each file, so only the file checked in this pass can be
                    // deleted.
                    aktuell = false;
                    if (fi.CreationTime.Date < loeschDatum.Date)
                    {
                        aktuell = true;
                        tmpLoesch = fi;
                    }
                    if (aktuell && tmpLoesch != null)
                    {
                        try
                        {
                            tmpLoesch.Delete();
                        }
                        catch (Exception exc)
                        {
                            // A failed delete does not stop the loop. The result turns false and
                            // the messages are joined without a separator.
                            erg = false;
                            de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                            errormsg = errormsg + exc.Message;
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                erg = false;
                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                errormsg = errormsg + exc.Message;
            }
            return erg;
        }

        /// <summary>
        /// Deletes every file in SQLBackupPfad that matches the pattern and whose name contains
        /// none of the non-empty keep strings. errormsg is cleared at the start, so across repeated
        /// calls only the failures of the last call remain.
        /// </summary>
        private bool DeleteFiles(string filestringtoSearch, List<string> FilesNichtloeschen, ref string errormsg)
        {
            bool erg = true;
            errormsg = "";
            string find;
            System.IO.FileInfo tmpLoesch = null;
            bool del = true;

            System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(SQLBackupPfad);
            System.IO.FileInfo[] dirFiles = dirinfo.GetFiles(filestringtoSearch);


            try
            {
                foreach (System.IO.FileInfo fi in dirFiles)
                {
                    del = true;
                    tmpLoesch = fi;

                    for (int i = 0; i <= FilesNichtloeschen.Count - 1; i++)
                    {
                        find = FilesNichtloeschen[i];
                        // An empty keep string would be contained in every name and protect every
                        // file, so empty entries are skipped.
                        if (fi.Name.Contains(find.ToString()) && find != "")
                        {
                            del = false;
                            break;
                        }
                    }
                    if (del)
                    {
                        if (tmpLoesch != null)
                        {
                            try
                            {
                                tmpLoesch.Delete();
                            }
                            catch (Exception exc)
                            {
                                erg = false;
                                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                                errormsg = errormsg + exc.Message;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                erg = false;
                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                errormsg = errormsg + exc.Message;
            }
            return erg;
        }

        /// <summary>
        /// nurWizard removes the merge, pre-Freie and wizard backups of both the main and the
        /// wizard database in SQLBackupPfad, then the wizard backups in DefaultSQLBackupPfad with 0
        /// days. Otherwise a new backup is made first, and the older main-database backups are
        /// deleted only if it returns 0. In both branches erg reflects only the last delete call.
        /// </summary>
        private bool DeleteBackupFiles(bool nurWizard, out string mReturnMessage, bool schreibeReport = true)
        {
            var FilesNichtloeschen = new List<string>(new string[] { "XXXXXXXXXX", "" });
            bool erg = false;
            string errormsg = "";

            try
            {
                dalvoTo.claaTerminvergabe _sender = mMyMasterDatabase;
                System.IO.DirectoryInfo dirinfo = new System.IO.DirectoryInfo(SQLBackupPfad);

                if (nurWizard)
                {
                    FilesNichtloeschen = new List<string>(new string[] { "XXXXXXXXXX", "" });
                    // schreibeReport only affects this branch. The other branch always writes its
                    // report.
                    if (schreibeReport)
                    { 
                        string bData = "Wizard Backup-Files werden gelöscht"; 
                        _sender.SchreibeSystemReport(ref bData, true);
                    }
                    erg = DeleteFiles(mDataBaseName + "_vormerge*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mDataBaseName + "_nachmerge*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mDataBaseName + "_vorFreie*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mDataBaseName + "_vonWizard*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mWizardDatabaseName + "_vormerge*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mWizardDatabaseName + "_nachmerge*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mWizardDatabaseName + "_vorFreie*.bak", FilesNichtloeschen, ref errormsg);
                    erg = DeleteFiles(mWizardDatabaseName + "*.bak", FilesNichtloeschen, ref errormsg);

                    erg = DoDeleteSqlBackups(DefaultSQLBackupPfad, mWizardDatabaseName + "*.bak", 0, out errormsg);
                }
                else
                {
                    string mBackupErrorMsg = "Backup-Files werden gelöscht";
                    _sender.SchreibeSystemReport(ref mBackupErrorMsg, true, false);
                    if (BackupDatabase(mProviderString.ADODBConnectionString, mDataBaseName, SQLBackupPfad, mDataBaseName, dalvoTo.enmBackupAusgeloestVon.eBackupVon_Service, true, out errormsg) == 0)
                    {
                        // Keeps the last ten backup numbers as substrings. If
                        // GibLetzteSicherungsNummer returns 57, actNr is 47 and "48" to "57" are
                        // kept. Because the match is by substring, a name containing "148" also
                        // contains "48" and is kept as well.
                        int actNr = GibLetzteSicherungsNummer() - 10;
                        for (int i = 1; i <= 10; i++)
                        {
                            FilesNichtloeschen.Add((actNr + i).ToString());
                        }
                        erg = DeleteFiles(mDataBaseName + "*.bak", FilesNichtloeschen, ref errormsg);
                    }
                }
            }
            catch (Exception exc)
            {
                erg = false;
                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                errormsg = errormsg + exc.Message;
            }
            mReturnMessage = errormsg;
            return erg;
        }

        private int LoescheAlteDatensicherungenVorBereitung(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            bool erg = false;
            string returnMessage = "";
            int loeschTage = int.Parse(e.State.ToDo[2].ToString());

            erg = LoescheAlteDatensicherungen(loeschTage, out returnMessage);
            reply.Add(erg ? "True" : "False");
            reply.Add(returnMessage);
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// When SQLBackupPfad differs from the default path, the default path is cleaned as well.
        /// Each call overwrites erg and returnMessage, so only the last DoDeleteSqlBackups call
        /// decides whether the date-based file deletion in SQLBackupPfad runs as a fallback.
        /// </summary>
        private bool LoescheAlteDatensicherungen(int loeschTage, out string returnMessage)
        {
            bool erg = false;
            returnMessage = "";
            if (SQLBackupPfad != DefaultSQLBackupPfad)
            {

                erg = DoDeleteSqlBackups(DefaultSQLBackupPfad, mDataBaseName + "*.bak", loeschTage, out returnMessage);
                erg = DoDeleteSqlBackups(DefaultSQLBackupPfad, mWizardDatabaseName + "*.bak", loeschTage, out returnMessage);
            }

            erg = DoDeleteSqlBackups(SQLBackupPfad, mDataBaseName + "*.bak", loeschTage, out returnMessage);
            erg = DoDeleteSqlBackups(SQLBackupPfad, mWizardDatabaseName + "*.bak", loeschTage, out returnMessage);

            if (!erg)
            {
                erg = DeleteFilesVorDatum(mDataBaseName + "*.bak", loeschTage, out returnMessage);
                erg = DeleteFilesVorDatum(mWizardDatabaseName + "*.bak", loeschTage, out returnMessage);
            }

            dalvoTo.claaTerminvergabe _sender = mMyMasterDatabase;

            // Success is logged as a plain report entry. Failure is logged as an error report that
            // includes the collected message.
            if (erg)
            {
                string mBackupErrorMsg = "Alte Datensicherung wurden gelöscht.";
                _sender.SchreibeSystemReport(ref mBackupErrorMsg, false, false);
            }
            else
            {
                string mBackupErrorMsg = "Alte Datensicherung konnten nicht gelöscht werden.\r\n" + returnMessage;
                _sender.SchreibeSystemReport(ref mBackupErrorMsg, true, true);
            }
            return erg;
        }

        private int DoStopShutdown(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            string ergebnis = "OK";

            try
            {
                if (mShutdownTimer.Enabled)
                {
                    mShutdownTimer.Stop();
                    mShutdownTimer.Enabled = false;
                    if (mNoLoginReason == de.syriRia.Settings.NoLoginReason.MergeDB)
                    {
                        SetzeBlockierePraxisLogin(de.syriRia.Settings.NoLoginReason.None);
                    }
                    ergebnis = "Shutdown abgebrochen.";
                    // The timer is already stopped when these arguments are read, so a request
                    // with fewer than 5 entries still cancels the shutdown but returns the
                    // exception text.
                    var dbName = (string)e.State.ToDo[2];
                    var backupPath = (string)e.State.ToDo[3];
                    var instanceName = (string)e.State.ToDo[4];

                    CancelMergeDBJobIf(dbName, backupPath, instanceName);
                }
            }
            catch (Exception exc)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                ergebnis = exc.Message;
            }

            reply.Add(ergebnis);
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        /// <summary>
        /// Takes the entries from index 2 in groups of four and passes each full group to
        /// DoNeuerTerminMaster together with the connection number. With 10 entries after index 2,
        /// two groups are sent, and the last two entries are written into bData but never sent. The
        /// status stays "OK"; an exception message replaces the payload text.
        /// </summary>
        private int DoSynchronizeAppointments(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var reply = new List<string>(new string[] { "OK", "" });
            string ergebnis = "OK";

            try
            {

                string[] bData = new string[4];
                int batch = 0;
                for (int i = 2; i < e.State.ToDo.Count; i++)
                {
                    bData[batch] = e.State.ToDo[i].ToString();
                    if (batch == 3)
                    {
                        DoNeuerTerminMaster(bData, connNr.ToString());
                        // Set to -1 so that the increment below starts the next group at slot 0.
                        // The same array is refilled for each group.
                        batch = -1;
                    }
                    batch++;
                }


            }
            catch (Exception exc)
            {
                de.syriRia.Diagnostics.Verboser.WriteLineError(exc);
                ergebnis = exc.Message;
            }

            reply.Add(ergebnis);
            reply[1] = (reply.Count - 2).ToString();
            mData = reply.ToArray();
            return reply.Count;
        }

        #endregion
    }
}
