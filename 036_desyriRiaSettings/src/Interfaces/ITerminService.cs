/*
 * Synchronous service contract covering check-in, examination steps, patient calls, waiting-room
 * and room-assignment records, lookups and reports. Every method returns an HttpResponseMessage
 * rather than typed data, so callers inspect the status and read the content themselves. Callers
 * should also dispose each response, since it is IDisposable. Most state changes come in pairs: an
 * action and an Undo counterpart that takes the same ID.
 */
using System;
using System.Net.Http;
using de.syriRia.Settings.Wartezimmer_Models;

namespace de.syriRia.Settings.Interfaces
{
    public interface ITerminService
    {
        HttpResponseMessage Test();
        HttpResponseMessage Appointment(DateTime date, DateTime birth, string initials);
        /// <summary>
        /// This overload works by patient ID, and skip and results page through the matches
        /// starting at startDate; the other overload looks up by date, birth and initials.
        /// </summary>
        HttpResponseMessage Appointment(int patientID, DateTime startDate, int skip, int results);
        HttpResponseMessage Checkin(int appointmentId);
        /// <summary>
        /// The IDs travel as one string rather than as a list; the interface fixes no separator.
        /// </summary>
        HttpResponseMessage MarkForceReceptionCall(string belegteTermineIds);
        HttpResponseMessage UnmarkForceReceptionCall(string belegteTermineIds);
        /// <summary>
        /// aufrufModus is a short, not the AufrufModus enum, so pass for example
        /// (short)AufrufModus.SMS, which is 1.
        /// </summary>
        HttpResponseMessage CheckinInternal(int appointmentId, short aufrufModus);
        HttpResponseMessage UndoCheckinInternal(int appointmentId);
        HttpResponseMessage SwitchArrivalState(int appointmentId);
        HttpResponseMessage CheckinState(DateTime date, DateTime birth, string initials);
        HttpResponseMessage BeginExamination(int belegteTermineID, bool skipConfirmArrival);
        HttpResponseMessage UndoBeginExamination(int belegteTermineID);
        HttpResponseMessage Patientenaufruf(int belegteTermineID);
        HttpResponseMessage PatientenaufrufSMS(int belegteTermineID);
        HttpResponseMessage EndExamination(int belegteTermineID);
        HttpResponseMessage UndoEndExamination(int belegteTermineID);
        HttpResponseMessage CancelExamination(int belegteTermineID);
        HttpResponseMessage UndoCancelExamination(int belegteTermineID);
        HttpResponseMessage GetPraxisData(string ident);
        HttpResponseMessage CreateWartezimmer(string name, string description);
        HttpResponseMessage ReadAllWartezimmer();
        HttpResponseMessage Waitingrooms(int skip, int results);
        HttpResponseMessage SurgeryRooms(int skip, int results);
        HttpResponseMessage RoomAssignments(string waitingroomKey);
        HttpResponseMessage UpdateWartezimmer(int id, string name, string description);
        HttpResponseMessage DeleteWartezimmer(int id);
        HttpResponseMessage CreateRaumWartezimmer(int raumId, int wartezimmerId, string description);
        HttpResponseMessage ReadAllRaumWartezimmer();
        HttpResponseMessage UpdateRaumWartezimmer(int id, int raumId, int wartezimmerId, string description);
        HttpResponseMessage DeleteRaumWartezimmer(int id);
        HttpResponseMessage ReadTermine(DateTime date, int wartezimmerId);
        HttpResponseMessage ReadMethoden();
        HttpResponseMessage ReadPersonen();
        HttpResponseMessage ReadRaeume();
        HttpResponseMessage InfoMessage(int appointmentid, string messageidentifier, string message);
        HttpResponseMessage Options(SettingsObject settingsObject);
        /// <summary>
        /// von and bis are ints rather than DateTime values, and type picks VersaeumteTermine or
        /// Alle.
        /// </summary>
        HttpResponseMessage GetEMailReport(int von, int bis, EMailReportType type);
    }
}
