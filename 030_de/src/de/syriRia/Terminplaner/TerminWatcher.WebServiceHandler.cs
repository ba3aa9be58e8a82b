/*
 * HTTP handler methods of the appointment watcher. They look up a patient's appointments by birth
 * date and initials or by patient id, and check patients in, including other same-day appointments
 * of the same patient that fall close in time. They also switch the call mode, begin and undo
 * examinations, undo end or cancel, call patients by TV or SMS, page through waiting rooms and
 * surgery rooms, save options and list room assignments. Most handlers open a SqlConnection on
 * mProviderString.NonADODBConnectionString, or load appointments through mDates.GetXML and
 * GetBelegteTermineFromXmlDates. They change fields on clBelegteTermine and its
 * BelNewTerminMaster, save through UpdateTerminInfoAndRefreshClient, and wrap the JSON or error
 * text in CreateResponse.
 */
namespace de.syriRia.Terminplaner
{
    using garviLin;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.NetworkInformation;
    using de.syriRia.Net;
    using de.syriRia.Terminplaner.WebService;
    using dalvoTo;
    using de.syriRia.Terminplaner.Utilities;
    using syvaVikKernelV310S;
    using de.syriRia.Settings;
    using de.syriRia.Settings.Wartezimmer_Models;
    using static dalvoTo._claaTerminvergabe;

    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, de.syriRia.Settings.Interfaces.ITerminService
    {
        #region "Handler"

        /// <summary>
        /// Finds the patients matching birth date and initials, collects their appointments on the
        /// given day and returns them as a JSON array. The status is always OK, so no match yields
        /// an empty array rather than an error.
        /// </summary>
        private HttpResponseMessage DoAppointment(DateTime date, DateTime birth, string initials)
        {
            HttpStatusCode status = HttpStatusCode.OK;

            string result = "";
            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();

                var patienten = GibPatienten(sqlConn, date, birth, initials);
                // Keyed by appointment id, each entry pairs the appointment with its patient; this
                // is the shape GetAppointmentObjects expects.
                Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> patientenTermine = GibPatientenTermineFürTag(patienten, date);
                result = ErstelleJsonTerminResult(sqlConn, patientenTermine);
            }

            return CreateResponse(result, status);
        }

        /// <summary>
        /// Pages through one patient's appointments from startDate on, with skip and results handed
        /// to GibPatientenTermineAbDatum. An unknown patient id still answers OK with an empty JSON
        /// array.
        /// </summary>
        private HttpResponseMessage DoAppointment(int patientID, DateTime startDate, int skip, int results)
        {
            HttpStatusCode status = HttpStatusCode.OK;

            string result = "";
            Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> patientenTermine = new Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>>();

            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();

                PatientObject patObject = DBHelperTerminService.GetPatientById(sqlConn, patientID);
                if(patObject != null)
                {
                    var termine = GibPatientenTermineAbDatum(patObject.patientid, startDate, skip, results);
                    if (termine.Count > 0)
                    {
                        foreach (clBelegteTermine t in termine)
                        {
                            // Dictionary.Add throws on a repeated key, so each appointment id may
                            // appear only once in the returned list.
                            patientenTermine.Add(t.BelegteTermineID, new KeyValuePair<clBelegteTermine, PatientObject>(t, patObject));
                        }
                    }
                 }

                result = ErstelleJsonTerminResult(sqlConn, patientenTermine);
            }

            return CreateResponse(result, status);
        }

        /// <summary>
        /// Takes a comma-separated list of appointment ids, writes the given check-in mode to each
        /// appointment, saves it and rebuilds the record list pushed to clients. Each appointment's
        /// block in xmlDates is two XML entries, a count n, n further entries and one remark entry.
        /// dataToSendCounter indexes both arrays at once, so they stay aligned and dataToSend ends
        /// exactly as long as xmlDates. The loop relies on belegteTermine following the same order
        /// as the blocks in xmlDates.
        /// </summary>
        private void DoMarkForceReceptionCall(string belegteTermineIdsString, short checkInModus)
        {
            string[] belegteTermineIdStrings = belegteTermineIdsString.Split(',');
            List<string> xmlDates = new List<string>();
            foreach (var belegteTermineId in belegteTermineIdStrings)
            {
                xmlDates.AddRange(mDates.GetXML(SqlAbfrage.ID_istgleich, new object[] { belegteTermineId }));
            }

            var belegteTermine = GetBelegteTermineFromXmlDates(xmlDates);

            string[] dataToSend = new string[xmlDates.Count];
            var dataToSendCounter = 0;

            for (int i = 0; i < belegteTermine.Count; i++)
            {
                var termin = belegteTermine[i];

                var termProperties = termin.BelNewTerminMaster;
                var newCheckInMode = checkInModus;
                termProperties.CheckInModus = newCheckInMode;

                // Saved before rereading so that the two XML entries taken from mDates carry the
                // new check-in mode.
                UpdateTerminInfo(termin);

                var updatedTermin = mDates.GetTermin(termin.BelegteTermineID);
                dataToSend[dataToSendCounter++] = updatedTermin.XML[0];
                dataToSend[dataToSendCounter++] = updatedTermin.XML[1];

                // einlesen der restlichen XML Daten
                dataToSend[dataToSendCounter] = xmlDates[dataToSendCounter];
                // The count entry is copied unchanged and then parsed to know how many entries
                // follow. Example: a block with count "2" fills slots 0 and 1 with fresh XML, slot
                // 2 with "2", slots 3 and 4 with copies and slot 5 with the remark, so the next
                // block starts at 6.
                int anzRestlicheDaten = int.Parse(dataToSend[dataToSendCounter++]);
                for (int z = 0; z < anzRestlicheDaten; z++)
                {
                    dataToSend[dataToSendCounter] = xmlDates[dataToSendCounter];
                    dataToSendCounter++;
                }

                // fügt die Bemerkungsdaten hinzu
                dataToSend[dataToSendCounter] = xmlDates[dataToSendCounter];
                dataToSendCounter++;
            }

            mDataToSend = dataToSend;

            // The push takes no record data as arguments; the rebuilt array is left in mDataToSend
            // just before it.
            DoServerToClientAction(EnmServerToClientAction.ServerToClientAction_TerminListe, "", "");
        }

        /// <summary>
        /// Checks in the appointment with the given id, then any nearby same-day appointments of
        /// the same patient. The result is the first appointment's object as JSON. It replaces the
        /// text from the single check-in, even when a touchscreen appointment was skipped. If no
        /// appointment is found, the result is "error" with 404.
        /// </summary>
        private void DoCheckIn(int appointmentId, ref string result, ref HttpStatusCode status, AufrufModus modus = AufrufModus.SmartTV, bool fromInternal = false)
        {
            var myParam = new object[] { appointmentId };
            var xmlDates = mDates.GetXML(SqlAbfrage.ID_istgleich, myParam);
            var termine = GetBelegteTermineFromXmlDates(xmlDates);

            bool success = false;
            if (termine.Count > 0)
            {
                success = true;
                using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    sqlConn.Open();

                    PatientObject patObject = DBHelperTerminService.GetPatientById(sqlConn, termine[0].PatientenId);

                    Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> patientenTermine = new Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>>();

                    clBelegteTermine checkInedTermin = null;
                    // Only the first loaded appointment is handled; the break ends the loop after
                    // one pass, so the dictionary holds exactly one entry.
                    foreach (clBelegteTermine termin in termine)
                    {
                        checkInedTermin = termin;
                        result = DoCheckInForSingleAppointment(ref status, modus, fromInternal, termin);

                        patientenTermine.Add(termin.BelegteTermineID, new KeyValuePair<clBelegteTermine, PatientObject>(termin, patObject));
                        break;
                    }

                    // The appointment just checked in serves as the reference for the time-gap
                    // test on the others.
                    CheckInForOtherAppointments(modus, fromInternal, patObject, checkInedTermin);

                    var appObjects = GetAppointmentObjects(sqlConn, patientenTermine);
                    // Index 0 is safe because patientenTermine was given exactly one entry above.
                    result = JsonConvert.SerializeObject(appObjects[0]);
                }
            }

            if (!success)
            {
                result = "error";
                status = HttpStatusCode.NotFound;
            }
        }

        /// <summary>
        /// Loads all of the patient's appointments for today's database date and checks in each
        /// other one within the configured gap. Nothing happens when the gap setting is 0 or the
        /// patient has a single appointment. The status from each extra check-in is kept in a local
        /// and discarded, so it never reaches the response.
        /// </summary>
        private void CheckInForOtherAppointments(AufrufModus modus, bool fromInternal, PatientObject patObject, clBelegteTermine terminInQuestion)
        {
            if (terminInQuestion != null && patObject != null)
            {

                // Today is turned into the integer date form used by the appointment store and
                // passed twice as the query's date parameters.
                int currentDBDate = DB_BEN_Utility.GetDBDate(DateTime.Today.ToShortDateString());

				object[] queryParams = new object[] { patObject.patientid, currentDBDate, currentDBDate };
				List<string> xmlDates = mDates.GetXML(SqlAbfrage.PatientenIdAlleTermine, queryParams);

                var termine = GetBelegteTermineFromXmlDates(xmlDates);

                // The threshold comes from the license text; 0 turns multi check-in off.
                int minutenAbstand = GetAbstandInMinutenFürMultiCheckIn(mMyMasterDatabase);

                if (minutenAbstand > 0 && termine.Count > 1)
                {
                   foreach(var termin in termine)
                    {
                        // The gap is measured from the end of the earlier appointment to the start
                        // of the later one, in whichever order they fall, so overlapping
                        // appointments also pass. Example: the checked-in one ends at 600, another
                        // starts at 620, and the threshold is 30: 20 <= 30, so it is checked in too.
                        if (termin.BelegteTermineID != terminInQuestion.BelegteTermineID &&
                             termin.Datum == currentDBDate &&
                             Math.Max(termin.PatVon - terminInQuestion.PatBis, terminInQuestion.PatVon - termin.PatBis) <= minutenAbstand)
                        {
                            // Multi-CheckIn
                            HttpStatusCode status = 0;
                            DoCheckInForSingleAppointment(ref status, modus, fromInternal, termin);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the multi check-in gap in minutes from Liz2. It looks for the marker "#MA=J" and
        /// parses three characters starting six after the marker's start, which skips the five
        /// marker characters and one more. Example: "...#MA=J;015..." yields 15. No marker or
        /// unparsable digits leave 0. Fewer than nine characters from the marker on make Substring
        /// throw.
        /// </summary>
        private static int GetAbstandInMinutenFürMultiCheckIn(claaTerminvergabe myMasterDatabase)
        {
            string patSystem = myMasterDatabase.SystemZusatzInfo.Liz2;

            int minutenAbstand = 0;
            int index = patSystem.IndexOf("#MA=J");
            if (index >= 0)
            {
                int.TryParse(patSystem.Substring(index + 6, 3), out minutenAbstand);
            }

            return minutenAbstand;
        }

        /// <summary>
        /// Touchscreen appointments are skipped unless the call is internal, and then an empty
        /// string is returned without saving. Otherwise arrival is set to the current time as a
        /// short database time value, abort and end of treatment are cleared, and the call mode is
        /// recorded. The 9999 written to EndePraxis is the value DoBeginExamination resets to 0 and
        /// DoUndoBeginExamination restores.
        /// </summary>
        private string DoCheckInForSingleAppointment(ref HttpStatusCode status, AufrufModus modus, bool fromInternal, clBelegteTermine termin)
        {
            var result = "";
            var checkInModus = (CheckInModus)termin.BelNewTerminMaster.CheckInModus;
            if (fromInternal || checkInModus != CheckInModus.Touchscreen)
            {
                DateTime now = System.DateTime.Now;

                termin.Ankunft = (short)DB_BEN_Utility.GetDBDate(now.ToShortTimeString(),
                    dbDatenArt.mdlUhrzeit);
                termin.Abbruch = false;
                termin.EndeBehandlung = 0;
                termin.BelNewTerminMaster.EndePraxis = 9999;
                termin.BelNewTerminMaster.AufrufModus = (short)modus;
                result = UpdateTerminInfoAndRefreshClient(termin, ref status);

            }
            return result;
        }

        /// <summary>
        /// Reverts a check-in on the first appointment found by clearing arrival and EndePraxis.
        /// When nothing is found, result and status are left as the caller passed them, unlike the
        /// other lookups, which answer 404.
        /// </summary>
        private void DoUndoCheckinInternal(int appointmentId, ref string result, ref HttpStatusCode status)
        {
            var myParam = new object[] { appointmentId };
            var xmlDates = mDates.GetXML(SqlAbfrage.ID_istgleich, myParam);
            var termine = GetBelegteTermineFromXmlDates(xmlDates);
            if (termine.Count > 0)
            {
                foreach (clBelegteTermine termin in termine)
                {
                    termin.Ankunft = 0;
                    termin.BelNewTerminMaster.EndePraxis = 0;
                    result = UpdateTerminInfoAndRefreshClient(termin, ref status);
                    return;
                }
            }
        }

        /// <summary>
        /// Toggles the call mode between SmartTV and SMS on the first matching appointment. Any
        /// other stored mode is written as 0, because newVal keeps its initial value.
        /// </summary>
        private void DoSwitchArrivalState(int appointmentId, ref string result, ref HttpStatusCode status)
        {
            bool success = false;
            var myParam = new object[] { appointmentId };
            var xmlDates = mDates.GetXML(SqlAbfrage.ID_istgleich, myParam);
            var termine = GetBelegteTermineFromXmlDates(xmlDates);
            if (termine.Count > 0)
            {
                success = true;
                var termin = termine[0];
                var modus = (AufrufModus)termin.BelNewTerminMaster.AufrufModus;
                short newVal = 0;
                if(modus == AufrufModus.SmartTV)
                {
                    newVal = (short)AufrufModus.SMS;
                }
                else if(modus == AufrufModus.SMS)
                {
                    newVal = (short)AufrufModus.SmartTV;
                }
                termin.BelNewTerminMaster.AufrufModus = newVal;
                result = UpdateTerminInfoAndRefreshClient(termin, ref status);
            }

            if (!success)
            {
                result = "error";
                status = HttpStatusCode.NotFound;
            }
        }

        /// <summary>
        /// Uses the same patient and day lookup as DoAppointment, but reports only appointments
        /// with an arrival time. Each is reported with its surgery room and the waiting room linked
        /// to that room.
        /// </summary>
        private HttpResponseMessage DoCheckinState(DateTime date, DateTime birth, string initials)
        {
            HttpStatusCode status = HttpStatusCode.OK;
            string result = "";

            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();

                var patienten = GibPatienten(sqlConn, date, birth, initials);
                Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> patientenTermine = GibPatientenTermineFürTag(patienten, date);
                List<CheckinStateObj> res = new List<CheckinStateObj>();
                foreach(var keyvp in patientenTermine)
                {
                    clBelegteTermine termin = keyvp.Value.Key;
                    PatientObject patObj = keyvp.Value.Value;
                    if(termin.Ankunft > 0)
                    {
                        //get room name and associated waitingroom name
                        int raumId = termin.RaumID;
                        string raumName = DBHelperTerminService.GetRaumName(sqlConn, raumId);

                        RaumWartezimmer raumWartezimmer = RaumWartezimmerDBUtil.Read(sqlConn, raumId);
                        // A room without a linked waiting room gives -1, which is still passed to
                        // ReadSingle; a missing waiting room leaves the name empty.
                        int waitingroomId = raumWartezimmer == null ? -1 : raumWartezimmer.wartezimmerId;

                        de.syriRia.Settings.Wartezimmer_Models.Wartezimmer wartezimmer = WartezimmerDBUtil.ReadSingle(sqlConn, waitingroomId);
                        string waitingroomName = wartezimmer == null ? "" : wartezimmer.name;

                        res.Add(new CheckinStateObj { patientid = patObj.patientid, patientname = patObj.patientname, 
                            patientfirstname = patObj.patientfirstname, 
                            patientbirth = patObj.patientbirth == null ? "" : patObj.patientbirth.Value.ToString("yyyy-MM-dd"), 
                            patientsex = patObj.patientsex,
                            waitingroomId = waitingroomId, waitingroomname = waitingroomName,
                            surgeryroomId = raumId, surgeryroomname = raumName });
                    }
                    // Serialized inside the loop after each appointment, so the last pass leaves
                    // the full list. With no appointments at all, the result stays an empty string
                    // rather than an empty JSON array.
                    result = JsonConvert.SerializeObject(res);
                }
            }

            return CreateResponse(result, status);
        }

        /// <summary>
        /// Starts treatment on today's appointment with the given id. EndeBehandlung becomes -1,
        /// the same value UndoEndOrCancel restores when a begin time exists. With
        /// skipConfirmArrival the arrival time is set to the same moment as the treatment start.
        /// </summary>
        private HttpResponseMessage DoBeginExamination(int belegteTermineID, bool skipConfirmArrival)
        {
            HttpStatusCode status = HttpStatusCode.OK;
            string result = "";

            clBelegteTermine termin = this.GibTermin(belegteTermineID, DateTime.Today);
            termin.EndeBehandlung = -1;
            termin.Abbruch = false;

            var termProperties = termin.BelNewTerminMaster;
            // The current clock time in the short database time form, used for both arrival and
            // treatment start.
            var now = (short)DB_BEN_Utility.GetDBDate(DateTime.Now.ToShortTimeString(),
                dbDatenArt.mdlUhrzeit);
            // confirm arriaval if not done yet
            if (skipConfirmArrival)
                termin.Ankunft = now;

            // begin the examination
            termProperties.BeginnBehandlung = now;

            // store number of patients before
            if (termProperties.EndePraxis == 9999)
                termProperties.EndePraxis = 0;

            result = UpdateTerminInfoAndRefreshClient(termin, ref status);

            // show response
            return CreateResponse(result, status);
        }

        /// <summary>
        /// Reverses DoBeginExamination: the begin time is cleared and EndePraxis goes back to 9999
        /// only if it is 0. Example: begin set it from 9999 to 0, so undo restores 9999; any other
        /// value is left untouched.
        /// </summary>
        private HttpResponseMessage DoUndoBeginExamination(int belegteTermineID)
        {
            HttpStatusCode status = HttpStatusCode.OK;
            string result = "";

            // get the appointment
            clBelegteTermine termin = this.GibTermin(belegteTermineID, DateTime.Today);

            // update the appointment
            termin.EndeBehandlung = 0;
            termin.BelNewTerminMaster.BeginnBehandlung = 0; // Reset
            // The undo is applied only when EndePraxis is 0.
            if (termin.BelNewTerminMaster.EndePraxis == 0)
                termin.BelNewTerminMaster.EndePraxis = 9999;

            // apply the changes
            result = UpdateTerminInfoAndRefreshClient(termin, ref status);

            // show response
            return CreateResponse(result, status);
        }

        /// <summary>
        /// Calls the patient through the TV display.
        /// </summary>
        private HttpResponseMessage DoPatientenaufruf(int belegteTermineID)
        {
            return PerformPatientenaufruf(belegteTermineID, AufrufModus.SmartTV);
        }

        /// <summary>
        /// Calls the patient by SMS.
        /// </summary>
        private HttpResponseMessage DoPatientenaufrufSMS(int belegteTermineID)
        {
            return PerformPatientenaufruf(belegteTermineID, AufrufModus.SMS);
        }

        /// <summary>
        /// Reopens an ended examination; UndoEndOrCancel decides whether it returns to running or
        /// to not started.
        /// </summary>
        private HttpResponseMessage DoUndoEndExamination(int belegteTermineID)
        {
            // initialize
            HttpStatusCode status = HttpStatusCode.OK;
            string result = "";

            // get the appointment
            clBelegteTermine termin = this.GibTermin(belegteTermineID, DateTime.Today);

            UndoEndOrCancel(termin);

            // apply the changes
            result = UpdateTerminInfoAndRefreshClient(termin, ref status);

            // show response
            return CreateResponse(result, status);
        }

        /// <summary>
        /// Like undoing an end, but also clears the abort flag on both the appointment and its
        /// master record.
        /// </summary>
        private HttpResponseMessage DoUndoCancelExamination(int belegteTermineID)
        {
            // initialize
            HttpStatusCode status = HttpStatusCode.OK;  
            string result = "";

            // get the appointment
            clBelegteTermine termin = this.GibTermin(belegteTermineID, DateTime.Today);

            UndoEndOrCancel(termin);

            // update the appointment
            termin.Abbruch = false;
            termin.BelNewTerminMaster.Abbruch = false;

            // apply the changes
            result = UpdateTerminInfoAndRefreshClient(termin, ref status);

            // show response
            return CreateResponse(result, status);
        }

        /// <summary>
        /// If treatment had begun, both end fields return to -1, the same value DoBeginExamination
        /// sets. Otherwise only the appointment's end is cleared to 0.
        /// </summary>
        private static void UndoEndOrCancel(clBelegteTermine termin)
        {
            if (termin.BelNewTerminMaster.BeginnBehandlung > 0)
            {
                termin.EndeBehandlung = -1;
                termin.BelNewTerminMaster.EndeBehandlung = -1;
            }
            else
            {
                termin.EndeBehandlung = 0; // Reset
            }
        }

        /// <summary>
        /// Builds the appointment object for today's appointment and hands it to the TV or SMS call
        /// routine. UpdateTerminInfoAndRefreshClient goes in as the save callback, and status is
        /// passed by reference. The response body is always empty; any other mode does nothing and
        /// answers OK.
        /// </summary>
        private HttpResponseMessage PerformPatientenaufruf(int belegteTermineID, AufrufModus modus)
        {
            // initialize
            string responseData = "";
            HttpStatusCode status = HttpStatusCode.OK;
            
            // get the appointment
            clBelegteTermine termin = this.GibTermin(belegteTermineID, DateTime.Today);

            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();

                PatientObject patObject = DBHelperTerminService.GetPatientById(sqlConn, termin.PatientenId);
                var appObject = GetAppointmentObject(sqlConn, patObject, termin);

                if(modus == AufrufModus.SmartTV)
                {
                    WebServiceFunctions.PatientenAufrufen(mMyMasterDatabase, CurrentWebServiceOptions, termin, appObject, sqlConn, UpdateTerminInfoAndRefreshClient, ref status, mSMSProcessor);
                }
                else if(modus == AufrufModus.SMS)
                {
                    WebServiceFunctions.PatientenAufrufenSMS(mMyMasterDatabase, CurrentWebServiceOptions, termin, appObject, sqlConn, UpdateTerminInfoAndRefreshClient, ref status, mSMSProcessor);
                }
                
            }

            return CreateResponse(responseData, status);
        }

        private HttpResponseMessage DoWaitingrooms(int skip, int maxResults)
        {
            string result = "";
            HttpStatusCode status = HttpStatusCode.OK;
            // The license check runs before any database access.
            ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);
            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();

                List<de.syriRia.Settings.Wartezimmer_Models.Wartezimmer> waitingrooms = WartezimmerDBUtil.Read(sqlConn);
               
                var roomObjs = new List<RoomObj>();
                // counter is the zero-based index of each waiting room; rooms with an index at or
                // above skip are returned. Example: skip 2 and maxResults 3 return the rooms at
                // indices 2, 3 and 4.
                int counter = -1;
                foreach(var w in waitingrooms)
                {
                    counter++;
                    if (skip == 0 || counter >= skip)
                    {
                        Dictionary<string, string> description = new Dictionary<string, string>();
                        description.Add("de-DE", w.description);
                        roomObjs.Add(new RoomObj { RoomId = w.id, RoomName = w.name, RoomWalkDescription = description });
                        // The limit is tested only after adding, so a maxResults of 0 or less
                        // still returns one room.
                        if (roomObjs.Count >= maxResults)
                            break;
                    }
                }

                result = JsonConvert.SerializeObject(roomObjs);
            }

            return CreateResponse(result, status);
        }

        /// <summary>
        /// Static variant of the room listing for surgery rooms, with the same paging as
        /// DoWaitingrooms. A room gets a "de-DE" walking description only when a routing record
        /// exists for it; otherwise its description dictionary stays empty.
        /// </summary>
        private static HttpResponseMessage DoSurgeryrooms(int skip, int maxResults, claaTerminvergabe myMasterDatabase, string connectionString)
        {
            string result = "";
            HttpStatusCode status = HttpStatusCode.OK;
            ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(myMasterDatabase);
            using (var sqlConn = new SqlConnection(connectionString))
            {
                sqlConn.Open();

                Dictionary<int, string> raeume = DBHelperTerminService.GetRaeume(sqlConn);
                List<RaumWartezimmer> rountingInfo = RaumWartezimmerDBUtil.Read(sqlConn);
               
                var roomObjs = new List<RoomObj>();
                int counter = -1;
                foreach (var raumKV in raeume)
                {
                    counter++;
                    if (skip == 0 || counter >= skip)
                    {
                        int raumId = raumKV.Key;
                        string raumName = raumKV.Value;
                        Dictionary<string, string> description = new Dictionary<string, string>();
                        // If several routing records name the same room, only the first is used.
                        var routingInfoForRoom = rountingInfo.Where(r => r.raumId == raumId).FirstOrDefault();
                        if (routingInfoForRoom != null)
                            description.Add("de-DE", routingInfoForRoom.beschreibung);
                        roomObjs.Add(new RoomObj { RoomId = raumId, RoomName = raumName, RoomWalkDescription = description });

                        if (roomObjs.Count >= maxResults)
                            break;
                    }
                }

                result = JsonConvert.SerializeObject(roomObjs);
            }

            return CreateResponse(result, status);
        }

        /// <summary>
        /// Saves the posted settings, passing the master database's system report writer as the
        /// report callback, and answers with an empty body.
        /// </summary>
        private HttpResponseMessage DoOptions(SettingsObject settingsObject)
        {
            // initialize
            string responseData = "";
            HttpStatusCode status = HttpStatusCode.OK;

            // save the updated options
            WebServiceOptionsFile.Save(settingsObject, new SchreibeSystemReportHandler(this.mMyMasterDatabase.SchreibeSystemReport));

            // let the client know you did it
            return CreateResponse(responseData, status);
        }

        /// <summary>
        /// Accepts the waiting room key either as a numeric id or as a text key. A numeric string
        /// is always looked up by id. An unknown waiting room gives "error" with 404.
        /// </summary>
        private HttpResponseMessage DoRoomAssignments(string waitingroomKey)
        {
            string result = "";
            HttpStatusCode status = HttpStatusCode.OK;
            bool success = false;

            using (var sqlConn = new SqlConnection(mProviderString.NonADODBConnectionString))
            {
                sqlConn.Open();

                de.syriRia.Settings.Wartezimmer_Models.Wartezimmer w = null;
                int waitingroomKeyInt;
                if (int.TryParse(waitingroomKey, out waitingroomKeyInt))
                {
                    w = WartezimmerDBUtil.ReadSingle(sqlConn, waitingroomKeyInt);
                }
                else
                {
                    w = WartezimmerDBUtil.ReadSingle(sqlConn, waitingroomKey);
                }

                if (w != null)
                {
                    success = true;
                    result = JsonConvert.SerializeObject(RaumWartezimmerDBUtil.ReadAssignments(sqlConn, w.id));
                }
            }

            if (!success)
            {
                result = "error";
                status = HttpStatusCode.NotFound;
            }

            return CreateResponse(result, status);
        }

        /// <summary>
        /// Erstellt alle Terminobjekte für das Waretezimmer
        /// </summary>
        /// <param name="patientenTermine"></param>
        /// <returns></returns>
        private string ErstelleJsonTerminResult(SqlConnection sqlConn, Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> patientenTermine)
        {
            // The list follows the dictionary's enumeration order; an empty dictionary serializes
            // to an empty JSON array.
            var appObjects = GetAppointmentObjects(sqlConn, patientenTermine);

            return JsonConvert.SerializeObject(appObjects);
        }

        /// <summary>
        /// Builds one appointment object per dictionary entry in enumeration order; DoCheckIn
        /// relies on this to read the first object at index 0.
        /// </summary>
        private List<AppointmentObject> GetAppointmentObjects(SqlConnection sqlConn, Dictionary<int, KeyValuePair<clBelegteTermine, PatientObject>> patientenTermine)
        {
            List<AppointmentObject> appObjects = new List<AppointmentObject>();
            foreach (KeyValuePair<int, KeyValuePair<clBelegteTermine, PatientObject>> keyValue in patientenTermine)
            {
                clBelegteTermine termin = keyValue.Value.Key;
                PatientObject patient = keyValue.Value.Value;

                AppointmentObject newApp = GetAppointmentObject(sqlConn, patient, termin);
                appObjects.Add(newApp);
            }

            return appObjects;
        }
        #endregion
    }
}
