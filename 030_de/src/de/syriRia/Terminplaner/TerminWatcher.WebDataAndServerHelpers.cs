/*
 * Builds the data behind the appointment service's web and socket requests. Booked appointments
 * (clBelegteTermine) are joined with patient, room, physician and waiting-room lookups into
 * AppointmentObject records. A patient's appointments can be fetched by day or by range, and
 * cached master data and day plans are serialized as JSON. Socket commands answer with a string
 * array: "OK" or "Fehler" first, then the count of values that follow. Closing a connection
 * updates the connection list and SystemInfo, may run a pending last-client backup and
 * rebroadcasts the online MVZ practices; defining TRACE keeps Trace calls compiled in.
 */
#define TRACE
using de.syriRia.Diagnostics;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriRia.Terminplaner.PraxisConcierge;
using de.syriRia.Terminplaner.Utilities;
using de.syriRia.Terminplaner.WebService;
using dalvoTo;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using de.syriRia.ServiceProviderCore;
namespace de.syriRia.Terminplaner
{
    public partial class TerminWatcher : IServiceProviderWrapperProperties, IDisposable, de.syriRia.Settings.Interfaces.ITerminService
    {
        /// <summary>
        /// Combines one booked appointment with the already found PatientObject into the
        /// AppointmentObject sent to web clients; sqlConn must be open because every lookup below
        /// runs on it.
        /// </summary>
        private AppointmentObject GetAppointmentObject(SqlConnection sqlConn, PatientObject patObject, clBelegteTermine termin)
        {
            object Patient = null;
            // The patient row is loaded as XML and turned into a clPatient so contact fields
            // (email, phone, mobile) not carried by PatientObject can be copied.
            string XMLPatient = LoadDBObjectString(SearchDBTable.Patienten, termin.PatientenId.ToString());
            mMyMasterDatabase.WandleXMLStringInObject(ref XMLPatient, ref Patient);
            var clPat = (clPatient)Patient;

            int iDocId = -1;
            int iWaitId = -1;
            string strWaitName = "";
            var iRoomId = termin.RaumID;
            var iCombRoomId = termin.BelNewTerminMaster.EndePraxis;
            // A combined room in EndePraxis wins over RaumID unless it is 0 or less, 9999 or equal
            // to RaumID; e.g. RaumID 3 with EndePraxis 7 gives 7, while EndePraxis 9999 or 0 keeps
            // 3.
            iRoomId = iCombRoomId > 0 && iCombRoomId != 9999 && (iCombRoomId != iRoomId) ? iCombRoomId : iRoomId;

            string methodenName = DBHelperTerminService.GetMethodenName(termin.MethodeID, sqlConn);
            string docName = DBHelperTerminService.GetBehandlerName(sqlConn, termin.BelegteTermineID, ref iDocId);
            string roomName = DBHelperTerminService.GetRaumName(sqlConn, iRoomId);

            // The room's waiting-room assignment decides the waiting room; without one,
            // waitingroomid stays -1 and the name stays empty.
            var roomWaiting = Utilities.RaumWartezimmerDBUtil.Read(sqlConn, iRoomId);

            if (roomWaiting != null)
            {
                iWaitId = roomWaiting.wartezimmerId;

                var wartezimmer = Utilities.WartezimmerDBUtil.ReadSingle(sqlConn, iWaitId);

                strWaitName = wartezimmer.name;
            }

            // Only CheckInModus 1 asks the client to check the patient in; any other value sends
            // None.
            extPatientAction patientAction = termin.BelNewTerminMaster.CheckInModus == 1
                                                ? extPatientAction.CheckIn
                                                : extPatientAction.None;

            // Yields the last earlier appointment date, the fixed placeholder date when none
            // exists, or null if the lookup threw.
            var dtLetzterTermin = TryGibDatumLetzterTerminOrFakeIf(sqlConn, patObject.patientid, termin.Datum, termin.BelegteTermineID);

            var appointmentObject = new AppointmentObject
            {
                appointmentid = termin.BelegteTermineID,
                appointmentnote = termin.Notiz,
                patientid = patObject.patientid,
                patientname = patObject.patientname,
                patientfirstname = patObject.patientfirstname,
                patientbirth = patObject.patientbirth ?? default(DateTime),
                patientsex = patObject.patientsex,
                PatientLastCardReadDate = dtLetzterTermin,
                PatientEmail = clPat.email,
                PatientPhone = clPat.Telefon,
                PatientMobil = clPat.Handy,
                PatientAPIRequestAction = patientAction,
                physicianid = iDocId,
                physicianname = docName,
                examinationid = termin.MethodeID,
                examination = methodenName,
                waitingroomid = iWaitId,
                waitingroomname = strWaitName,
                surgeryroomId = iRoomId,
                surgeryroomname = roomName
            };

            // The day comes from Datum and the clock times from GesamtVon and GesamtBis, each
            // converted to a display string and parsed back; the start and end DateTime take the
            // year, month and day of Datum with the hour, minute and second of the respective
            // time.
            var appointmentStart = DateTime.Parse(DB_BEN_Utility.GetUserDate(termin.Datum));
            var newStartTime = DateTime.Parse(DB_BEN_Utility.GetUserDate(termin.GesamtVon, DB_BEN_Utility.DBDatenArt.mdlUhrzeit));
            var newEndTime = DateTime.Parse(DB_BEN_Utility.GetUserDate(termin.GesamtBis, DB_BEN_Utility.DBDatenArt.mdlUhrzeit));
            appointmentObject.fromvisitdatetime = new DateTime(appointmentStart.Year, appointmentStart.Month, appointmentStart.Day, newStartTime.Hour, newStartTime.Minute, newStartTime.Second);
            appointmentObject.tovisitdatetime = new DateTime(appointmentStart.Year, appointmentStart.Month, appointmentStart.Day, newEndTime.Hour, newEndTime.Minute, newEndTime.Second);

            return appointmentObject;
        }

        /// <summary>
        /// Looks up the patient's earlier appointment relative to datum and the given appointment
        /// id, using the first entry that DBUtility.GibLetzteTermine returns.
        /// </summary>
        private DateTime? TryGibDatumLetzterTerminOrFakeIf(SqlConnection sqlConn, int patId, int datum, int belTermineReferenzId)
        {
            DateTime? dtLastTermDate = null;

            try
            {
                var xmlletzteTermine = DBUtility.GibLetzteTermine(sqlConn, patId, datum, belTermineReferenzId);

                if (xmlletzteTermine.Any())
                {
                    dtLastTermDate = DB_BEN_Utility.GetDateTime(xmlletzteTermine.First().Datum);
                }
                else
                {
                    // With no earlier appointment a fixed old placeholder date is returned instead
                    // of null, so callers can tell "never seen" (placeholder) apart from "lookup
                    // failed" (null).
                    dtLastTermDate = new DateTime(1900, 1, 1);
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the system report and swallowed, leaving the result null.
                var exMsg = ex.ToString();

                mMyMasterDatabase.SchreibeSystemReport(ref exMsg, true, false);
            }

            return dtLastTermDate;
        }

        /// <summary>
        /// Finds patients with an appointment on date whose initials and birth date match; the keys
        /// of the result are later passed as patient ids to GibPatientenTermine.
        /// </summary>
        private Dictionary<int, PatientObject> GibPatienten(SqlConnection sqlConn, DateTime date, DateTime birth, string initials)
        {
            // Birth date goes through its short date string into the integer database date format
            // the query expects.
            int birthInt = DB_BEN_Utility.GetDBDate(birth.ToShortDateString());

            var found = DBHelperTerminService.GibPatientenFürTag(sqlConn, date, initials, birthInt);

            return found;
        }
        

        /// <summary>
        /// Collects the given patients' appointments on currentDate, keyed by BelegteTermineID and
        /// paired with their patient; Add throws if two patients yield the same appointment id.
        /// </summary>
        private Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> GibPatientenTermineFürTag(Dictionary<int, PatientObject> patients, DateTime currentDate)
        {
            var termins = new Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>>();

            var startWithMinutesBeforeNowIf = GetStartWithMinutesBeforeNowIf();
            // The threshold is the current time in database time format minus the configured value
            // from GetStartWithMinutesBeforeNowIf, cast to short.
            var minStartWithMinutesBeforeNow = (short)(de.syriRia.Settings.DB_BEN_Utility.GetDBDate(DateTime.Now.ToShortTimeString(), garviLin.dbDatenArt.mdlUhrzeit) - startWithMinutesBeforeNowIf);

            foreach (var p in patients)
            {
                int currentDateAsInt = DB_BEN_Utility.GetDBDate(currentDate.ToShortDateString());

                foreach (var t in GibPatientenTermine(p.Key, currentDateAsInt, currentDateAsInt))
                {                    
                    // A configured value of 0 keeps every appointment of the day; otherwise only
                    // those whose GesamtVon is at or after the threshold are kept, e.g. with 30
                    // configured, appointments starting earlier than now minus 30 in database time
                    // units are dropped.
                    if (startWithMinutesBeforeNowIf == 0 // 0 => keine Filterung
                        || t.GesamtVon >= minStartWithMinutesBeforeNow)
                    {
                        termins.Add(t.BelegteTermineID, 
                                        new KeyValuePair<clBelegteTermine, PatientObject>(t, p.Value));
                    }
                }
            }

            return termins;
        }

        /// <summary>
        /// Fetches a page of a patient's appointments starting at startDate; skip and maxResults
        /// are passed through to GibPatientenTermine.
        /// </summary>
        private List<clBelegteTermine> GibPatientenTermineAbDatum(int patId, DateTime startDate, int skip, int maxResults)
        {
            var dateFromInt = DB_BEN_Utility.GetDBDate(startDate.ToShortDateString());
            var addToFutureDays = 100;
            // The upper bound is the database date value of startDate plus 100.
            var dateToInt = dateFromInt + addToFutureDays;

            return GibPatientenTermine(patId, dateFromInt, dateToInt, skip, maxResults);
        }

        /// <summary>
        /// Queries mDates for a patient's appointments between two database dates, then filters and
        /// pages the result in memory.
        /// </summary>
        private List<clBelegteTermine> GibPatientenTermine(int patId, 
                                                            int dateFrom, 
                                                            int dateTo, 
                                                            int skip = 0, 
                                                            int maxResults = Int32.MaxValue)
        {
            var termins = new List<clBelegteTermine>();
                                                                        
            var xmlTermins = mDates.GetXML(SqlAbfrage.PatientenId, new object[] { patId, dateFrom, dateTo });
            var allTermins = GetBelegteTermineFromXmlDates(xmlTermins);

            int i = -1;

            int dateTodayAsInt = DB_BEN_Utility.GetDBDate(DateTime.Today.ToShortDateString());

            // Only a query for exactly today (dateFrom equal to dateTo equal to today's database
            // date) triggers the extra per-row date check below.
            bool isLookingForTodayTermins = (dateTo == dateFrom && dateTo == dateTodayAsInt);

            foreach (var t in allTermins)
            {
                i++;

                // Skipping counts raw rows, before the patient filter; with skip 2 the rows at
                // positions 0 and 1 are ignored whether or not they would have matched.
                if (skip > 0 && i < skip) continue;

                var isLookingForTodayTerminsCheck = !isLookingForTodayTermins 
                                                        || (isLookingForTodayTermins && t.Datum == dateTodayAsInt);

                // Rows whose master record belongs to another patient are dropped, as are rows not
                // dated today when today was asked for.
                if (patId == t.BelNewTerminMaster.PatientenId && isLookingForTodayTerminsCheck) //Um doppelte Belegung auszufiltern
                {
                    termins.Add(t);
                }

                // maxResults limits the matches added, not the rows read; the default
                // Int32.MaxValue means no limit.
                if (termins.Count >= maxResults) break;
            }

            return termins;
        }

        /// <summary>
        /// Loads the single appointment with the given id on currentDate; an empty query result
        /// makes the [0] access fail.
        /// </summary>
        private clBelegteTermine GibTermin(int belegteTermineId, DateTime currentDate)
        {
            int currentDateAsInt = DB_BEN_Utility.GetDBDate(currentDate.ToShortDateString());

            var xml = mDates.GetXML(SqlAbfrage.ID_istgleich, new object[] { belegteTermineId, currentDateAsInt.ToString() });

            return GetBelegteTermineFromXmlDates(xml)[0];
        }
       

        /// <summary>
        /// Wraps a plain string body and a status code in an HttpResponseMessage for the web
        /// service handlers.
        /// </summary>
        private static HttpResponseMessage CreateResponse(string content, HttpStatusCode status)
        {
            return new HttpResponseMessage
            {
                Content = new StringContent(content),
                StatusCode = status
            };
        }

        /// <summary>
        /// Dummy, dient zum Prüfen der Datenbankverbindung.
        /// </summary>
        public HttpResponseMessage GetPraxisData(string ident)
        {
            // The ident argument is not read; the answer is always "yes" with status 200.
            return CreateResponse("yes", HttpStatusCode.OK);
        }

        /// <summary>
        /// Returns all booked appointments of one day as JSON, optionally narrowed to a waiting
        /// room.
        /// </summary>
        private String PerformReadTermine(DateTime date, int wartezimmerId)
        {
            var strDates = new List<string>();

            int dateInt = DB_BEN_Utility.GetDBDate(date.ToShortDateString());

            // Passing the same database date as both range ends limits the plan query to that
            // single day.
            GibBelegteTermineInternal(strDates,
                        new object[] { dateInt, dateInt },
                        SqlAbfrage.PlanAlleDatumRange);

            var objDates = ModelClassesFactory.CreateBelegteTermineListeFromXml(strDates, mMyMasterDatabase);

            // Filtering happens on the built model list, after the database read, using the
            // provider connection settings and the waiting room id.
            WebServiceFunctions.FilterBelegteTermineIf(objDates, mProviderString, wartezimmerId);

            return JsonConvert.SerializeObject(objDates);
        }        

        /// <summary>
        /// The three PerformRead methods serialize the in-memory collections mcolMethoden,
        /// mcolPersonen and mcolRaume, so they reflect what is loaded in memory and run no database
        /// query here.
        /// </summary>
        private String PerformReadMethoden()
        {            
            return JsonConvert.SerializeObject(ModelClassesFactory.Create_colMethodenStammModel(mcolMethoden));
        }

        private String PerformReadPersonen()
        {
            return JsonConvert.SerializeObject(ModelClassesFactory.Create_colPersonenStammModel(mcolPersonen));
        }

        private String PerformReadRaeume()
        {
            return JsonConvert.SerializeObject(ModelClassesFactory.Create_colRaeumeStammModel(mcolRaume));
        }
        
        /// <summary>
        /// Answers the socket request for the web service settings with the reply layout "OK",
        /// count, IP, port, timeout in seconds.
        /// </summary>
        private int DoGibWebServiceSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var mDataList = new List<string>() { "OK", "0" };

            try
            {
                mDataList.Add(mWebServiceIp);
                mDataList.Add(mWebServicePort.ToString());
                mDataList.Add(mWebServiceTimeoutInSeconds.ToString());
            }
            catch (Exception exep)
            {
                // On error the whole list is replaced by "Fehler", "1", message, so the client
                // never sees partial settings.
                mDataList = CreateErrorResult(exep);
                WatcherInfoOut(exep.Message);
            }

            // The count slot is recomputed from the final list: the success reply has 5 entries,
            // giving "3"; the error reply has 3 entries, giving "1".
            mDataList[1] = (mDataList.Count - 2).ToString();

            mData = mDataList.ToArray();

            return mDataList.Count;
        }

        /// <summary>
        /// Baut Patientenobjekt aus dem Stammdatenbereich (clPatient)
        /// </summary>
        private static clPatient CreatePatientIf()
        {
            var patName = "Pat_" + Guid.NewGuid().ToString();
            var patVorname = "Name_" + Guid.NewGuid().ToString();

            var pat = new clPatient();
            pat.PatName = patName;
            pat.Vorname = patVorname;
            pat.Speichere();

            return pat;
        }

        /// <summary>
        /// Reads an optional minute offset from the file IgnorePreviousAppointments.yes in the
        /// application folder; only the trimmed first line counts.
        /// </summary>
        private static short GetStartWithMinutesBeforeNowIf()
        {
            short minutes = 0;

            var fn = Path.Combine(Common.Utility.GetFolderPath(), "IgnorePreviousAppointments.yes");

            if (File.Exists(fn))
            {
                var turingMachine = File.ReadAllLines(fn);

                if (turingMachine != null
                    && turingMachine.Length > 0)
                {
                    // A missing file, an empty file or a first line that is not a valid short all
                    // leave the result at 0, which disables the time filter in
                    // GibPatientenTermineFürTag.
                    short.TryParse(turingMachine[0].Trim(), out minutes);
                }
            }

            return minutes;
        }

        private void PraxisConciergeExportDurchführen()
        {
            // Runs the export on a thread-pool task and returns at once; the caller does not wait
            // for or observe the result.
            Task.Run(() => DoPraxisConciergeExport());
        }

        private void DoPraxisConciergeExport()
        {
            try
            {
                // Any exception thrown here or by the export lands in the catch below and is
                // written to the system report, so the background task does not end with an
                // unobserved error.
                TEST.PatientConciergeExportLetIfFailIf();

                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    sqlConn.Open();

                    var praxisconciergeSettings = PraxisConciergeSettingsSystemInfo.Lies(sqlConn);

                    // Without stored PraxisConcierge settings nothing is exported; only a report
                    // entry is written.
                    if (praxisconciergeSettings == null)
                    {
                        mMyMasterDatabase.SchreibeSystemReport("Kein PraxisConcierge Export konfiguriert.", true, false);
                    }
                    else
                    {
                        var exporter = PraxisConciergeExporterFactory.Create();

                        exporter.Export(sqlConn, praxisconciergeSettings, this.mMyMasterDatabase);

                        mMyMasterDatabase.SchreibeSystemReport("Der PraxisConcierge Export wurde durchgeführt - Verzeichnis: " +
                                                                                praxisconciergeSettings.Exportverzeichnis, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                var smerzKopfweh = string.Format("Der PraxisConcierge Export konnte nicht durchgeführt werden: {0}", ex);

                mMyMasterDatabase.SchreibeSystemReport(smerzKopfweh, true, false);
            }
        }

        /// <summary>
        /// Answers the socket request for the PraxisConcierge settings as "OK", count, export
        /// directory, days ahead.
        /// </summary>
        private int DoGibPraxisconciergeSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var mDataList = new List<string>() { "OK", "0" };

            try
            {
                PraxisConciergeSettings settings = null;

                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    var exportverzeichnis = "";
                    var anzahlTageVoraus = 0;

                    sqlConn.Open();

                    settings = PraxisConciergeSettingsSystemInfo.Lies(sqlConn);

                    // When no settings are stored the reply still has both value slots, filled
                    // with an empty directory and 0.
                    if (settings != null)
                    {
                        exportverzeichnis = settings.Exportverzeichnis;
                        anzahlTageVoraus = settings.AnzahlTageVoraus;
                    }

                    mDataList.Add(exportverzeichnis);
                    mDataList.Add(anzahlTageVoraus.ToString());
                }
            }
            catch (Exception exep)
            {
                mDataList = CreateErrorResult(exep);
                WatcherInfoOut(exep.Message);
            }

            mDataList[1] = (mDataList.Count - 2).ToString();

            mData = mDataList.ToArray();

            return mDataList.Count;
        }

        private int DoSpeicherePraxisconciergeSettings(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
        {
            var mDataList = new List<string>() { "OK", "0" };

            try
            {
                string exportverzeichnis = e.State.ToDo[2].ToString();
                int anzahlTageVoraus = 0;
                // A days value that does not parse is stored as 0 instead of rejecting the
                // request.
                Int32.TryParse(e.State.ToDo[3].ToString(), out anzahlTageVoraus);

                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    sqlConn.Open();

                    var settingsNeu = new PraxisConciergeSettings()
                    {
                        Exportverzeichnis = exportverzeichnis,
                        AnzahlTageVoraus = anzahlTageVoraus
                    };

                    PraxisConciergeSettingsSystemInfo.Speichere(sqlConn, settingsNeu);
                }
            }
            catch (Exception exep)
            {
                mDataList = CreateErrorResult(exep);
                WatcherInfoOut(exep.Message);
            }

            // A successful save returns just "OK", "0", since no values follow.
            mDataList[1] = (mDataList.Count - 2).ToString();

            mData = mDataList.ToArray();

            return mDataList.Count;
        }

        /// <summary>
        /// Returns the live mConnections list itself, so callers see and affect the same list that
        /// close events modify.
        /// </summary>
        public List<Connection> Connections
        {
            get
            {
                return mConnections;
            }
        }

        /// <summary>
        /// Produces the current time in display format by converting into the database time format
        /// and back; each call replaces myLib with a new garviLin.DBFORMAT instance.
        /// </summary>
        public string Jetzt()
        {
            myLib = new garviLin.DBFORMAT();

            int uhrzeit = Convert.ToInt16((string)myLib.Ben_DB_Format("J", garviLin.dbDatenArt.mdlUhrzeit));

            return myLib.DB_BEN_Format(uhrzeit, garviLin.dbDatenArt.mdlUhrzeit).ToString();
        }

        /// <summary>
        /// Writes a log line "time/Sys (elapsed ms)/text/" where the milliseconds are read from w;
        /// w is then reset and started so the next entry measures from this point.
        /// </summary>
        private void WatcherInfoOut(string Text)
        {
            w.Stop();

            string elapsed = w.ElapsedMilliseconds.ToString();
            string logText = Jetzt().ToString() + "/Sys (" + elapsed + ")/" + Text + "/";

            WriteLogEntry(logText);

            w.Reset();
            w.Start();

            // The elapsed value is also kept in mLastelapsed for later reads.
            mLastelapsed = elapsed;
        }

        /// <summary>
        /// Same reset-and-restart of w as WatcherInfoOut, returning the elapsed milliseconds
        /// without logging.
        /// </summary>
        public string GetTimerDifferenz()
        {
            w.Stop();

            string elapsed = w.ElapsedMilliseconds.ToString();

            w.Reset();
            w.Start();

            return elapsed;
        }

        /// <summary>
        /// Sets up the socket server: a fresh CommunicationWrapper with its event handlers, then
        /// the shared listener, which is created only once and restarted if already listening.
        /// </summary>
        private void StarteServer(string ServerName, string serverIP, string Port)
        {
            // A new wrapper is created and subscribed on every call.
            mMVZCommunicationWrapper = new CommunicationWrapper(this);
            mMVZCommunicationWrapper.Disconnected += mCommunicationWrapper_Disconnected;
            mMVZCommunicationWrapper.ServerRequest += mCommunicationWrapper_ServerRequest;

            IPAddress serverAddress;
            wrapper.CheckServerIP(serverIP, out serverAddress);

            m_Ports = new ArrayList();

            if (mListener == null)
            {
                mListener = new ConnectionListener();
                mListener.OnNewConnection += mListener_OnNewConnection;
            }

            if (mListener.IsListening)
            {
                mListener.StopListen();
            }

            // Listening uses mServerIp and Port converted to an int; a non-numeric Port throws
            // here before mConnections is cleared.
            mListener.StartListen(mServerIp, Convert.ToInt32(Port));

            mConnections.Clear();
        }

        /// <summary>
        /// Finds the first line that starts with Begriff, ignoring case, and returns the text after
        /// its first '='; e.g. Begriff "port" on "Port=5000" gives "5000" and true.
        /// </summary>
        private bool ExtractBegriffAusIniFile(string Begriff, ArrayList InDaten, out string Wert)
        {
            string zeile = "";
            Wert = "";

            for (int i = 0; i < InDaten.Count; i++)
            {
                zeile = (string)InDaten[i];

                if (zeile.ToUpper().IndexOf(Begriff.ToUpper()) == 0)
                {
                    // Splitting on every '=' means only the piece up to a second '=' is returned:
                    // "A=b=c" yields "b".
                    string[] teile = zeile.Split(new string[] { "=" }, StringSplitOptions.None);

                    if (teile.Length > 1)
                    {
                        Wert = teile[1];
                    }

                    // A matching line without '=' still returns true, with Wert left empty.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies the lines after the first line starting with Begriff (case-insensitive) up to the
        /// next line starting with '['; e.g. "[SERVER]" on "[Server]", "Ip=1", "Port=2", "[Db]"
        /// fills Ip=1 and Port=2 and returns 2.
        /// </summary>
        private int ExtractGruppeAusIniFile(string Begriff, string[] InDaten, out ArrayList OutDaten)
        {
            string zeile = "";
            int position = -1;
            OutDaten = new ArrayList();

            for (int i = 0; i <= InDaten.GetUpperBound(0); i++)
            {
                zeile = InDaten[i].ToUpper();
                position = zeile.IndexOf(Begriff.ToUpper());

                // A match sets position to 0 and each copied line adds one, so on a match the
                // return value equals the number of lines copied; copied lines keep their original
                // case.
                if (position == 0)
                {
                    for (int j = i + 1; j <= InDaten.GetUpperBound(0); j++)
                    {
                        zeile = InDaten[j];

                        // The next section header ends the group; the inner loop otherwise runs to
                        // the end of InDaten.
                        if (zeile.IndexOf("[") == 0)
                        {
                            break;
                        }

                        OutDaten.Add(zeile);
                        position++;
                    }

                    break;
                }
            }

            // An empty InDaten returns -1; otherwise without a match the result is the IndexOf
            // value of the last line checked.
            return position;
        }

        /// <summary>
        /// Queues every file in path that is not already queued and, if the queue holds anything,
        /// calls mWoker.Set(); a missing directory does nothing.
        /// </summary>
        private void FillFileQueue(string path)
        {
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path))
                {
                    if (!mFilesQueue.Contains(file))
                    {
                        lock (mFilesQueue)
                        {
                            mFilesQueue.Enqueue(file);
                        }
                    }
                }

                if (mFilesQueue.Count > 0)
                {
                    mWoker.Set();
                }
            }
        }

        /// <summary>
        /// Finds the SystemInfo user row tied to a message port, builds a "user, computer ended
        /// unexpectedly" message and sets that row's connected flag to 0.
        /// </summary>
        private string DoFindeUserInfoUndClearConnected(int mMessagePort)
        {
            SqlDataReader reader = null;
            string meldung = "";
            int sysInfoId = 0;

            try
            {
                using (var sqlConn = new SqlConnection(mProviderString.SQLConnectionString))
                {
                    sqlConn.Open();

                    // Matches rows with sysinfoTyp 1, empty Liz2 and AnzWochenVoraus equal to the
                    // message port; only the first returned row is used.
                    string sql = "Select * from Systeminfo WHERE    sysinfoTyp=1 and Liz2='' and AnzWochenVoraus=@MessagePort";

                    using (var cmd = new SqlCommand(sql, sqlConn))
                    {
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@MessagePort", mMessagePort);

                        reader = cmd.ExecuteReader();

                        if (reader.HasRows)
                        {
                            reader.Read();

                            meldung = reader["UserName"].ToString();
                            meldung = meldung + " Rechner: " + reader["RechnerName"].ToString() + " unerwartet beendet.";
                            sysInfoId = (int)reader["SysInfoId"];

                            // The reader must be closed before the same connection runs the
                            // UPDATE, because an open SqlDataReader blocks further commands on
                            // that connection unless multiple active result sets are enabled.
                            reader.Close();

                            sql = "Update SystemInfo set connected=0";
                            sql = sql + " where SysInfoId=@SysInfoId";

                            // Parameters are cleared so the UPDATE does not carry the @MessagePort
                            // parameter from the select.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@SysInfoId", sysInfoId);
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // No matching row returns an error text and changes nothing in the
                            // database.
                            meldung = "Fehler in reader2 für: " + mMessagePort.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and returned as the message, so the caller always gets
                // text to report.
                Verboser.WriteLineError(ex);
                meldung = "Fehler: " + ex.ToString();
            }

            return meldung;
        }

        /// <summary>
        /// Handles a closed client connection: reporting, removal from mConnections, a pending
        /// last-client backup and the MVZ online list.
        /// </summary>
        private void conn_CloseEvent(Connection mcon, EventArgs e)
        {
            int port = mcon.Port;

            string meldung = Jetzt().ToString() + "/Service/beende Verbindung mit" + port.ToString() + "/";

            // For a database other than termine0, a port of -1 marks an unexpected end; the user
            // is looked up and flagged disconnected, and the result goes to the system report.
            if (mDataBaseName.ToLower() != "termine0" && port == -1)
            {
                meldung = DoFindeUserInfoUndClearConnected(mcon.m_MessagePort);

                mMyMasterDatabase.SchreibeSystemReport(meldung, true, true);
            }

            WriteLogEntry(meldung);

            mConnections.Remove(mcon);

            // The last-client backup runs only when it was requested and this connection carries
            // the remembered message port; both are reset afterwards so it runs at most once per
            // request, even if the backup fails.
            if (mBackupDatabaseLastConnection && mcon.m_MessagePort == mLastMessagePortNumber)
            {
                if (!PerformBackupLastClient(out meldung, mFreieNeuBerechnenLastConnection, false))
                {
                    WriteLogEntry("Fehler LastBackup " + meldung);
                }

                mBackupDatabaseLastConnection = false;
                mLastMessagePortNumber = -1;
            }

            // On termine0 a closing MVZ practice is removed from the online list and the remaining
            // list is sent to all clients.
            if (mDataBaseName.ToLower() == "termine0"
                && mcon.RemotePraxisGuid != null
                && mMVZPraxenOnline.Contains(mcon.RemotePraxisGuid))
            {
                mMVZPraxenOnline.Remove(mcon.RemotePraxisGuid);

                SendToClient(EnmServerToClientAction.NEWPRAXISONLINE, mMVZPraxenOnline.ToArray(), null);
            }
        }

        private void wrapper_OnDisconnected(object sender, int id, string reason)
        {
        }

        private void wrapper_OnReceive(object sender, string message)
        {
        }

        /// <summary>
        /// Translates a server-to-client action into the message sent out; the STAMMDATENGEAENDERT,
        /// TERMINEGEAENDERT and TERMINEGELOESCHT cases send whatever mDataToSend holds at call
        /// time.
        /// </summary>
        private void DoServerToClientAction(EnmServerToClientAction clientAction, string mvzParam = "", string remoteServiceName = "")
        {
            switch (clientAction)
            {
                case EnmServerToClientAction.SENDMESSAGE:
                    SendToClient(EnmServerToClientAction.SENDMESSAGE, new string[] { mvzParam }, null);
                    break;

                case EnmServerToClientAction.NEWPRAXISONLINE:
                    WriteLogEntry("NEWPRAXISONLINE " + remoteServiceName);

                    // Before the start procedure is complete, the online list is only logged, not
                    // broadcast.
                    if (!mStartVorgangAbgeschlossen)
                    {
                        break;
                    }

                    var aktivePraxen = new EvList<string>();

                    for (int i = 0; i < mMVZPraxenOnline.Count; i++)
                    {
                        string praxisGuid = mMVZPraxenOnline[i].ToString();

                        // Practices whose GUID appears among the values of PausedMVZpraxis are
                        // left out of the broadcast.
                        if (!PausedMVZpraxis.ContainsValue(praxisGuid))
                        {
                            aktivePraxen.Add(mMVZPraxenOnline[i].ToString());
                        }
                    }

                    SendToClient(EnmServerToClientAction.NEWPRAXISONLINE, aktivePraxen.ToArray(), null);
                    break;

                case EnmServerToClientAction.RefreshMvzPraxen:
                    SendToClient(EnmServerToClientAction.RefreshMvzPraxen, new string[] { "REFRESHMVZPRAXEN" }, null);
                    break;

                case EnmServerToClientAction.STAMMDATENGEAENDERT:
                    SendToClient(EnmServerToClientAction.STAMMDATENGEAENDERT, mDataToSend, null);
                    break;

                case EnmServerToClientAction.TERMINEGEAENDERT:
                    SendToClient(EnmServerToClientAction.TERMINEGEAENDERT, mDataToSend, null);
                    break;

                case EnmServerToClientAction.TERMINEGELOESCHT:
                    SendToClient(EnmServerToClientAction.TERMINEGELOESCHT, mDataToSend, null);
                    break;

                // Sends this server's system info as XML to the MVZ practice described by the XML
                // in mvzParam, over a short-lived wrapper.
                case EnmServerToClientAction.CONNECTTOMVZ:
                    CommunicationWrapper mvzWrapper = null;

                    try
                    {
                        var wandleXml = new WandleXML();

                        object systemInfo = mSystemInfo50;
                        bool neuesFormat = true;
                        string systemInfoXml = wandleXml.WandleObjectInXMLStringNew(ref systemInfo, ref neuesFormat);

                        var mvzPraxis = new MVZPraxis();
                        mvzPraxis.FillFromXML(mvzParam);

                        mvzWrapper = new CommunicationWrapper(this);

                        // If connecting fails nothing is sent; a non-numeric Port makes int.Parse
                        // throw into the catch below.
                        if (mvzWrapper.Connect(mvzPraxis.Servername, mvzPraxis.IpAdresse, int.Parse(mvzPraxis.Port)))
                        {
                            Exception sendError;
                            mvzWrapper.SendAndReceive(out sendError, new string[] { "CONNECTTOMVZ", systemInfoXml, false.ToString() });
                        }
                    }
                    catch (Exception ex)
                    {
                        Verboser.WriteLineError(ex);
                        WriteLogEntry(ex.Message);
                    }
                    finally
                    {
                        // The temporary wrapper is disconnected in every case, including after a
                        // failed connect or an exception.
                        if (mvzWrapper != null)
                        {
                            mvzWrapper.Disconnect();
                        }
                    }
                    break;

                case EnmServerToClientAction.Undefined:
                case EnmServerToClientAction.DISCONNECTFROMMVZ:
                    break;
            }
        }

        /// <summary>
        /// Because of Conditional("TRACEEX"), calls to this method are compiled only where TRACEEX
        /// is defined; the TRACE define above does not enable them.
        /// </summary>
        [Conditional("TRACEEX")]
        private static void TraceAufgabe(StateChangedArgs e, string m_Aufgabe)
        {
            string aufgabe = m_Aufgabe.ToUpper();

            if (e.State.ToDo != null && e.State.ToDo.Count > 0)
            {
                aufgabe += "(";

                foreach (string parameter in e.State.ToDo)
                {
                    aufgabe = aufgabe + parameter + ",";
                }

                // Removes the trailing comma before closing the bracket; e.g. task "save" with
                // parameters a and b becomes "SAVE(a,b)", plus ":endpoint" when one is known.
                aufgabe = aufgabe.Substring(0, aufgabe.Length - 1) + ")";

                if (!string.IsNullOrEmpty(e.State.RemoteEndPoint))
                {
                    aufgabe = aufgabe + ":" + e.State.RemoteEndPoint;
                }
            }

            Trace.WriteLine(string.Format("M&O: Vor '{0}'", aufgabe));
        }

        /// <summary>
        /// Logs the exception through Verboser before building the error reply from its message.
        /// </summary>
        private static List<string> CreateErrorResult(Exception ex)
        {
            Verboser.WriteLineError(ex);

            return CreateErrorResult(ex.Message);
        }

        private static List<string> CreateErrorResult(string msg)
        {
            // Error replies always have the layout "Fehler", "1", message, matching the
            // status/count/values layout of the success replies.
            return new List<string>() { "Fehler", "1", msg };
        }
    }
}
