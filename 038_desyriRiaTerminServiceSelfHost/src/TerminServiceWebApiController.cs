/*
 * Turns HTTP requests into calls on the service that TerminServiceSelfHost holds, and returns each
 * HttpResponseMessage as is, so the service decides status codes and bodies. Simple parameters
 * bind from the query string or a route segment; only InfoMessage and Options read an object from
 * the request body. Actions with a Route attribute answer only on that path; the rest are reached
 * through the TerminServiceWebApi/{action} fallback route set up in Startup. InfoMessage is the
 * only action that checks its input before delegating.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using de.syriRia.Settings.Wartezimmer_Models;
using de.syriRia.Settings.Interfaces;

namespace de.syriRia.TerminService.SelfHost
{
    public class TerminServiceWebApiController : ApiController
    {
        /// <summary>
        /// Reads the static field on every access, so the host must be constructed before the first
        /// request; while it is null, any action throws when it calls through it.
        /// </summary>
        private ITerminService Instance
        {
            get
            {
                return TerminServiceSelfHost.TerminService;
            }
        }

		/// <summary>
		/// Has no Route attribute, so it is reached as GET TerminServiceWebApi/Test through the
		/// conventional route.
		/// </summary>
		[HttpGet]
		public HttpResponseMessage Test()
		{
			return Instance.Test();
		}

		#region Termin

		/// <summary>
		/// Looks up an appointment from query values date and birth; initials has a default, so a
		/// request may leave it out.
		/// </summary>
		[HttpGet]
		[Route("TerminServiceWebApi/Patient/Appointment")]
		public HttpResponseMessage Appointment(DateTime date, DateTime birth, string initials = "")
		{
			return Instance.Appointment( date, birth, initials);
		}

		/// <summary>
		/// Told apart from the overload above by its route: patientID comes from the path, while
		/// startDate, skip and results come from the query and are passed on as given.
		/// </summary>
		[HttpGet]
		[Route("TerminServiceWebApi/Patient/{patientID}/Appointment")]
		public HttpResponseMessage Appointment(int patientID, DateTime startDate, int skip, int results)
		{
			return Instance.Appointment(patientID, startDate, skip, results);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/appointment/{appointmentId}/checkin")]
		public HttpResponseMessage Checkin(int appointmentId)
		{
			return Instance.Checkin(appointmentId);
		}

		/// <summary>
		/// The ids arrive as one query string and are passed on without parsing; the Unmark action
		/// below takes the same form.
		/// </summary>
		[HttpPut]
		[Route("TerminServiceWebApi/MarkForceReceptionCall")]
		public HttpResponseMessage MarkForceReceptionCall(string belegteTermineIds)
		{
			return Instance.MarkForceReceptionCall(belegteTermineIds);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/UnmarkForceReceptionCall")]
		public HttpResponseMessage UnmarkForceReceptionCall(string belegteTermineIds)
		{
			return Instance.UnmarkForceReceptionCall(belegteTermineIds);
		}

		/// <summary>
		/// appointmentId is bound from the path segment and aufrufModus from the query string.
		/// </summary>
		[HttpPut]
		[Route("TerminServiceWebApi/appointment/{appointmentId}/checkinInternal")]
		public HttpResponseMessage CheckinInternal(int appointmentId, short aufrufModus)
		{
			return Instance.CheckinInternal(appointmentId, aufrufModus);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/appointment/{appointmentId}/undoCheckinInternal")]
		public HttpResponseMessage UndoCheckinInternal(int appointmentId)
		{
			return Instance.UndoCheckinInternal(appointmentId);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/appointment/{appointmentId}/SwitchArrivalState")]
		public HttpResponseMessage SwitchArrivalState(int appointmentId)
		{
			return Instance.SwitchArrivalState(appointmentId);
		}

		/// <summary>
		/// Takes the same lookup keys as the first Appointment overload but reports the check-in
		/// state.
		/// </summary>
		[HttpGet]
		[Route("TerminServiceWebApi/appointment/checkinState")]
		public HttpResponseMessage CheckinState(DateTime date, DateTime birth, string initials = "")
		{
			return Instance.CheckinState(date, birth, initials);
		}

		/// <summary>
		/// skipConfirmArrival is read from the query, e.g.
		/// ?belegteTermineID=7&amp;skipConfirmArrival=true.
		/// </summary>
		[HttpPut]
		[Route("TerminServiceWebApi/BeginExamination")]
		public HttpResponseMessage BeginExamination(int belegteTermineID,bool skipConfirmArrival)
		{
			return Instance.BeginExamination(belegteTermineID , skipConfirmArrival);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/UndoBeginExamination")]
		public HttpResponseMessage UndoBeginExamination(int belegteTermineID)
		{
			return Instance.UndoBeginExamination(belegteTermineID);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/Patientenaufruf")]
		public HttpResponseMessage Patientenaufruf(int belegteTermineID)
		{
			return Instance.Patientenaufruf(belegteTermineID);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/PatientenaufrufSMS")]
		public HttpResponseMessage PatientenaufrufSMS(int belegteTermineID)
		{
			return Instance.PatientenaufrufSMS(belegteTermineID);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/EndExamination")]
		public HttpResponseMessage EndExamination(int belegteTermineID)
		{
			return Instance.EndExamination(belegteTermineID);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/UndoEndExamination")]
		public HttpResponseMessage UndoEndExamination(int belegteTermineID)
		{
			return Instance.UndoEndExamination(belegteTermineID);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/CancelExamination")]
		public HttpResponseMessage CancelExamination(int belegteTermineID)
		{
			return Instance.CancelExamination(belegteTermineID);
		}

		[HttpPut]
		[Route("TerminServiceWebApi/UndoCancelExamination")]
		public HttpResponseMessage UndoCancelExamination(int belegteTermineID)
		{
			return Instance.UndoCancelExamination(belegteTermineID);
		}

		#endregion

		#region Wartezimmer

		/// <summary>
		/// A POST without a Route attribute: name and description bind from the query string, not
		/// the body, at TerminServiceWebApi/CreateWartezimmer.
		/// </summary>
		[HttpPost]
		public HttpResponseMessage CreateWartezimmer(string name, string description)
		{
			return Instance.CreateWartezimmer( name, description);
		}

		[HttpGet]
		[Route("TerminServiceWebApi/ReadAllWartezimmer")]
		public HttpResponseMessage ReadAllWartezimmer()
		{
			return Instance.ReadAllWartezimmer();
		}

		/// <summary>
		/// skip and results are passed on unchanged; SurgeryRooms below takes the same pair.
		/// </summary>
		[HttpGet]
		[Route("TerminServiceWebApi/waitingrooms")]
		public HttpResponseMessage Waitingrooms(int skip, int results)
		{
			return Instance.Waitingrooms(skip, results);
		}

		[HttpGet]
		[Route("TerminServiceWebApi/surgeryrooms")]
		public HttpResponseMessage SurgeryRooms(int skip, int results)
		{
			return Instance.SurgeryRooms(skip, results);
		}
		[HttpGet]
		[Route("TerminServiceWebApi/RoomAssignments")]
		public HttpResponseMessage RoomAssignments(string waitingroomKey)
		{
			return Instance.RoomAssignments(waitingroomKey);
		}


		/// <summary>
		/// Reached through the conventional route; id, name and description all come from the query
		/// string.
		/// </summary>
		[HttpPut]
		public HttpResponseMessage UpdateWartezimmer(int id, string name, string description)
		{
			return Instance.UpdateWartezimmer( id, name, description);
		}

		[HttpDelete]
		[Route("TerminServiceWebApi/DeleteWartezimmer")]
		public HttpResponseMessage DeleteWartezimmer(int id)
		{
			return Instance.DeleteWartezimmer(id);
		}

		/// <summary>
		/// All three values bind from the query string, like the other actions here that lack a
		/// Route attribute.
		/// </summary>
		[HttpPost]
		public HttpResponseMessage CreateRaumWartezimmer(int raumId, int wartezimmerId, string description)
		{
			return Instance.CreateRaumWartezimmer( raumId, wartezimmerId, description);
		}

		[HttpGet]
		[Route("TerminServiceWebApi/ReadAllRaumWartezimmer")]
		public HttpResponseMessage ReadAllRaumWartezimmer()
		{
			return Instance.ReadAllRaumWartezimmer();
		}

		[HttpPut]
		public HttpResponseMessage UpdateRaumWartezimmer(int id, int raumId, int wartezimmerId, string description)
		{
			return Instance.UpdateRaumWartezimmer(id, raumId, wartezimmerId, description);
		}

		[HttpDelete]
		[Route("TerminServiceWebApi/DeleteRaumWartezimmer")]
		public HttpResponseMessage DeleteRaumWartezimmer(int id)
		{
			return Instance.DeleteRaumWartezimmer(id);
		}

		#endregion

		#region Allgemein

		/// <summary>
		/// wartezimmerId may be left out of the query and is then passed on as 0.
		/// </summary>
		[HttpGet]
		public HttpResponseMessage ReadTermine(DateTime date, int wartezimmerId = 0)
		{
			return Instance.ReadTermine(date, wartezimmerId);
		}

		[HttpGet]
		[Route("TerminServiceWebApi/ReadMethoden")]
		public HttpResponseMessage ReadMethoden()
		{
			return Instance.ReadMethoden();
		}

		[HttpGet]
		[Route("TerminServiceWebApi/ReadPersonen")]
		public HttpResponseMessage ReadPersonen()
		{
			return Instance.ReadPersonen();
		}

		[HttpGet]
		[Route("TerminServiceWebApi/ReadRaeume")]
		public HttpResponseMessage ReadRaeume()
		{
			return Instance.ReadRaeume();
		}
		
		/// <summary>
		/// If the body is missing or cannot be read, msgObject is null and a 400 is returned before
		/// the service is called; otherwise its three fields are passed as separate arguments.
		/// </summary>
		[HttpPost]
		[Route("TerminServiceWebApi/infomessage")]
		public HttpResponseMessage InfoMessage([FromBody]InfoMessageObject msgObject)
		{
			if (msgObject == null)
				return Request.CreateErrorResponse(System.Net.HttpStatusCode.BadRequest, "InfoMessageObject fehlt");
			return Instance.InfoMessage(msgObject.appointmentid, msgObject.messageidentifier, msgObject.message);
		}

		/// <summary>
		/// The settings object from the body goes to the service whole, unlike InfoMessage, which
		/// unpacks its fields.
		/// </summary>
		[HttpPut]
		[Route("TerminServiceWebApi/options")]
		public HttpResponseMessage Options([FromBody]SettingsObject settingsObject)
		{
			return Instance.Options(settingsObject);
		}

		#endregion
		
	} // class TerminServiceWebApiController
} // namespace
