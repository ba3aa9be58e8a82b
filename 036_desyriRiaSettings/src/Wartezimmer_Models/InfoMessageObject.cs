/*
 * Record pairing an appointment and its patient's identity data with a message text and an
 * identifier for that message.
 */
using System;

namespace de.syriRia.Settings.Wartezimmer_Models
{
	public class InfoMessageObject
	{
		public int appointmentid { get; set; }
		public int patientid { get; set; }
		public string patientname { get; set; }
		public string patientfirstname { get; set; }
		public DateTime patientbirth { get; set; }
		public string patientsex { get; set; }
		public string messageidentifier { get; set; }
		public string message { get; set; }
    }
}
