/*
 * Event data naming the patient and the booked appointment for which an additional appointment is
 * requested, together with the F9Click flag supplied by whoever raises the event.
 */
using System;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	/// <summary>
	/// Eventargs für das Event AdditionalAppointmentForPatient
	/// </summary>
	public class AdditionalAppointmentForPatientEventArgs : EventArgs
	{
		public int PatId { get; private set; }

		public int BelegteTerminId { get; private set; }

		public bool F9Click { get; private set; }

		public AdditionalAppointmentForPatientEventArgs(int patId, int belegteTerminId, bool f9Click)
		{
			PatId = patId;
			BelegteTerminId = belegteTerminId;
			F9Click = f9Click;
		}
	}
}
