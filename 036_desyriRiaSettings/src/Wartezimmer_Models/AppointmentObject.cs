/*
 * Flat record for one appointment: its ID and note; the patient's identity, sex, contact numbers
 * and e-mail; a nullable last card-read date; the requested patient action; physician;
 * examination; visit start and end; and the waiting room and surgery room, each with ID and name.
 */
using System;

namespace de.syriRia.Settings.Wartezimmer_Models
{
	public class AppointmentObject
	{
		public int appointmentid { get; set; }
		public string appointmentnote { get; set; }
		public int patientid { get; set; }
		public string patientname { get; set; }
		public string patientfirstname { get; set; }
		public DateTime patientbirth { get; set; }
		public string patientsex { get; set; }
		public DateTime? PatientLastCardReadDate { get; set; }
		public string PatientEmail { get; set; }
		public string PatientPhone { get; set; }
		public string PatientMobil { get; set; }
		public extPatientAction PatientAPIRequestAction { get; set; }
		public int physicianid { get; set; }
		public string physicianname { get; set; }
		public int examinationid { get; set; }
		public string examination { get; set; }
		public DateTime fromvisitdatetime { get; set; }
        public DateTime tovisitdatetime { get; set; }
        public int waitingroomid { get; set; }
		public string waitingroomname { get; set; }
		public int surgeryroomId { get; set; }
		public string surgeryroomname { get; set; }
	}
}
