namespace de.syriRia.Terminplaner
{
    using ADODB;
    using de.syriRia.Net;
    using de.syriRia.Settings;
    using de.syriRia.Settings.Interfaces;
    using syvaVikKernelV310S;
    using dalvoTo;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using de.syriRia.ServiceProviderCore;

    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        #region Fields (1) 

        /* Left out of the build: repeats mWizardDatabaseName of TerminWatcherClass.cs:53, which is built instead.
        public string mWizardDatabaseName; */
        #endregion Fields 

        #region Methods (24) 

        private string LoescheWizardNewDB()
        {
            // Stays empty on success. It only receives the exception message when DBExists or
            // DeleteDB throws, so the empty string doubles as the success signal returned to the
            // caller.
            string msgError = "";
            //Loesche die alte wizardnew Datenbank
            try
            {
                // The target name is mWizardDatabaseName with "new" appended; for a wizard name
                // "Wizard" this checks and deletes "Wizardnew". When the database does not exist,
                // nothing is done and "" is returned.
                if ((DBExists(mWizardDatabaseName + "new", false)) == true)
                {
                    // When the first DeleteDB reports false, the delete is attempted one more
                    // time.
                    if ((DeleteDB(mWizardDatabaseName + "new", false)) == false)
                    {
                        // The outcome of this second attempt is not passed on; a false here leaves
                        // msgError empty, so no report is written.
                        bool blDbOk = DeleteDB(mWizardDatabaseName + "new", false);
                    }
                }
            }
            catch (Exception exc)
            {
                msgError = exc.Message;
            }

            // A report is written only for a thrown exception, not for a DeleteDB call that merely
            // returns false.
            if (msgError != "")
            {
                mMyMasterDatabase.SchreibeSystemReport(
                    "Fehler Lösche Wizardnew DB "+ msgError /*, 
                    SchreibeInDieAbrechnungstabelle: true, 
                    SendeReportalsMailundSchreibeindieAbrechnungstabelleg: true: SchreibeSystemReport has no such parameters */);
            }

            // Callers can test the result against "" to tell whether an exception occurred.
            return msgError;
        }

        /// <summary>Speichert die Systeminfo in der Wizard-Datenbank</summary>
        public bool SpeicherSystemInfoInWizard(clSystemInfo mSysteminfo)
        {
            // The connection is opened on the wizard provider's ADODB connection string, not on
            // mProviderString, which the patient code uses.
            ADODB.Connection connMsAccess;
            ADODB.Recordset rsMsAccess;
            // Stays false when no Systeminfo row exists for the requested type or when any ADODB
            // call throws.
            bool blSaved = false;
            // The type is read before the try block, so an exception raised here reaches the
            // caller instead of the system report.
            int iSysinfoTyp = mSysteminfo.get_SysInfoTyp();
            try
            {
                connMsAccess = new ADODB.Connection();
                connMsAccess.Open(mWizardProviderString.ADODBConnectionString);
                rsMsAccess = new ADODB.Recordset();
                // The type is an int concatenated into the SQL text, so only a numeric value
                // reaches the query. The dynamic cursor with optimistic locking allows the row to
                // be edited and written back through Update.
                rsMsAccess.Open("SELECT * FROM Systeminfo where sysinfoTyp=" + iSysinfoTyp, connMsAccess, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic);
                // Without a matching row nothing is inserted; the method skips the update and
                // returns false.
                if (rsMsAccess.EOF == false)
                {
                    // Only type 31 copies user, computer, the three Liz fields, date, time,
                    // password and federal state. Any other type with an existing row still calls
                    // Update on the unchanged row and returns true.
                    if (iSysinfoTyp == 31)
                    {
                        rsMsAccess.Fields["Username"].Value = mSysteminfo.get_Username();
                        rsMsAccess.Fields["Rechnername"].Value = mSysteminfo.get_RechnerName();
                        rsMsAccess.Fields["LIZ1"].Value = mSysteminfo.get_Liz1();
                        rsMsAccess.Fields["Liz2"].Value = mSysteminfo.get_Liz2();
                        rsMsAccess.Fields["Liz3"].Value = mSysteminfo.get_Liz3();
                        rsMsAccess.Fields["Datum"].Value = mSysteminfo.get_Datum();
                        rsMsAccess.Fields["Uhrzeit"].Value = mSysteminfo.get_Uhrzeit();
                        rsMsAccess.Fields["Kennwort"].Value = mSysteminfo.get_Kennwort();
                        rsMsAccess.Fields["Bundesland"].Value = mSysteminfo.get_BundesLand();
                    }
                    // The row is written back here, after all field values have been set.
                    rsMsAccess.Update();
                    blSaved = true;
                }
                // The recordset is closed before the connection it was opened on.
                rsMsAccess.Close();
                connMsAccess.Close();
                rsMsAccess = null;
                connMsAccess = null;
            }
            catch (Exception exception)
            {
                // Every ADODB failure, from opening the connection through closing it, lands in
                // this single report, and false is returned.
                string errorText = string.Format("Terminserver: SpeichereVersion - FEHLER {0}", exception.Message);
                mMyMasterDatabase.SchreibeSystemReport(
                   errorText /*, 
                   SchreibeInDieAbrechnungstabelle: true, 
                   SendeReportalsMailundSchreibeindieAbrechnungstabelleg: true: SchreibeSystemReport has no such parameters */);
            };
            // True means a row for the type existed and Update completed without an exception.
            return blSaved;
        }
        /// <summary>
        /// Handles a patient master-data request and answers with a bare status header. Entry 1 is
        /// "0" on success; on failure the list holds whatever CreateErrorResult builds.
        /// </summary>
        private int DoPatientMaster(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            // Starts the reply as "OK" plus an empty count slot that is filled in at the end.
            List<String> aPatientMaster = new List<string>();
            try
            {
                aPatientMaster.Add("OK");
                aPatientMaster.Add("");

                // Zu verarbeitende Daten extrahieren
                mData = new string[e.State.ToDo.Count];
                for (int i = 2; i < e.State.ToDo.Count; i++)
                {
                    mData[i - 1] = e.State.ToDo[i].ToString();
                }
                // Patient aktualisieren
                PatientOrtGetter patienLoader = new PatientOrtGetter(mProviderString);

                // The work is done by DoNeueroderUpDatePatientMasterDB, which receives the
                // request, the connection number and the loader built on mProviderString.
                int result = DoNeueroderUpDatePatientMasterDB(e, connNr, patienLoader);
                // Zero or a negative value is treated as failure, and the reply is replaced by an
                // error result.
                if (result <= 0)
                {
                    aPatientMaster = CreateErrorResult(string.Format("DoPatientMaster: DoNeueroderUpDatePatientMasterDB lieferte <= 0"));

                }
            }
            catch (Exception exc)
            {
                // Any exception, including a failing loader constructor, also turns the reply into
                // an error result.
                aPatientMaster = CreateErrorResult(exc);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            aPatientMaster[1] = (aPatientMaster.Count - 2).ToString();

            // On success the list holds only "OK" and "0", so the returned count is 2.
            data = aPatientMaster.ToArray();
            return aPatientMaster.Count;
        }
        private int BelegeFreienTermin(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            // The reply starts with "OK" and an empty count slot, which is later set to "2".
            List<String> ausgabe = new List<string>(
                new string[]
                {
                    "OK", ""
                });
            // These parses and casts run before the try block, so a missing or malformed argument
            // throws to the caller instead of producing an error reply.
            int DatumMinFrei =           int.Parse((string)e.State.ToDo[2]);
            string Zeitvon =             (string)e.State.ToDo[3];
            string Zeitbis =             (string)e.State.ToDo[4];
            string Methode =             (string)e.State.ToDo[5];
            int PatId =                  int.Parse((string)e.State.ToDo[6]);
            Boolean fastertest =         bool.Parse((string)e.State.ToDo[7]);
            string Bemerkung =           (string)e.State.ToDo[8];
            string BemBehandler =        (string)e.State.ToDo[9];
            int BelTermineMasterID =     int.Parse((string)e.State.ToDo[10]);
            string xmlbelTermiminfo =    (string)e.State.ToDo[11];
            string xmlbelTermineMaster = (string)e.State.ToDo[12];
            int anzPersonal = int.Parse((string)e.State.ToDo[13]);
            try
            {
                // Objekte vorbereiten
                object oTermininfo = new clFreieTermine();
                // WandleXMLStringInObject fills the object passed by ref from the XML; the cast on
                // the next line expects it to remain a clFreieTermine.
                mMyMasterDatabase.WandleXMLStringInObject(ref xmlbelTermiminfo, ref oTermininfo);
                clFreieTermine Termininfo = (clFreieTermine)oTermininfo;

                object oBelNewMaster = new clBelTermineMaster();
                mMyMasterDatabase.WandleXMLStringInObject(ref xmlbelTermineMaster, ref oBelNewMaster);
                clBelTermineMaster BelNewMaster = (clBelTermineMaster)oBelNewMaster;
                // Personal-Objekt erzeugen
                colBelTerminePersonal colBelTerminPersonal = GetColBelTerminePersonal(e.State.ToDo, 14, anzPersonal);

                // Master and personnel must be attached to Termininfo before the booking call,
                // because ByteBelegeFreienTermin receives only Termininfo and the scalar
                // parameters.
                Termininfo.set_BelNewMaster(ref BelNewMaster);
                Termininfo.set_BelNewPersonal(ref colBelTerminPersonal);

                string sxmlBelTerminNew = "";

                // Termin belegen
                bool bBelGefunden = mclAdminTool.ByteBelegeFreienTermin(ref Termininfo, ref DatumMinFrei, ref Zeitvon, ref Zeitbis, ref Methode, ref PatId,
                                                      ref fastertest, ref Bemerkung, ref BemBehandler, ref BelTermineMasterID);

                // False means the slot could not be booked; the else branch reports an attempted
                // double booking.
                if (bBelGefunden)
                {
                    GetBoolString(bBelGefunden);
                    // The master record is read back after the booking, so the XML reflects the
                    // values set by the booking, such as its date and BelegteTermineID.
                    object oxmlBelTerminMaster = Termininfo.get_BelNewMaster();
                    bool blInsAsciiUmwandeln = true;
                    sxmlBelTerminNew = mMyMasterDatabase.WandleObjectInXMLString(ref oxmlBelTerminMaster, ref blInsAsciiUmwandeln);
                    //Sende die gerade belegte Tage an die angeschlosene Wartezimmer

                    int datumVon = Termininfo.get_Datum();
                    // datumBis is the date of the newly booked master record, and datumVon is the
                    // start date from the free-slot info.
                    int datumBis = Termininfo.get_BelNewMaster().get_Datum();
                    int belTermineID = Termininfo.get_BelNewMaster().get_BelegteTermineID();

                    // A start date of 0 is treated as a single-day booking ending on datumBis.
                    if (datumVon == 0)
                    {
                        datumVon = datumBis;
                    }
                    // The first booking ID is derived by counting back one ID per day from the
                    // last one. With datumVon 100, datumBis 102 and belTermineID 57, anzahlTage is
                    // 2 and the IDs 55, 56 and 57 are used for days 100, 101 and 102.
                    int anzahlTage = datumBis - datumVon;
                    int aktBelID = belTermineID - anzahlTage;

                    // Runs once per day from datumVon to datumBis inclusive, building the client
                    // data for each booking ID in turn.
                    for (int datum = datumVon; datum <= datumBis; datum++)
                    {
                        List<string> serverdata = GetDataToSend(aktBelID);
                        
                        // Earlier days are pushed to clients at once with SendToClient. The last
                        // day's data is kept in mDataToSend instead of being sent here.
                        if (datum < datumBis)
                            SendToClient(EnmServerToClientAction.TerminBelegungBekanntgeben, serverdata.ToArray(), null);
                        else
                            mDataToSend = serverdata.ToArray();

                        // Moves to the next day's booking ID, following the consecutive numbering
                        // set up above.
                        aktBelID++;
                    }
                }
                else
                {
                    // A failed booking is only logged. The reply still reports "0" with an
                    // explanatory text instead of an error status.
                    mMyMasterDatabase.SchreibeSystemReport(
                        "Versuchte DoppelBelegung" /*, 
                        SchreibeInDieAbrechnungstabelle: true, 
                        SendeReportalsMailundSchreibeindieAbrechnungstabelleg: false: SchreibeSystemReport has no such parameters */);
                }

                // erfolgreichen Aufruf als Rückgabestring setzen
                ausgabe[1] = "2";
                // Entry 2 is "1" or "0" from GetBoolString. Entry 3 is the booked master XML on
                // success or the "already given to another station" text, so a normal reply always
                // has four entries.
                ausgabe.Add(GetBoolString(bBelGefunden));
                if (bBelGefunden)
                    ausgabe.Add(sxmlBelTerminNew);
                else
                    ausgabe.Add("Termin wurde bereits an anderer Station vergeben");
            }
            catch (Exception exc)
            {
                // Exceptions inside the try block, including XML conversion and booking errors,
                // replace the whole reply with CreateErrorResult output.
                ausgabe = CreateErrorResult(exc);
            }

            // String-Array zu sendender Daten zurückgeben
            data = ausgabe.ToArray();
            // Returns 4 on both normal paths; an error reply has its own length.
            return ausgabe.Count;
        }

        /// <summary>
        /// Books a fixed appointment through the admin tool. The reply carries the resulting
        /// booking ID and the treating clinician's ID after the call.
        /// </summary>
        private int ByteBelegeEinenFixenTermin(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {

            List<String> ausgabe = new List<string>(
                new string[]
                {
                    "OK", ""
                });

            int.Parse((string)e.State.ToDo[2]);
            int Datum =          int.Parse((string)e.State.ToDo[3]);
            int Personal =       int.Parse((string)e.State.ToDo[4]);
            string Notiz =       (string)e.State.ToDo[5];
            int PatId =          int.Parse((string)e.State.ToDo[6]);
            Boolean fastertest = bool.Parse((string)e.State.ToDo[7]);
            Boolean voreinzelntermine_reservieren = bool.Parse((string)e.State.ToDo[8]);
            bool scrollintheFuture = bool.Parse((string)e.State.ToDo[9]);
            int Ausnahmen1_ID =  int.Parse((string)e.State.ToDo[10]);
            int id_behandler =   int.Parse((string)e.State.ToDo[11]);
            short Art_Neu_Alt_Privat =   short.Parse((string)e.State.ToDo[12]);
            int demoPatID =      int.Parse((string)e.State.ToDo[13]);
            short wievieltel =   short.Parse((string)e.State.ToDo[14]);
            string Kommentar =   (string)e.State.ToDo[15];
            string Buchung = OnlineTerminvergabeSettingsHelper.StringToBool((string)e.State.ToDo[16]) ? "Online-Terminvergabe" : "";

            // An empty exception collection is created and handed to the booking call by ref.
            colAusnahmenStamm ausnahmen = new colAusnahmenStamm();

            try
            {
                // A positive return value is taken as the ID of the booked appointment; zero or
                // less means nothing was booked.
                int blAusnahmeGezogen2 = this.mclAdminTool.ByteBelegeEinenFixenTermin(ref Datum, ref Personal, ref Notiz, ref ausnahmen, ref PatId, ref fastertest,
                        ref voreinzelntermine_reservieren, ref scrollintheFuture, ref Ausnahmen1_ID, ref id_behandler, ref Art_Neu_Alt_Privat, ref demoPatID, ref wievieltel, ref Buchung);
                if (blAusnahmeGezogen2 > 0)
                {
                    SpeichereNotiz(blAusnahmeGezogen2, Kommentar);
                    mDataToSend = GetDataToSend(blAusnahmeGezogen2).ToArray();
                }
                // The ID is added even when it is zero or negative, so the client can tell a
                // failure from the value. id_behandler is added as left by the by-ref call.
                ausgabe.Add(blAusnahmeGezogen2.ToString());
                ausgabe.Add(id_behandler.ToString());
            }
            catch (Exception exc)
            {
                ausgabe = CreateErrorResult(exc);
            }
            // On the normal path two results follow the header, so entry 1 becomes "2".
            ausgabe[1] = (ausgabe.Count - 2).ToString();
            data = ausgabe.ToArray();
            return ausgabe.Count;
        }

        /// <summary>
        /// Books a fixed appointment at a given device, date and time for a clinician and patient.
        /// It answers with the booking ID alone.
        /// </summary>
        private int ByteBelegeEinenFixenTerminManuell(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> ausgabe = new List<string>(
                new string[]
                {
                    "OK", ""
                });

            int personalnr = int.Parse((string)e.State.ToDo[2]);
            short arbeitsgeraet = short.Parse((string)e.State.ToDo[3]);
            int pat_id =       int.Parse((string)e.State.ToDo[4]);
            int datum =        int.Parse((string)e.State.ToDo[5]);
            int zeit =         int.Parse((string)e.State.ToDo[6]);
            string Notiz =     (string)e.State.ToDo[7];
            string Buchung = OnlineTerminvergabeSettingsHelper.StringToBool((string)e.State.ToDo[8]) ? "Online-Terminvergabe" : "";
            try
            {

                // As in the non-manual variant, a positive result is the new booking ID.
                int blAusnahmeGezogen2 = mclAdminTool.BelegeEinenFixenTerminManuell(ref personalnr, ref arbeitsgeraet, ref pat_id, ref datum, ref zeit, ref Buchung);
                if (blAusnahmeGezogen2 > 0)
                {
                    SpeichereNotiz(blAusnahmeGezogen2, Notiz);
                    mDataToSend = GetDataToSend(blAusnahmeGezogen2).ToArray();
                }
                // Only the ID follows the header, so entry 1 becomes "1" on the normal path.
                ausgabe.Add(blAusnahmeGezogen2.ToString());
            }
            catch (Exception exc)
            {
                ausgabe = CreateErrorResult(exc);
            }
            ausgabe[1] = (ausgabe.Count - 2).ToString();
            data = ausgabe.ToArray();
            return ausgabe.Count;
        }

        /// <summary>
        /// Stores a comment for a booked appointment by forwarding to SpeichereNotizInternal with
        /// both of its flags set to false.
        /// </summary>
        private static void SpeichereNotiz(int belegteTerminID, string sComment)
        {
            SpeichereNotizInternal(belegteTerminID, sComment, false, false);
        }

        private colBelTerminePersonal GetColBelTerminePersonal(ArrayList todo, int todoStartIndex, int personalCount)
        {
            //Neuen Terminkernel-Personal-Collection vorbereiten
            colBelTerminePersonal personalCol = new colBelTerminePersonal();

            for (int i = 0; i < personalCount; i++)
            {
                string xmlBelTermPersonal = (string) todo[todoStartIndex+i];
                object oBelTermPers = new clBelTerminePersonal();
                mMyMasterDatabase.WandleXMLStringInObject(ref xmlBelTermPersonal, ref oBelTermPers);
                clBelTerminePersonal BelTermPers = (clBelTerminePersonal)oBelTermPers;

                // Each entry gets a key from its position, "P0", "P1" and so on, so keys are
                // unique within one collection.
                string key = string.Format("P{0}", i.ToString());
                int lfdNummer = BelTermPers.get_lfdNummer();
                int btid = BelTermPers.get_BTID();
                int datum = BelTermPers.get_Datum();
                int personVon = BelTermPers.get_PersonVon();
                int personBis = BelTermPers.get_PersonBis();
                string art = BelTermPers.get_Art();
                short behandler = BelTermPers.get_Behandler();
                int personId = BelTermPers.get_PersonId();

                // The field values are copied into locals first because the collection's Add takes
                // every argument by ref.
                personalCol.Add(ref lfdNummer, ref btid, ref datum, ref personVon, ref personBis, ref art, ref behandler, ref personId, ref key);
            }
            return personalCol;
        }

        /// <summary>
        /// Encodes a bool as "1" or "0" for replies; GetBoolFromString performs the reverse.
        /// </summary>
        private static string GetBoolString(bool b)
        {
            string sReturn = "";
            if ((b))
            {
                sReturn = "1";
            }
            else
            {
                sReturn = "0";
            }
            return sReturn;
        }
        /// <summary>
        /// Only the exact string "1" yields true; "0", "true", "True" and "" all yield false.
        /// </summary>
        private static bool GetBoolFromString(string input)
        {
            return input == "1";
        }
        /// <summary>
        /// Registers a user and answers with the registration status plus the XML of the computer
        /// info for the returned RechnerID.
        /// </summary>
        private int DoRegistriereUser(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            string name = "";
            string vorname = "";
            string kennwort = "";
            string username = "";
            string msgError = "";
            // This object is created but not read in this method.
            clSystemInfo mSystemInfosomethingfishy = new clSystemInfo();
            enmOpenDBStatus mRes = 0;
            object oSysInfo;
            bool blAscii;
            List<String> ausgabe;

            int RechnerID = 0;
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");

                vorname = e.State.ToDo[2].ToString();
                name = e.State.ToDo[3].ToString();
                kennwort = e.State.ToDo[4].ToString();
                username = e.State.ToDo[5].ToString();
                if (username == "") username = vorname;

                // RegistriereBenutzer returns the status and hands back the computer ID and an
                // error text through out parameters.
                mRes = RegistriereBenutzer(vorname, name, kennwort, username, conn, out RechnerID, out msgError);
                
                // System info is reloaded after registration, before the computer info for the new
                // ID is read.
                mMyMasterDatabase.LadeSysteminfo();

                // The status goes out as its integer value, and the computer info XML follows,
                // giving a normal count of "2".
                ausgabe.Add(((int)mRes).ToString());
                // RechnerID stays 0 if the registration call does not set it, and the lookup then
                // uses 0.
                oSysInfo = mclDbOpen.GibRechnerIfoZuID(ref RechnerID);
                blAscii = true;
                ausgabe.Add(mMyMasterDatabase.WandleObjectInXMLString(ref oSysInfo, ref blAscii));
            }
            catch (Exception exc)
            {
                // Errors are logged and answered with "Fehler", a count and the message; the count
                // slot is then recomputed to "1".
                Diagnostics.Verboser.WriteLineError(exc);

                ausgabe = new List<string>();
                ausgabe.Add("Fehler");
                ausgabe.Add("1"); // Anzahl zurückgegebener Ergebnisse
                ausgabe.Add(exc.Message);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        private int DoGibSystemInfoTyp(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            int typ;
            object oSysInfo;
            bool blAscii;
            List<String> ausgabe;
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");

                // Daten einlesen und Verarbeitung starten

                typ = int.Parse(e.State.ToDo[2].ToString());
                oSysInfo = this.GetSystemInfo(typ);
                blAscii = true;
                ausgabe.Add(mMyMasterDatabase.WandleObjectInXMLString(ref oSysInfo, ref blAscii));
            }
            catch (Exception exc)
            {
                Diagnostics.Verboser.WriteLineError(exc);

                ausgabe = new List<string>();
                ausgabe.Add("Fehler");
                ausgabe.Add("1"); // Anzahl zurückgegebener Ergebnisse
                ausgabe.Add(exc.Message);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        private int DoSpeichereSystemInfo(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            string sXmlSystemInfo = "";
            List<String> ausgabe = new List<string>();
            ausgabe.Add("OK");
            ausgabe.Add("");
            try
            {
                object oSysInfo;
                clSystemInfo sysinfo = new clSystemInfo();
                oSysInfo = sysinfo;
                sXmlSystemInfo = e.State.ToDo[2].ToString();
                mMyMasterDatabase.WandleXMLStringInObject(ref sXmlSystemInfo, ref oSysInfo);
                // The as-cast yields null if the deserialised object is not a clSystemInfo.
                sysinfo = (oSysInfo as clSystemInfo);
                // The save result is not passed on. The variable is then set to true and serves as
                // the ASCII flag of the serialisation call, so the reply carries the object and
                // not the outcome of the save.
                bool erfolgreich = this.SaveSystemInfoInternal(sysinfo);
                erfolgreich = true;
                ausgabe.Add(mMyMasterDatabase.WandleObjectInXMLString(ref oSysInfo, ref erfolgreich));
            }
            catch (Exception exc)
            {
                Diagnostics.Verboser.WriteLineError(exc);

                ausgabe = new List<string>();
                ausgabe.Add("Fehler");
                ausgabe.Add("1"); // Anzahl zurückgegebener Ergebnisse
                ausgabe.Add(exc.Message);
            }
            finally
            {
                // Runs on success and on failure alike, refreshing the cached system info
                // collection and the type-50 record from the master database.
                mColSystemInfo = mMyMasterDatabase.get_StammSystemInfo();
                mSystemInfo50 = this.GetSystemInfo(50);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }

        private int DoSchreibeSystemZusatzInfo(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<String> ausgabe;
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");

                // Daten einlesen
                short paNummer = short.Parse(e.State.ToDo[2].ToString());
                string machineName = e.State.ToDo[3].ToString();
                string user = e.State.ToDo[4].ToString();
                bool darfTerminInFremdPraxisLoeschen = bool.Parse(e.State.ToDo[5].ToString());
                bool darfManuellenTerminVergeben = bool.Parse(e.State.ToDo[6].ToString());
                // Despite the variable name, this value is used only as the rights number for the
                // course branch.
                string anzWartezimmerString = e.State.ToDo[7].ToString();

                int outRechte;
                bool ladeKursRechte = false;
                // All three conditions must hold. For example, paNummer -1 with "5" stores rights
                // 5, while paNummer 3 with "5", or -1 with "0" or "abc", takes the ordinary
                // branch.
                if (int.TryParse(anzWartezimmerString, out outRechte) &&           // Rechte mit Zahl belegt
                    paNummer == -1 &&                                    // Es geht um Kursverwaltungsrechte
                    outRechte > 0) ladeKursRechte = true;                // Rechte sind gesetzt

                // Daten verarbeiten
                if (ladeKursRechte == true)
                {              // Kursrechte
                    // The rights are set on the additional system info object, saved, and followed
                    // by a reload of the system info so later reads see the new value.
                    clSystemInfo systemZusatzInfo = this.mMyMasterDatabase.get_SystemZusatzInfo();
                    systemZusatzInfo.set_Rechte(ref outRechte);
                    systemZusatzInfo.Speichere();
                    this.mMyMasterDatabase.LadeSysteminfo();
                }
                else
                {
                    mMyMasterDatabase.SchreibeSystemZusatzInfo(ref paNummer, ref machineName, ref user, ref darfTerminInFremdPraxisLoeschen, ref darfManuellenTerminVergeben);          // ZusätzInfo des Terminservers neu schreiben
                }
            }
            catch (Exception exc)
            {
                Diagnostics.Verboser.WriteLineError(exc);

                ausgabe = new List<string>();
                ausgabe.Add("Fehler");
                ausgabe.Add("1"); // Anzahl zurückgegebener Ergebnisse
                ausgabe.Add(exc.Message);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        private int DoLadeErlaubteMethodenFuerPraxis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<String> ausgabe;
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");

                // Daten einlesen
                var paNummer = short.Parse(e.State.ToDo[2].ToString());
                var nurOnlineMethoden = bool.Parse(e.State.ToDo[3].ToString());

                // Daten verarbeiten
                mMyMasterDatabase.LadeErlaubteMethodenFuerPraxis(ref paNummer, ref nurOnlineMethoden);
                mMyMasterDatabase.LadeMethodenPlaeneInFremdPraxis(ref paNummer);
                // Entries 2 to 7 are six permission values in fixed order: correct patient, create
                // patient, move appointment, delete appointment, manual booking and automatic
                // new-patient creation.
                ausgabe.Add(mMyMasterDatabase.mDarfPatInFremdPraxisKorrigieren.ToString());
                ausgabe.Add(mMyMasterDatabase.mDarfPatInFremdPraxisNeuAnlegen.ToString());
            
                ausgabe.Add(mMyMasterDatabase.DarfTerminInFremdPraxisVerlegen.ToString());
                ausgabe.Add(mMyMasterDatabase.DarfTerminInFremdPraxisLoeschen.ToString());

                ausgabe.Add(mMyMasterDatabase.DarfManuellenTerminVergeben.ToString());
                ausgabe.Add(mMyMasterDatabase.DarfNeuPatAutomatischAnlegen.ToString());

                // Reserves a slot for the method count, which is known only after the loop. With
                // the header and six permissions this slot is index 8.
                int methodenAnzahlIndex = ausgabe.Count;
                ausgabe.Add("");
                foreach (clMethode methode in mMyMasterDatabase.mErlaubteMethodenInFremdPraxis)
                {
                    // Methods marked as deleted are skipped and do not count.
                    if (!methode.geloescht)
                    {
                        dalvoTo.WandleXML mwandleXML = new WandleXML();
                        object xMethode = methode;
                        bool blAscii = true;
                        // Each method is serialised with a fresh WandleXML instance, not with the
                        // master database's converter.
                        string xmlMethode = mwandleXML.WandleObjectInXMLStringNew(ref xMethode, ref blAscii);
                        string fehler = "";

                        if (string.IsNullOrEmpty(fehler))
                        {
                            ausgabe.Add(xmlMethode);
                        }
                        else
                        {
                            ausgabe.Add(fehler);
                        }

                    }
                }
                // Counts the entries added after the slot. If three methods were added at indices
                // 9 to 11, Count is 12 and the slot becomes 12 - 8 - 1 = "3".
                ausgabe[methodenAnzahlIndex] = (ausgabe.Count - methodenAnzahlIndex - 1).ToString();
                // The plans follow as a count and then one ToString entry per plan, so a client
                // reads the methods first and the plans after them.
                ausgabe.Add(mMyMasterDatabase.colMethodenPlaeneInFremdPraxis.Count().ToString());
                foreach (var ma in mMyMasterDatabase.colMethodenPlaeneInFremdPraxis)
                {
                    ausgabe.Add(ma.ToString());
                }

            }
            catch (Exception exc)
            {
                ausgabe = CreateErrorResult(exc);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        private int DoLadeMethodenPlaeneInFremdPraxis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<String> ausgabe;
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");


            }
            catch (Exception exc)
            {
                Diagnostics.Verboser.WriteLineError(exc);

                ausgabe = new List<string>();
                ausgabe.Add("Fehler");
                ausgabe.Add("1"); // Anzahl zurückgegebener Ergebnisse
                ausgabe.Add(exc.Message);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        private int GibBelTerminePersonal(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<String> ausgabe;
            string errorText = "";
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");

                // Daten extrahieren
                int belTermineMasterID = int.Parse((string)e.State.ToDo[2]);
                int belTermineMasterDatum = int.Parse((string)e.State.ToDo[3]);

                // The date and then the master ID must both be present in mDates; a missing one
                // produces an error result with a text naming the missing value.
                if (mDates.ContainsDate(belTermineMasterDatum))
                {
                    clDate date = mDates.GetDate(belTermineMasterDatum);
                    if (date.BelegteTermine.ContainsKey(belTermineMasterID))
                    {
                        // In the stored XML list, index 2 holds the personnel count and the
                        // entries start at index 3. With "2" at index 2, xml[3] and xml[4] are
                        // returned.
                        string[] xml = date.BelegteTermine[belTermineMasterID].XML.ToArray();
                        int anzBelTerminPersonal = int.Parse(xml[2]);

                        for (int i = 0; i < anzBelTerminPersonal; i++)
                        {
                            ausgabe.Add(xml[i + 3]);
                        }

                    }
                    else
                    {
                        errorText = string.Format("GibBelTerminePersonal - GibBelTerminePersonal enthält keinen Eintag zur belTerminMasterID {0}", belTermineMasterID);
                        
                    }
                }
                else
                {
                    errorText = string.Format("GibBelTerminePersonal - mDates enthält keinen Eintag zur belTerminMasterDatum {0}", belTermineMasterDatum);
                }

                if (!string.IsNullOrEmpty(errorText))
                {
                    // An error text replaces the reply built so far with an error result.
                    ausgabe = CreateErrorResult(errorText);
                }

            }
            catch (Exception exc)
            {
                ausgabe = CreateErrorResult(exc);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        /// <summary>
        /// Answers with a single entry joining six values with "/": calculated-until, days to
        /// extend, federal state ID, weeks ahead, federal state name and abbreviation, in that
        /// order.
        /// </summary>
        private int DoGibBerechnetBis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] mData)
        {
            List<String> ausgabe;
            try
            {
                ausgabe = new List<string>();
                ausgabe.Add("OK");
                ausgabe.Add("");

                // Daten verarbeiten
                ausgabe.Add(string.Format("{0}/{1}/{2}/{3}/{4}/{5}",
                    mMyMasterDatabase.get_BerechnetBis().ToString(),
                    mMyMasterDatabase.get_AnzTageErweitern().ToString(),
                    mMyMasterDatabase.get_BundesLandId().ToString(),
                    mMyMasterDatabase.get_AnzWochenVoraus().ToString(),
                    mMyMasterDatabase.get_BundesLand(),
                    mMyMasterDatabase.get_Bundeslandkuerzel()
                    ));
            }
            catch (Exception exc)
            {
                Diagnostics.Verboser.WriteLineError(exc);

                ausgabe = new List<string>();
                ausgabe.Add("Fehler");
                ausgabe.Add("1"); // Anzahl zurückgegebener Ergebnisse
                ausgabe.Add(exc.Message);
            }
            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            mData = ausgabe.ToArray();
            return ausgabe.Count;
        }


        private int DoGibAnzMethodenQuartal(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> ausgabe = new List<string>();
            try
            {
                // Zu verarbeitende Daten extrahieren
                int datumTo = int.Parse((string)e.State.ToDo[3]);
                int datumFrom = int.Parse((string)e.State.ToDo[2]);
                int anzZielquartalsarten = int.Parse((string)e.State.ToDo[4]);
                int anzProQuartalArten = int.Parse((string)e.State.ToDo[5]);
                int dummy = int.Parse((string)e.State.ToDo[6]);

                // DB-Abfrage durchführen
                Array anzZielquartalArten;
                short anzZielquartale = 0;
                short anzArten = 0;
                // A one-element short array is handed in by ref; the database call may replace it
                // with the per-quarter counts.
                anzZielquartalArten = System.Array.CreateInstance(typeof(short), 1);

                // The day count is returned, while the quarter and type counts come back through
                // ref parameters.
                int anzTage = mMyMasterDatabase.GibAnzMethodenVonBisDatumex(ref datumFrom, ref datumTo, ref anzZielquartalsarten,
                    ref anzProQuartalArten, ref dummy, ref anzZielquartalArten, ref anzZielquartale, ref anzArten);

                // The header is added only after the query. If the query throws, the list is still
                // empty until the catch replaces it with an error result.
                ausgabe.Add("OK");
                ausgabe.Add("");

                // Rückgaben zusammenstellen
                ausgabe.Add(string.Format("{0}/{1}/{2}", anzTage.ToString(), anzZielquartale.ToString(), anzArten.ToString()));
                // anzZielquartalArten
                string r = string.Format("{0}/", anzZielquartalArten.GetUpperBound(0).ToString());
                // The string starts with the upper bound and lists elements up to, but not
                // including, that index. For elements {4, 7, 1} the upper bound is 2 and the
                // result is "2/4/7/".
                for (int k = 0; k < anzZielquartalArten.GetUpperBound(0); k++)
                {
                    string t = anzZielquartalArten.GetValue(k).ToString();
                    r += string.Format("{0}/", t);
                }
                ausgabe.Add(r);
            }
            catch (Exception exc)
            {
                ausgabe = CreateErrorResult(exc);
            }

            // Voraussichtliche Anzahl Ergebnisse setzen
            ausgabe[1] = (ausgabe.Count - 2).ToString();

            data = ausgabe.ToArray();
            return ausgabe.Count;
        }

        /// <summary>
        /// Tries to lock a patient for editing. It answers with "True" or "False" and, if the lock
        /// failed, the existing lock info as XML.
        /// </summary>
        private int DoLockPatient(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> msResult = new List<string>();
            try
            {
                int iPatId = int.Parse((string)e.State.ToDo[2]); //iPatId

                ClPatLock tPLockinfo = new ClPatLock();
                // The lock info object is filled by ref and read only when the lock fails.
                bool bRes = mclAdminTool.LockPatId(ref iPatId, ref tPLockinfo);

                // Rückgabestring
                msResult.Add("OK");
                msResult.Add("");
                // This is bool.ToString, so the value is "True"/"False", not the "1"/"0" that
                // GetBoolString produces.
                msResult.Add(bRes.ToString());
                // Entry 1 becomes "2" when the lock info is added and "1" when the lock succeeded.
                if (bRes == false)
                {
                    Object oPlockInfo = tPLockinfo;
                    bool blAscii = true;
                    msResult.Add(mMyMasterDatabase.WandleObjectInXMLString(ref oPlockInfo, ref blAscii));
                }
            }
            catch(Exception exc)
            {
                msResult = CreateErrorResult(exc);
            }

            // Voraussichtliche Anzahl Ergebnisse setzen
            msResult[1] = (msResult.Count - 2).ToString();

            data = msResult.ToArray();
            return msResult.Count;
        }

        private int DoUnLockPatient(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> msResult = new List<string>();
            try
            {
                int iPatId = int.Parse((string)e.State.ToDo[2]);

                bool bRes = mclAdminTool.UnLockPatId(ref iPatId);

                // Rückgabestring
                msResult.Add("OK");
                msResult.Add("");
                msResult.Add(bRes.ToString());
            }
            catch (Exception exc)
            {
                msResult = CreateErrorResult(exc);
            }

            // Voraussichtliche Anzahl Ergebnisse setzen
            msResult[1] = (msResult.Count - 2).ToString();

            data = msResult.ToArray();
            return msResult.Count;
        }

        private int DoSucheSchichtPlanTag(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> msResult = new List<string>();
            try
            {
                // Zu verarbeitende Daten extrahieren
                int datum = int.Parse((string)e.State.ToDo[2]);
                int arbeitsgeraet = int.Parse((string)e.State.ToDo[3]);
                string Behandler;
                bool AnfTage;
                bool GeplanteTage;

                // The search is fixed to planned days only; the other day flag is always false
                // here.
                AnfTage = (false);
                GeplanteTage = (true);
                Behandler = "";

                // DB Abfrage durchführen
                bool bErfolg = mMyMasterDatabase.SuchePlanTag(ref datum, ref arbeitsgeraet, ref Behandler, ref AnfTage, ref GeplanteTage);

                // Rückgabestring zsammenstellen
                msResult.Add("OK");
                msResult.Add("");
                msResult.Add(bErfolg.ToString());
                // Behandler starts empty and holds whatever the lookup wrote through its ref
                // parameter, so it may stay empty.
                msResult.Add(Behandler);
            }
            catch(Exception exc)
            {
                msResult = CreateErrorResult(exc);
            }

            // Voraussichtliche Anzahl Ergebnisse setzen
            msResult[1] = (msResult.Count - 2).ToString();

            data = msResult.ToArray();
            return msResult.Count;
        }

        private int DoIstGeraetFrei(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> msResult = new List<string>();
            try
            {
                // Zu verarbeitende Daten extrahieren
                int datum = int.Parse((string)e.State.ToDo[2]);
                int WieVielteGeht = int.Parse((string)e.State.ToDo[3]);
                int PatientenNr = int.Parse((string)e.State.ToDo[4]);
                // The last two arguments are parsed as short, so a value outside that range throws
                // and produces an error result.
                short anzBloecke = short.Parse((string)e.State.ToDo[5]);
                short kappa = short.Parse((string)e.State.ToDo[6]);
                
                // DB Abfrage durchführen
                bool bErfolg = mMyMasterDatabase.IsGeraetFrei(ref datum, ref WieVielteGeht, ref PatientenNr, ref anzBloecke, ref kappa);

                // Rückgabestring zsammenstellen
                msResult.Add("OK");
                msResult.Add("");
                msResult.Add(bErfolg.ToString());
            }
            catch (Exception exc)
            {
                msResult = CreateErrorResult(exc);
            }

            // Voraussichtliche Anzahl Ergebnisse setzen
            msResult[1] = (msResult.Count - 2).ToString();

            data = msResult.ToArray();
            return msResult.Count;
        }

        /// <summary>
        /// Returns every practice method from the loaded master data as XML, one entry per method.
        /// </summary>
        private int DoGibStammMethodenPraxis(StateChangedArgs e, ServiceProviderCore.Connection conn, int connNr, out string[] data)
        {
            List<String> msResult = new List<string>();
            string text = "";
            try
            {
                msResult.Add("OK");
                msResult.Add("");

                // The index runs from 1 up to and including Count, since
                // WandleMethodePraxisInXMLString is called with 1-based positions. For three items
                // it is called with 1, 2 and 3, and entry 1 becomes "3".
                for (int i = 1, loopTo = this.mLadeStammdaten.dirMethodenPraxis.Items.Count; i <= loopTo; i++)
                {
                    // The out text is overwritten on each call and not included in the reply.
                    string rmstring = mLadeStammdaten.WandleMethodePraxisInXMLString(i, out text);
                    msResult.Add(rmstring);
                }

            }
            catch (Exception exc)
            {
                msResult = CreateErrorResult(exc);
            }

            // Voraussichtliche Anzahl Ergebnisse setzen
            msResult[1] = (msResult.Count - 2).ToString();

            data = msResult.ToArray();
            return msResult.Count;
        }
        #endregion Methods 
    }
}
