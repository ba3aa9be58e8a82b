/*
 * Sends appointment-reminder SMS from a one-shot timer that is re-armed after each run, and also
 * handles single manual sends and patient-call SMS. Init stores the connection string, practice
 * info and two callbacks, loads the settings and starts the timer only when reminders are enabled.
 * Each tick stops the timer, reads settings and the appointments X days ahead on a fresh
 * connection, filters and sends, writes results back through SMSDBHelper, notifies clients, and
 * finally re-arms the timer for the next daily send time. Every send goes through
 * SMSVersendenUndReportErgänzen, which fills SMSReportInfo on the SMSTermin; when DontSendSMS.yes
 * exists in the root folder, messages are written to files instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using de.syriRia.Settings;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriRia.Terminplaner.SMS;
using PatObject = de.syriRia.Settings.Wartezimmer_Models.PatientObject;

namespace de.syriRia.Terminplaner
{
    public class SMSProcessor
    {
        private string mConnectionString;
        /// <summary>
        /// Created with period -1, so it fires once and must be restarted by StartTimer.
        /// </summary>
        private Timer mTimer;
        private dalvoTo.clPraxisNeu mPraxisInfo;

        /// <summary>
        /// Both delegates are called from DoSMSStuff, so Init must set them before any send path
        /// reaches it.
        /// </summary>
        private RefreshTermineCashDelegate RefreshTermineCash;
        private ClientsÜberSMSOderEMailVersandInformieren ClientsInformieren;

        public void Init(string connString, dalvoTo.clPraxisNeu praxis, RefreshTermineCashDelegate refreshTermineCash, ClientsÜberSMSOderEMailVersandInformieren clientsInformieren)
        {
            mConnectionString = connString;
            mPraxisInfo = praxis;
            RefreshTermineCash = refreshTermineCash;
            ClientsInformieren = clientsInformieren;

            SMSFolder.Log(string.Format("--------------------------------------------------------------------------\r\nLaden der SMS-Einstellungen."));
            // Opens its own connection because Init receives only a connection string.
            SMSSettings settings = LoadSettingsNewConnection();
            if (settings.TerminErinnerungsSMSVersenden)
            {
                StartTimer(settings);
            }
            else
            {
                SMSFolder.Log(string.Format("Die Option 'Termin-Erinnerung per SMS versenden' wurde nicht ausgewählt."));
            }
        }

        /// <summary>
        /// Eine einzelne SMS versenden und im Anschluss ggf. geänderte Belegungen zu den Clients senden
        /// </summary>
        public bool EinzelneSMSVersenden(SqlConnection conn, SMSTermin termin, string messageText)
        {
            // Passing true records the remark "Manuell versendet".
            bool result = SMSVersendenUndReportErgänzen(termin, messageText, true);
            // Reloads the booked appointments so DoSMSStuff has BelegteTermine to update and
            // report to clients.
            SMSDBHelper.BelegteTermineNachladen(termin, conn);
            List<SMSTermin> termine = new List<SMSTermin>() { termin };
            // Runs even when sending failed; the report then carries the Failed status.
            DoSMSStuff(conn, termine);
            return result;
        }

        public void PatientenAufrufSMSVersenden(SqlConnection conn, PatObject patient, string raum, string beschreibung, dalvoTo.clBelegteTermine clTermin)
        {
            SMSTermin termin = new SMSTermin();
            termin.Empfänger = new SMSEmpfängerData(patient.patientname, patient.patientfirstname, patient.patientsex, patient.mobile);
            // Only id, date and start time are set, which is all the patient-call template needs.
            termin.TerminData = new TerminData(clTermin.BelegteTermineID, clTermin.Datum, clTermin.GesamtVon);
            termin.Patient = new PatientData(patient.patientid, patient.patientExtId);

            string smsText = SMSMessage.CreatePatientenAufrufSMS(termin, raum, beschreibung);
            // The send result is ignored; the history entry is written either way.
            SMSVersendenUndReportErgänzen(termin, smsText, false);
            SMSDBHelper.HistorieErgänzen(conn, termin);
        }

        private SMSSettings LoadSettingsNewConnection()
        {
            SMSSettings result = null;
            using (SqlConnection conn = new SqlConnection(mConnectionString))
            {
                conn.Open();
                result = SMSDBHelper.ReadSMSSettingsOrDefault(conn);
            }
            return result;
        }
        private void StartTimer(SMSSettings settings)
        {
            // Disposes any pending timer first so only one is ever armed.
            StopTimer();
            mTimer = new Timer(SMSTimer_Tick);
            DateTime currentDateTime = DateTime.Now;
            int minutes = GibMinutenBisNächstenVersendeZeitpunkt(settings, currentDateTime);
            // Example: 90 minutes gives 5,400,000 ms; a day at most is 86,400,000 ms, well within
            // int.
            int milliseconds = minutes * 60 * 1000; // Minuten in Millisekunden umwandeln.
            mTimer.Change(milliseconds, -1);
            // Example: 90 minutes is logged as 1 Stunden und 30 Minuten.
            SMSFolder.Log($"Der Timer zum regelmäßigen Überprüfen zu versendender SMS wurde gestartet. Nächte Prüfung in {minutes / 60} Stunden und {minutes % 60} Minuten.");
        }

        private static int GibMinutenBisNächstenVersendeZeitpunkt(SMSSettings settings, DateTime now)
        {
            // 12:00 is used when settings is null or has no send time.
            int hour = 12;
            int minute = 00;
            if (settings != null && !string.IsNullOrEmpty(settings.VersendeZeitpunkt))
            {
                // Expects "H:mm", so "07:30" gives hour 7 and minute 30; a part that fails
                // TryParse becomes 0, and an hour above 23 or minute above 59 makes the DateTime
                // constructor throw.
                string[] stunden = settings.VersendeZeitpunkt.Split(new char[] { ':' });
                if (stunden.Length != 0)
                    int.TryParse(stunden[0], out hour);
                if (stunden.Length > 1)
                    int.TryParse(stunden[1], out minute);
            }
            DateTime versendeZeitpunkt = new DateTime(now.Year, now.Month, now.Day, hour, minute, 0);
            TimeSpan diff = versendeZeitpunkt - now;
            // A target less than a minute ahead, or already past, moves to tomorrow: at 13:15 with
            // target 12:00 the result is 1365 minutes.
            if (diff.TotalMinutes < 1)
            {
                versendeZeitpunkt = versendeZeitpunkt.AddDays(1);
            }
            return (int)Math.Round((versendeZeitpunkt - now).TotalMinutes);
        }

        private void StopTimer()
        {
            if (mTimer != null)
            {
                // Disables further signalling before Dispose.
                mTimer.Change(-1, -1);
                mTimer.Dispose();
                mTimer = null;
            }
        }
        private void SMSTimer_Tick(object parameter)
        {
            SMSSettings settings = null;
            try
            {
                SMSFolder.Log($"SMSTimer_Tick - es wird geprüft, ob Termine für SMS-Erinnerungen vorhanden sind.");
                // Stopping first means a long run cannot overlap the next tick; finally re-arms
                // the timer.
                StopTimer();
                using (SqlConnection conn = new SqlConnection(mConnectionString))
                {
                    conn.Open();
                    settings = SMSDBHelper.ReadSMSSettingsOrDefault(conn);
                    // Returning still passes through finally, so the timer keeps running while
                    // only manual sending is allowed.
                    if (settings.NurManuell)
                    {   // SMS-Versand abgeschaltet ...
                        return;
                    }
                    List<SMSTermin> termine = new List<SMSTermin>();
                    // TageVorTermin sets how many days ahead the appointments are selected.
                    termine.AddRange(SMSDBHelper.GibTermineInXTagen(conn, settings.TageVorTermin));

                    if (termine.Count == 0)
                    {
                        SMSFolder.Log("Es wurden keine Termine für eine SMS-Erinnerung gefunden.");
                        return;
                    }
                    ProcessSMS(conn, settings, termine);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so one failed run does not stop later runs.
                SMSFolder.Log(e.ToString());
            }
            finally
            {
                // If reading settings failed, settings is still null here and the default send
                // time applies.
                StartTimer(settings);
            }
        }

        private void ProcessSMS(SqlConnection conn,
                                SMSSettings settings,
                                List<SMSTermin> termine)
        {
            // A new KombiFlagMemory per run decides through SMSIsToBeSend whether a TerminData
            // still needs a message; its state lasts only for this loop.
            KombiFlagMemory memory = new KombiFlagMemory();
            foreach (SMSTermin curTermin in termine)
            {
                if (!SMSUtility.SollSMSVersendetWerden(settings, curTermin))
                    continue;
                if (!memory.SMSIsToBeSend(curTermin.TerminData))
                    continue;
                SMSErinnerungErzeugenUndVersenden(conn, curTermin, mPraxisInfo);
            }
            // Receives the full list, including appointments skipped above.
            DoSMSStuff(conn, termine);
        }

        private void DoSMSStuff(SqlConnection conn, List<SMSTermin> termine)
        {
            SMSDBHelper.BelTermineMasterUndCashUndHistorieAktualisieren(conn, termine, RefreshTermineCash);

            // Flattens the BelegteTermineID of every appointment, so BelegteTermine must be
            // non-null for each; the query is only evaluated when ClientsInformieren enumerates
            // it.
            var users = from t in termine
                        from bt in t.BelegteTermine
                        select bt.BelegteTermineID;
            ClientsInformieren(users);
        }

        private static bool SMSErinnerungErzeugenUndVersenden(SqlConnection sqlConn,
                                                              SMSTermin termin,
                                                              dalvoTo.clPraxisNeu praxis)
        {
            SMSMessage sms = SMSMessage.CreateTerminErinnerung(sqlConn, termin, praxis);
            return SMSVersendenUndReportErgänzen(termin, sms.Text, false);
        }

        private static bool SMSVersendenUndReportErgänzen(SMSTermin termin, string messageText, bool manuellVersendet)
        {
            string errMsg = "";
            // Counted in .NET characters and stored as AnzahlZeichen.
            int anzahlZeichen = messageText.Length;
            string bemerkung = "";
            bool versendet = DoSendSMSORSuppressIf(termin.Empfänger, messageText, ref errMsg);
            if (versendet)
            {
                bemerkung = manuellVersendet ? "Manuell versendet" : "Automatisch Versendet";
                // Only successful sends go to the monthly dump.
                SMSFolder.Dump(DateTime.Now, termin);
            }
            else
            {
                bemerkung = errMsg;
                SMSFolder.Log($"Die SMS konnte nicht versendet werden: Empfänger {termin.Empfänger.Person.Name}, {termin.Empfänger.Person.Vorname} (Mobilnummer {termin.Empfänger.Mobilnummer}), BelTermin-ID {termin.TerminData.BelTermineMasterID}");
            }
            // A new report replaces any earlier one on the appointment.
            termin.ReportInfo = new SMSReportInfo();
            termin.ReportInfo.Datum = DB_BEN_Utility.GetDBDate("h");
            termin.ReportInfo.Bemerkung = bemerkung;
            termin.ReportInfo.AnzahlZeichen = anzahlZeichen;
            if (versendet)
            {
                // Only successful sends mark the master row for the database update.
                termin.BelTerminMasterMussAktualisiertWerden = true;
                termin.ReportInfo.Status = SMSVersendeStatus.OK;
            }
            else
            {
                termin.ReportInfo.Status = SMSVersendeStatus.Failed;
            }
            return versendet;
        }
        private static bool DoSendSMSORSuppressIf(SMSEmpfängerData empfänger, string messageText, ref string errMsg)
        {
            bool result = false;
            // The test-file check runs on every send.
            if (TESTDontSendSMS())
            {
                // A suppressed send counts as a success, so the report shows OK and the dump is
                // written.
                result = true;
                TESTWriteToFileOnly(empfänger, messageText);
            }
            else
            {
                result = DoSenddSMS(empfänger, messageText, ref errMsg);
            }
            return result;
        }

        private static bool DoSenddSMS(SMSEmpfängerData empfänger, string messageText, ref string errMsg)
        {
            bool result = false;
            errMsg = "";
            try
            {
                // Reads the account on each send.
                EsendexSMSUtil.SendSMS(SMSAccount.Read(), empfänger.Mobilnummer, messageText);
                result = true;
            }
            catch (Exception e)
            {
                result = false;
                // The exception message becomes the report remark.
                errMsg = e.Message;
                SMSFolder.Log(e.ToString());
            }
            return result;
        }

        private static void TESTWriteToFileOnly(SMSEmpfängerData empfänger, string messageText)
        {
            string strMobilNummer = EsendexSMSUtil.PhoneRemoveAlphas(empfänger.Mobilnummer);
            // The Guid keeps file names distinct when the same person gets several messages.
            string fileName = string.Format("{0}_{1}_{2}_{3}.txt",
                                             empfänger.Person.Name,
                                             empfänger.Person.Vorname,
                                             strMobilNummer,
                                             Guid.NewGuid());
            string folder = Path.Combine(SMSFolder.Folder, "Versendet");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            System.IO.File.WriteAllText(Path.Combine(folder, fileName), messageText);
        }

        //
        // if there is a file in the root folder named DontSendSMS.yes we shall NOT send sms messages, only a copy of the messages
        // under [SMSFolder/Versendet/*.txt
        //
        private static bool TESTDontSendSMS()
        {
            // Any error while checking for the file leaves this false, so real sending takes
            // place.
            bool result = false;
            try
            {
                if (System.IO.File.Exists(Path.Combine(SMSFolder.RootFolder, "DontSendSMS.yes")))
                {
                    result = true;
                }
            }
            catch
            { }
            return result;
        }
    }
}
