/*
 * Patient record with internal and external IDs, names, sex, mobile number and a nullable birth
 * date.
 */
using System;

namespace de.syriRia.Settings.Wartezimmer_Models
{
	public class PatientObject
	{
		public int patientid { get; set; }
		public int patientExtId { get; set; }
		public string patientname { get; set; }
		public string patientfirstname { get; set; }
		public DateTime? patientbirth { get; set; }
		public string patientsex { get; set; }
        public string mobile { get; set; }
    }
}
