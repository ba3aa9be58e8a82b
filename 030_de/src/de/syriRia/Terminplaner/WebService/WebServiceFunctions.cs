/*
 * Helpers behind the appointment web service: narrowing appointment lists to the rooms of one
 * waiting room, calling a patient up, and optional file logging. A call-up goes through
 * PatientenAufrufen or PatientenAufrufenSMS. Each first sends its licence-gated notification,
 * either an HTTP JSON request built from the waiting-room settings or an SMS through the given
 * SMSProcessor. SpeichereAufrufszeitInDB then stamps the current time on the appointment's master
 * record and saves it through the caller's UpdateTermin delegate, whose status comes back by ref.
 * Nothing is cached between calls.
 */
using de.syriRia.Diagnostics;
using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriRia.Terminplaner.Utilities;
using garviLin;
using syvaVikKernelV310S;
using dalvoTo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;

namespace de.syriRia.Terminplaner.WebService
{
    public static class WebServiceFunctions
    {
        /// <summary>
        /// Saves an appointment and may set an HTTP status through the ref argument.
        /// </summary>
        public delegate string UpdateBelegteTermineHandler(clBelegteTermine termin, ref HttpStatusCode status);
        /// <summary>
        /// A wartezimmerId of 0 or less leaves the list unchanged. Otherwise only appointments
        /// whose RaumID is mapped to that waiting room remain, and the list is filtered in place.
        /// </summary>
        public static void FilterBelegteTermineIf(List<clBelegteTermineModel> result, ConnectionStringBuilder providerString, int wartezimmerId)
        {
            if (wartezimmerId > 0)
            {
                List<int> raumIdsWartezimmer = new List<int>();

                // The room-to-waiting-room mapping is read fresh on each call, and the connection
                // is closed before filtering starts.
                using (SqlConnection con = new SqlConnection(providerString.NonADODBConnectionString))
                {
                    con.Open();

                    IEnumerable<RaumWartezimmer> raumenWartezimmer = RaumWartezimmerDBUtil.Read(con);
                    foreach (RaumWartezimmer raum in raumenWartezimmer)
                    {
                        if (raum.wartezimmerId == wartezimmerId)
                            raumIdsWartezimmer.Add(raum.raumId);
                    }
                }

                // Walks backward so RemoveAt never shifts an entry not yet visited; e.g. removing
                // index 4 of 6 leaves indices 0 to 3 where they were.
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    if (raumIdsWartezimmer.Contains(result[i].RaumID) == false)
                        result.RemoveAt(i);
                }
            }
        }
        public static void PatientenAufrufen(claaTerminvergabe myMasterDatabase, SettingsObject options, clBelegteTermine termin, AppointmentObject terminObject, SqlConnection conn, UpdateBelegteTermineHandler UpdateTermin, ref HttpStatusCode status, SMSProcessor smsProcessor)
        {
            // The notification goes out before the call time is saved. Without the Smart-TV
            // licence, only the time is saved.
            DoSendCallPatientNotificationIf(myMasterDatabase, options, terminObject);
            
            
            SpeichereAufrufszeitInDB(termin, conn, UpdateTermin, ref status);
            

            
        }

        public static void PatientenAufrufenSMS(claaTerminvergabe myMasterDatabase, SettingsObject options, clBelegteTermine termin, AppointmentObject terminObject, SqlConnection conn, UpdateBelegteTermineHandler UpdateTermin, ref HttpStatusCode status, SMSProcessor smsProcessor)
        {
            // Patient and walk description are loaded for the SMS text; the surgery room ID
            // selects the description.
            var patient = DBHelperTerminService.GetPatientById(conn, termin.get_PatientenId());
            var walkingDescription = DBHelperTerminService.GetWalkingDescriptionOrDefault(conn, terminObject.surgeryroomId);

            DoCallPatientViaSmsIf(myMasterDatabase, patient, terminObject.surgeryroomname, walkingDescription, termin, conn, smsProcessor);
            SpeichereAufrufszeitInDB(termin, conn, UpdateTermin, ref status);



        }

        /// <summary>
        /// Writes only while a LogWebService.yes file exists in the common folder path. Entries go
        /// to one file per day in a WebService folder under the root folder, each prefixed with the
        /// time. Every error is swallowed, so logging never breaks a request.
        /// </summary>
        public static void TryLogIf(string msg)
        {
            try
            {
                bool doWriteLog = File.Exists(Path.Combine(Common.Utility.GetFolderPath(), "LogWebService.yes"));
                if (doWriteLog)
                {
                    
                    string dir = Path.Combine(Utility.GetRootFolder, "WebService");
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);

                    string date = DateTime.Today.ToString("yyyy-MM-dd");
                    string time = DateTime.Now.ToString("hh:mm:ss");
                    string logFile = date + "_WebService.log";

                    string path = Path.Combine(dir, logFile);
                    msg = time + ": " + msg + Environment.NewLine;
                    File.AppendAllText(path, msg);
                }
            }
            catch { }
        }

        private static void DoSendCallPatientNotificationIf(claaTerminvergabe myMasterDatabase, SettingsObject options, AppointmentObject terminObject)
        {
            if (myMasterDatabase.get_HasETerminalSmartTVCallLic())
            {
                TryLogIf("DoSendCallPatientNotificationIf...");
                TryLogIf($"BaseURL: {options.WaitingRoom.BaseURL}");

                Dictionary<string, string> args = CreateBeginAppointmentUri(options, terminObject);
                string requestType = options.WaitingRoom.RequestType;
                var header = GetHeaders(options);

                // Header values are logged as *** so their contents stay out of the log file; the
                // JSON body is logged in full.
                TryLogIf("Headers:");
                foreach (var item in header)
                {
                    TryLogIf($"{item.Key}:***");
                }
                string jsonBody = JsonConvert.SerializeObject(args);

                TryLogIf($"JsonBody: {jsonBody}");

                // Request type, URL and headers all come from the WaitingRoom settings, and the
                // body is always sent as application/json.
                WebRequestUtil.PerformCommand(requestType, options.WaitingRoom.BaseURL, "application/json", header, jsonBody);
            }
        }
        

        private static void DoCallPatientViaSmsIf(claaTerminvergabe myMasterDatabase, PatientObject patient, string raum, string beschreibung, clBelegteTermine clTermin, SqlConnection conn, SMSProcessor smsProcessor)
        {
            if (myMasterDatabase.get_HasETerminalSMSCallLic())
            {
                 var smsVorlage = SMSVorlagenFactory.GetOrCreateSMSPatAufrufVorlage();
                 smsProcessor.PatientenAufrufSMSVersenden(conn, patient, raum, beschreibung, clTermin);
                clBelTermineMaster bmaster = clTermin.get_BelNewTerminMaster();
                // AufrufModus 1 is set in memory after the SMS is sent; it is saved with the later
                // UpdateTermin call in PatientenAufrufenSMS.
                short mdsAufrufModus = (short)1;
                bmaster.set_AufrufModus(ref mdsAufrufModus);
            }
        }


        private static void SpeichereAufrufszeitInDB(clBelegteTermine termin, SqlConnection conn, UpdateBelegteTermineHandler UpdateTermin, ref HttpStatusCode status)
        {
            DateTime now = DateTime.Now;
            clBelTermineMaster bmaster = termin.get_BelNewTerminMaster();
            // The current short time string is converted to the database time value and stored as
            // a short.
            short tmpVAR = (short)DB_BEN_Utility.GetDBDate(now.ToShortTimeString(), dbDatenArt.mdlUhrzeit);
            bmaster.set_Aufgerufen(ref tmpVAR);
            // Only the status set through ref reaches the caller; the returned string is dropped.
            var ret = UpdateTermin(termin, ref status);
        }

        
        private static List<KeyValuePair<string, string>> GetHeaders(SettingsObject options)
        {
            List<KeyValuePair<string, string>> headerDictionary = new List<KeyValuePair<string, string>>();
            // Only parameters marked IsRequired become headers; a list of pairs keeps duplicate
            // header names.
            foreach(var p in options.WaitingRoom.HeaderParameter)
            {
                if (p.IsRequired)
                {
                    headerDictionary.Add(new KeyValuePair<string, string>(p.Field, p.Value));
                }
            }
            return headerDictionary;
           
        }
        private static Dictionary<string, string> CreateBeginAppointmentUri(SettingsObject options, AppointmentObject terminObject)
        {
            Dictionary<string, string> a = new Dictionary<string, string> { };

            // Each configured content parameter maps its Type to one appointment value, stored
            // under its own Field name. An unknown Type or a null value skips the entry. Two
            // parameters with the same Field make Dictionary.Add throw.
            foreach (var p in options.WaitingRoom.ContentParameter)
            {
                string field = p.Field;
                string value = null;
                switch(p.Type)
                {
                    case "PatientID":
                        value = terminObject.patientid.ToString();
                        break;
                    case "PatientBirth":
                        // Dates use the parameter's Format, or yyyy-MM-dd when none is set.
                        value = FormatDate(terminObject.patientbirth, p.Format);
                        break;     
                    case "PatientInitials":
                        value = GetInitials(terminObject.patientfirstname, terminObject.patientname);
                        break;
                    case "AppointmentID":
                        value = terminObject.appointmentid.ToString();
                        break;
                    case "AppointmentDate":
                        string format=p.Format;
                        value = FormatDate(terminObject.fromvisitdatetime, format);
                        break;
                    case "PatientName":
                        value = terminObject.patientname;
                        break;
                    case "PatientFirstName":
                        value = terminObject.patientfirstname;
                        break;
                    case "PatientSex":
                        value = terminObject.patientsex;
                        break;
                    case "WaitingRoomID":
                        value = terminObject.waitingroomid.ToString();
                        break;
                    case "SurgeryRoomID":
                        value = terminObject.surgeryroomId.ToString();
                        break;
                    case "SurgeryRoomName":
                        value = terminObject.surgeryroomname;
                        break;
                    case "WaitingRoomName":
                        value = terminObject.waitingroomname;
                        break;
                    case "ExaminationID":
                        value = terminObject.examinationid.ToString();
                        break;
                    case "Examination":
                        value = terminObject.examination;
                        break;
                    case "PhysicianID":
                        value = terminObject.physicianid.ToString();
                        break;
                    case "PhysicianName":
                        value = terminObject.physicianname;
                        break;
                }

                if(value!=null)
                    a.Add(field,value);
            }

            return a;
        }

        
        private static string GetInitials(string prename, string name)
        {
            // Joins the first letter of the first name and of the name. An empty first name yields
            // only the name initial, while the name must be non-empty or indexing throws.
            string prenameInitial = !string.IsNullOrEmpty(prename) ? prename[0].ToString() : string.Empty;
            string nameInitial = name[0].ToString();
            return prenameInitial + nameInitial;

        }

        private static string FormatDate(DateTime date, string format)
        {
            string defaultFormat = "yyyy-MM-dd";
            if(string.IsNullOrEmpty(format))
            {
                format = defaultFormat;
            }
            return date.ToString(format);
        }
    }
}
