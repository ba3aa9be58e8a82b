#region

using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Interfaces;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriRia.Terminplaner.ServiceScheduler;
using de.syriRia.Terminplaner.Utilities;
using de.syriRia.Terminplaner.WebService;
using syriRia.TerminKernelCSharp;
using syvaVikKernelV310S;
using dalvoTo;
using garviLin;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using de.syriRia.ServiceProviderCore;

#endregion

namespace de.syriRia.Terminplaner
{
    #region

    #endregion

    public partial class TerminWatcher
        : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        #region Web Service
        #region WebServiceContract
        #endregion
        /// <summary>
        /// Returns a fixed greeting with 200 and touches neither the database nor any license
        /// check, so it shows only that the service answers.
        /// </summary>
        public HttpResponseMessage Test()
        {
            return CreateResponse("Hallo Welt!", HttpStatusCode.OK);
        }

        /// <summary>
        /// Expression-bodied, so every read calls ReadOrDefault again and rereads the options file
        /// rather than caching it. The handler passed in is bound to
        /// mMyMasterDatabase.SchreibeSystemReport, so the master database must be set before the
        /// first read.
        /// </summary>
        private SettingsObject CurrentWebServiceOptions => WebServiceOptionsFile.ReadOrDefault(new SchreibeSystemReportHandler(mMyMasterDatabase.SchreibeSystemReport));

        /// <summary>
        /// Finds the appointment by date, birth date and initials. The license check runs first: if
        /// it throws, DoAppointment never runs and the license exception text goes out with 500. An
        /// exception from DoAppointment is returned the same way, including its stack trace.
        /// </summary>
        public HttpResponseMessage Appointment(DateTime date, DateTime birth, string initials)
        {
            HttpResponseMessage retValue = null;

            try
            {
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);
                retValue = DoAppointment(date, birth, initials);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Overload that pages a patient's appointments from startDate. skip and results are handed
        /// to DoAppointment without checks here, so any range handling happens there.
        /// </summary>
        public HttpResponseMessage Appointment(int patientID, DateTime startDate, int skip, int results)
        {
            HttpResponseMessage retValue = null;

            try
            {
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);
                retValue = DoAppointment(patientID, startDate, skip, results);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// data and status start as an empty body with 200 and go to DoCheckIn by ref, so that
        /// helper chooses the response. TEST.CheckInLetItFailIf runs before the license check;
        /// anything it throws ends up as a 500 like any other failure.
        /// </summary>
        public HttpResponseMessage Checkin(int appointmentId)
        {
            string data = "";
            HttpStatusCode status = HttpStatusCode.OK;
            try
            {
                TEST.CheckInLetItFailIf();
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);

                DoCheckIn(appointmentId, ref data, ref status);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Passes onlyForced 1 to DoMarkForceReceptionCall. The IDs arrive as one string and are
        /// not parsed here. There is no license check, and success returns an empty body with 200.
        /// </summary>
        public HttpResponseMessage MarkForceReceptionCall(string belegteTermineIdsString)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                const short onlyForced = 1;
                DoMarkForceReceptionCall(belegteTermineIdsString, onlyForced);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Identical to MarkForceReceptionCall except that it passes onlyForced 0. The flag value
        /// is the only thing that tells the two endpoints apart for DoMarkForceReceptionCall.
        /// </summary>
        public HttpResponseMessage UnmarkForceReceptionCall(string belegteTermineIdsString)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                const short onlyForced = 0;
                DoMarkForceReceptionCall(belegteTermineIdsString, onlyForced);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }


        /// <summary>
        /// Check-in without any license check. The short is cast straight to AufrufModus; a C# enum
        /// cast accepts any short, so DoCheckIn gets the value as is. The trailing true sets
        /// DoCheckIn's last parameter, which the public Checkin leaves at its default.
        /// </summary>
        public HttpResponseMessage CheckinInternal(int appointmentId, short aufrufModus)
        {
            string data = "";
            HttpStatusCode status = HttpStatusCode.OK;
            try
            {
                TEST.CheckInInternalLetItFailIf();
                DoCheckIn(appointmentId, ref data, ref status, (AufrufModus)aufrufModus, true);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Reverses an internal check-in. Like CheckinInternal it runs no license check, and
        /// DoUndoCheckinInternal sets body and status through the refs.
        /// </summary>
        public HttpResponseMessage UndoCheckinInternal(int appointmentId)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                DoUndoCheckinInternal(appointmentId, ref data, ref status);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Toggles the arrival state through DoSwitchArrivalState, which writes body and status
        /// through the refs. There is no license check.
        /// </summary>
        public HttpResponseMessage SwitchArrivalState(int appointmentId)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                DoSwitchArrivalState(appointmentId, ref data, ref status);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Uses the same date, birth date and initials key as Appointment, and the same order:
        /// license check first, then the helper.
        /// </summary>
        public HttpResponseMessage CheckinState(DateTime date, DateTime birth, string initials)
        {
            HttpResponseMessage retValue = null;

            try
            {
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);
                retValue = DoCheckinState(date, birth, initials);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// No license check. skipConfirmArrival goes unchanged to DoBeginExamination, which builds
        /// the whole response itself.
        /// </summary>
        public HttpResponseMessage BeginExamination(int belegteTermineID, bool skipConfirmArrival)
        {
            HttpResponseMessage retValue = null;

            try
            {
                retValue = DoBeginExamination(belegteTermineID, skipConfirmArrival);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Counterpart to BeginExamination. DoUndoBeginExamination builds the response, and only an
        /// exception is turned into a 500 here.
        /// </summary>
        public HttpResponseMessage UndoBeginExamination(int belegteTermineID)
        {
            HttpResponseMessage retValue = null;

            try
            {
                retValue = DoUndoBeginExamination(belegteTermineID);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Checks the patient-call license instead of the general eTerminal license. This is the
        /// only endpoint here that also passes the exception text to WebServiceFunctions.TryLogIf
        /// before answering 500.
        /// </summary>
        public HttpResponseMessage Patientenaufruf(int belegteTermineID)
        {
            HttpResponseMessage retValue = null;

            try
            {
                TEST.PatientenaufrufFailIf();
                ETerminalLicenseChecker.CheckETerminalPatientenAufrufLicense(mMyMasterDatabase);
                retValue = DoPatientenaufruf(belegteTermineID);
            }
            catch(Exception ex)
            {
                WebServiceFunctions.TryLogIf(ex.ToString());
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Same flow as Patientenaufruf but with the SMS patient-call license. A failure here is
        /// not logged, only returned.
        /// </summary>
        public HttpResponseMessage PatientenaufrufSMS(int belegteTermineID)
        {
            HttpResponseMessage retValue = null;

            try
            {
                TEST.PatientenaufrufFailIf();
                ETerminalLicenseChecker.CheckETerminalPatientenAufrufSMSLicense(mMyMasterDatabase);
                retValue = DoPatientenaufrufSMS(belegteTermineID);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }
        
        /// <summary>
        /// Loads the appointment with GibTermin for DateTime.Today, so the lookup is tied to
        /// today's date. It records the current time as the end of treatment with Abbruch false,
        /// then saves and notifies clients through UpdateTerminInfoAndRefreshClient.
        /// </summary>
        public HttpResponseMessage EndExamination(int belegteTermineID)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                var termin = GibTermin(belegteTermineID, DateTime.Today);

                // "HH:mm" uses the 24-hour clock, so 2:05 pm becomes "14:05" before GetDBDate
                // converts it with mdlUhrzeit into the database's time value. That value is cast
                // to short because set_EndeBehandlung takes a short by ref, which is why the local
                // exists.
                short sOnlyTime = (short)DB_BEN_Utility.GetDBDate(DateTime.Now.ToString("HH:mm"),
                    dbDatenArt.mdlUhrzeit);
                termin.set_EndeBehandlung(ref sOnlyTime);
                termin.set_Abbruch(false);
                data = UpdateTerminInfoAndRefreshClient(termin, ref status);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Undoing the normal end goes entirely through DoUndoEndExamination. On success the body
        /// is empty with 200.
        /// </summary>
        public HttpResponseMessage UndoEndExamination(int belegteTermineID)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                DoUndoEndExamination(belegteTermineID);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Same steps as EndExamination except that Abbruch is set to true, so a cancelled
        /// examination still records the current time as its end.
        /// </summary>
        public HttpResponseMessage CancelExamination(int belegteTermineID)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                var termin = GibTermin(belegteTermineID, DateTime.Today);

                short sOnlyTime = (short)DB_BEN_Utility.GetDBDate(DateTime.Now.ToString("HH:mm"),
                    dbDatenArt.mdlUhrzeit);
                termin.set_EndeBehandlung(ref sOnlyTime);
                termin.set_Abbruch(true);
                data = UpdateTerminInfoAndRefreshClient(termin, ref status);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Counterpart to CancelExamination. All work happens in DoUndoCancelExamination, and
        /// success returns an empty body.
        /// </summary>
        public HttpResponseMessage UndoCancelExamination(int belegteTermineID)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                DoUndoCancelExamination(belegteTermineID);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// On a successful update it returns "OK" and, unless the database name equals "termine0"
        /// ignoring case, pushes actUpdateCurrentTermin to clients with empty arguments. If the
        /// update reports false, status becomes NotModified (304) and the body is empty; the caller
        /// passes that status to CreateResponse.
        /// </summary>
        private string UpdateTerminInfoAndRefreshClient(clBelegteTermine termin, ref HttpStatusCode status)
        {
            if(UpdateTerminInfo(termin))
            {
                if(mDataBaseName.ToLower() != "termine0")
                {
                    DoServerToClientAction(EnmServerToClientAction.actUpdateCurrentTermin, "", "");
                }

                return "OK";
            }
            else
            {
                status = HttpStatusCode.NotModified;
                return "";
            }
        }

        /// <summary>
        /// Serializes the appointment and its new master record to XML with type information,
        /// cleans both with BereinigeXML, and passes the strings to DoUpdateTerminInfoInternal. The
        /// message list is created fresh and its contents are not read afterwards.
        /// </summary>
        private bool UpdateTerminInfo(clBelegteTermine termin)
        {
            var updatedBelTermineMaster =
                (clBelTermineMaster)termin.get_BelNewTerminMaster();

            string strUDBelegteTermine =
                Utility.BereinigeXML(mMyMasterDatabase.WandleObjectInXMLString(termin, bWithType: true));
            // The master's note is overwritten with the appointment's note before the master is
            // serialized, so the stored master carries the same note. Moving this after the
            // serialization would save the old note. If there is no master, the copy is skipped.
            if(updatedBelTermineMaster != null)
            {
                updatedBelTermineMaster.set_Notiz(termin.get_Notiz());
            }

            string strUDBelTermineMaster = Utility.BereinigeXML(
                mMyMasterDatabase.WandleObjectInXMLString(updatedBelTermineMaster, bWithType: true));
            List<string> colMeld = new ();

            return DoUpdateTerminInfoInternal(strUDBelegteTermine, strUDBelTermineMaster, ref colMeld);
        }

        /// <summary>
        /// The id -1 marks a record not yet in the database; WartezimmerDBUtil.Add's return value
        /// is serialized to JSON as the body. Each call opens its own connection, and the using
        /// block disposes it even when Add throws.
        /// </summary>
        public HttpResponseMessage CreateWartezimmer(string name, string description)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                var wartezimmer = new Wartezimmer(-1, name, description);
                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = JsonConvert.SerializeObject(WartezimmerDBUtil.Add(connection, wartezimmer));
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Returns all waiting rooms as JSON. It needs the waiting-area license like the other
        /// Wartezimmer endpoints.
        /// </summary>
        public HttpResponseMessage ReadAllWartezimmer()
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = JsonConvert.SerializeObject(WartezimmerDBUtil.Read(connection));
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Pages waiting rooms through DoWaitingrooms with no license check, unlike the Wartezimmer
        /// CRUD endpoints.
        /// </summary>
        public HttpResponseMessage Waitingrooms(int skip, int maxResults)
        {
            HttpResponseMessage retValue = null;

            try
            {
                retValue = DoWaitingrooms(skip, maxResults);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// The master database and connection string are passed to DoSurgeryrooms as arguments
        /// rather than read by it. There is no license check.
        /// </summary>
        public HttpResponseMessage SurgeryRooms(int skip, int results)
        {
            HttpResponseMessage retValue = null;

            try
            {
                retValue = 
                    DoSurgeryrooms(skip, results, mMyMasterDatabase, mProviderString.NonADODBConnectionString);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Needs the general eTerminal license. The key is passed to DoRoomAssignments unchanged.
        /// </summary>
        public HttpResponseMessage RoomAssignments(string waitingroomKey)
        {
            HttpResponseMessage retValue = null;

            try
            {
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);
                retValue = DoRoomAssignments(waitingroomKey);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Builds the record with the given id and sends it to WartezimmerDBUtil.Update; the JSON
        /// of Update's return value becomes the body.
        /// </summary>
        public HttpResponseMessage UpdateWartezimmer(int id, string name, string description)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    var wartezimmer = new Wartezimmer(id, name, description);
                    data = JsonConvert.SerializeObject(WartezimmerDBUtil.Update(connection, wartezimmer));
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// The body is the ToString of Delete's result, not JSON, unlike the other Wartezimmer
        /// endpoints.
        /// </summary>
        public HttpResponseMessage DeleteWartezimmer(int id)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = WartezimmerDBUtil.Delete(connection, id).ToString();
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Links a room to a waiting room. The id -1 marks a new link, and the JSON of Create's
        /// return value is sent back.
        /// </summary>
        public HttpResponseMessage CreateRaumWartezimmer(int raumId, int wartezimmerId, string description)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                var raumWartezimmer = new RaumWartezimmer(-1, raumId, wartezimmerId, description);
                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = JsonConvert.SerializeObject(RaumWartezimmerDBUtil.Create(connection, raumWartezimmer));
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Returns every room-to-waiting-room link as JSON under the waiting-area license.
        /// </summary>
        public HttpResponseMessage ReadAllRaumWartezimmer()
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = JsonConvert.SerializeObject(RaumWartezimmerDBUtil.Read(connection));
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Replaces the link with the given id by the new room, waiting room and description, and
        /// returns Update's result as JSON.
        /// </summary>
        public HttpResponseMessage UpdateRaumWartezimmer(int id, int raumId, int wartezimmerId, string beschreibung)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                var raumWartezimmer = new RaumWartezimmer(id, raumId, wartezimmerId, beschreibung);
                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = JsonConvert.SerializeObject(RaumWartezimmerDBUtil.Update(connection, raumWartezimmer));
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Like DeleteWartezimmer, it returns the plain ToString of Delete's result as the body.
        /// </summary>
        public HttpResponseMessage DeleteRaumWartezimmer(int id)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                ETerminalLicenseChecker.CheckWartebereichLicense(mMyMasterDatabase);

                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    data = RaumWartezimmerDBUtil.Delete(connection, id).ToString();
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// ReadTermine and the three Read endpoints after it run no license check. Each Perform*
        /// helper returns the finished body string, which is sent with 200.
        /// </summary>
        public HttpResponseMessage ReadTermine(DateTime date, int wartezimmerId)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                data = PerformReadTermine(date, wartezimmerId);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        public HttpResponseMessage ReadMethoden()
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                data = PerformReadMethoden();
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        public HttpResponseMessage ReadPersonen()
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                data = PerformReadPersonen();
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        public HttpResponseMessage ReadRaeume()
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                data = PerformReadRaeume();
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// The note is saved before GetDataToSend reads the appointment, so the array pushed with
        /// actUpdateCurrentTermin already contains the new message. A successful call returns an
        /// empty body with 200.
        /// </summary>
        public HttpResponseMessage InfoMessage(int appointmentid, string messageidentifier, string message)
        {
            var status = HttpStatusCode.OK;
            var data = "";
            try
            {
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);

                SpeichereNotizInternal(appointmentid, message, true, true);
                var terminInfo = GetDataToSend(appointmentid);
                SendToClient(EnmServerToClientAction.actUpdateCurrentTermin, terminInfo.ToArray(), null);
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        /// <summary>
        /// Applies the posted settings through DoOptions after the general license check. DoOptions
        /// builds the response itself.
        /// </summary>
        public HttpResponseMessage Options(SettingsObject settingsObject)
        {
            HttpResponseMessage retValue = null;

            try
            {
                ETerminalLicenseChecker.CheckETerminalLicenseAndThrowIf(mMyMasterDatabase);
                retValue = DoOptions(settingsObject);
            }
            catch(Exception ex)
            {
                retValue = CreateResponse(ex.ToString(), HttpStatusCode.InternalServerError);
            }

            return retValue;
        }

        /// <summary>
        /// Opens a connection, gets the report lines for von to bis and the given type, and wraps
        /// them in EMailReportData so the body is a JSON object rather than a bare array. There is
        /// no license check.
        /// </summary>
        public HttpResponseMessage GetEMailReport(int von, int bis, EMailReportType type)
        {
            var data = "";
            var status = HttpStatusCode.OK;
            try
            {
                using(var connection = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    connection.Open();
                    string[] values = EMailHelper.GibReport(connection, von, bis, type);
                    var reportData = new EMailReportData { Data = values };
                    data = JsonConvert.SerializeObject(reportData);
                }
            }
            catch(Exception ex)
            {
                status = HttpStatusCode.InternalServerError;
                data = ex.ToString();
            }

            return CreateResponse(data, status);
        }

        #endregion

        #region Constants

        /// <summary>
        /// Public marker text that other code can match against as an end-of-data token.
        /// </summary>
        public const string EOF = "<EOF>";

        #endregion

        #region Members

        private FileSystemWatcher mFileWatcher;

        /// <summary>
        /// Master database object shared by every license check, the XML serialization in
        /// UpdateTerminInfo and the report handler in CurrentWebServiceOptions; it must be set
        /// before any endpoint runs.
        /// </summary>
        private claaTerminvergabe mMyMasterDatabase;
        private clMain mclMain;
        private clDbopen mclDbOpen;
        private ClSYstem mclSystem;
        private clAdminTool mclAdminTool;
        private clPatient mclPatient, mclPatient2;
        private colAusfuehrungen mcolAusfuehrungen;
        private clAusfuehrung mclAusfuehrung;
        private colBelegteTermine mcolBelegteTermine;
        private clPerson mclPerson, mclPerson2;
        private colPersonenStamm mcolPersonen, mcolPersonen2;
        private ColMethodenStamm mcolMethoden;
        private clMethode mclMethode;
        private colGeraeteStamm mcolGeraete;
        private clGeraet mclGeraet;
        private ColRaeumeStamm mcolRaume;
        private clRaum mclRaum;
        private colSystemInfo mColSystemInfo;
        private clSystemInfo mclSystemInfo;
        private ColPlaeneStamm mcolPlaene;
        private clPlan mclPlan;
        private colPlanAlleMethoden mcolPlaeneAlleMethoden;
        private clPlanAlleMethoden mclPlanMethoden;
        private ColMakroJoin mcolMakroJoin;
        private clMakroJoin mclMakroJoin;
        private clPraxisNeu mclPraxis;
        private colPraxisNeuStamm mcolPraxen;
        private clPatientPraxis mclPatientPraxis;
        private clPatientPraxis mclPatientPraxis2;
        private colPatientPraxis mcolPatientenPraxis;
        private colPatientPraxis mcolPatientPraxis2;
        private clPatientTermine mclPatientTermin;
        private clPatientTermine mclPatientTermin2;
        private colPatientTermine mcolPatientTermine;
        private colMethodenPraxis mcolMethodenPraxis;
        private clMethodenPraxis mclMethodePraxis;
        private clOrt mclOrt;
        private colOrteStamm mcolOrte;
        private clAusnahme mclAusnahme;
        private colAusnahmenStamm mcolAusnahmen;
        /// <summary>
        /// Its NonADODBConnectionString is read on every Wartezimmer, RaumWartezimmer and e-mail
        /// report call to open a new SqlConnection.
        /// </summary>
        private ConnectionStringBuilder mProviderString;
        private ConnectionStringBuilder mWizardProviderString;
        private ConnectionStringBuilder mCompareProviderString;
        private ConnectionListener mListener;
        private clSystemInfo mSysteminfo41;
        private clSystemInfo mSystemInfo50;
        private clDates mDates;
        private string[] mDataToSend;
        private int mUpdatePatientID;
        private colLaufzettel mColLaufzettel;
        private colUnterPunkte mColUnterpunkte;
        private string mBackupKennwort;
        public PraxisInfo praxisInfo;
        public bool mMidnightwasactive;
        private int mWebServicePort;
        private ServiceSettings mServiceSettings;
        private ArrayList m_Ports;
        public bool mIsMVZ;
        /// <summary>
        /// Created with the instance, so it is never null.
        /// </summary>
        private DBFORMAT myLib = new ();
        public int TagesDatum;
        private string[] mData;
        /// <summary>
        /// Starts at the enum's default, the member with value zero.
        /// </summary>
        private enmOpenDBStatus mOpenStatus = default(enmOpenDBStatus);
        private ServiceProviderWrapper wrapper;
        private CommunicationWrapper mMVZCommunicationWrapper;
        private bool mMVZConnected;
        /// <summary>
        /// Starts at 1000 until another part of the class sets it.
        /// </summary>
        public int mErsterGeladenerTag = 1000;
        public int mMaximalZahLizenzen;
        private const string MVZ_ICONS_FOLDER = "MVZ Icons";
        /// <summary>
        /// Starts with empty strings so its fields are not null before any administrator login is
        /// stored.
        /// </summary>
        public AdministratorLogin mAdministratorLogin = new AdministratorLogin { AdministratorIP = "", Personenname = "", loginname = "" };
        private colUmzulegende mColUmzulegende;
        private Connection mActiveConnection;
        private DateTime mStartTimerTime;
        private DateTime mEndTimerTime;
        private Connection mRefConnection;
        private StateChangedArgs mRefStateChangedArgs;
        private Connection mConnectionShutdownInitializer;
        private NoLoginReason mNoLoginReason;
        private MVZPraxen mMVZPraxen;
        private LadenStammdaten mLadeStammdaten;
        private MVZPraxis mMvzPraxisToUpdate;
        private int mTimeTillShutdown;
        private bool mPraxisChanged;
        private const string mDBPassword = "<DB_PASSWORD>";
        private string mShutdownInitializerIP;
        private string mShutDownInitalizerSessonID;
        private EvList<string> mMVZPraxenOnline;
        public bool mStartVorgangAbgeschlossen;

        #endregion

        private int pCount = 0;
        private bool mBackupDatabaseLastConnection = false;

        #region Public Methods

        /// <summary>
        /// Win32 ole32 import that looks up a COM class id from its ProgID. The int result is the
        /// HRESULT, and the Guid comes back through the out parameter.
        /// </summary>
        [DllImport("ole32.dll")]
        private static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string lpszProgID,
            out Guid pclsid);

        #endregion

        #region Fields

        private bool mFreieNeuBerechnenLastConnection = false;
        private int mLastMessagePortNumber = 0;

        /// <summary>
        /// Marker texts for wizard changes that are still pending or set to be applied at a later
        /// time.
        /// </summary>
        private const string KEY_PENDING_WIZARD_CHANGES = "noch nicht übernommen";
        private const string KEY_PENDING_AUTOAPPLY_WIZARD_CHANGES = "Übernahme um";

        #endregion Fields

        #region Private Fields

        /// <summary>
        /// German two-letter weekday abbreviations, starting with Sunday.
        /// </summary>
        private string Sonntag = "So";
        private string Montag = "Mo";
        private string Dienstag = "Di";
        private string Mittwoch = "Mi";
        private string Donnerstag = "Do";
        private string Freitag = "Fr";
        private string Samstag = "Sa";

        #endregion

        #region JobTimer - Properties

        /// <summary>
        /// Scheduled workers: one for the midnight jobs, one for user jobs and a custom one; the
        /// merge and backup jobs use plain System.Timers timers.
        /// </summary>
        private JobTimer mMidnightJobWorker;
        private JobTimer mUserJobWorker;
        private JobTimer mCustomTimer;
        private Timer mMergeDBJobTimer;
        private Timer mBackupJobTimer;
        private TimeSpan mUserExecutionTime;

        /// <summary>
        /// Key that identifies the merge-database job.
        /// </summary>
        private const string JOB_KEY_MERGEDB = "jMergeDB";

        /// <summary>
        /// Starts empty and holds the job whose timer has elapsed.
        /// </summary>
        private string mTimerElapsedForJob = "";

        #endregion

        #region SMS Processor
        /// <summary>
        /// SMS processing worker and its own connection, kept apart from the other connections.
        /// </summary>
        private SMSProcessor mSMSProcessor;
        private Connection mSMSConnection;
        #endregion

        #region enums

        /* Left out of the build: the enmBackupTypTimerJob of TerminWatcher.EnumsAndHelpers.cs is built instead (TerminWatcher.TimerJobs.cs uses its members).
        private enum enmBackupTypTimerJob
        {
            NONE = 0,
            BACKUPUSER=1,
            BACKUPCONNECTION=2
        }
        */

        private enmBackupTypTimerJob mBackupJobgestartetdurch = enmBackupTypTimerJob.Undefined;

        #endregion

        #region TerMed

        /// <summary>
        /// Two separate sync timers for the two online appointment sources. mPraxisPaused is
        /// public, so other code can read and set the practice's paused state.
        /// </summary>
        private OnlineTermineSyncTimer mTerMedSyncTimer;
        private OnlineTermineSyncTimer mTerminlandSyncTimer;
        public bool mPraxisPaused;

        #endregion
    }
}
