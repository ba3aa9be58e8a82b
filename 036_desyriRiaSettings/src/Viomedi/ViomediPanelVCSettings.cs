/*
 * Serializable data for one video consultation: doctor and patient names, patient contacts,
 * description, method, booked appointment ID, and the date, time and length in minutes. Date and
 * time are kept as plain strings.
 */
using System;

namespace de.syriRia.Settings.Viomedi
{
    [Serializable]
    public class ViomediPanelVCSettings
    {
        public string DoctorsName { get; set; }
        public string DoctorsFirstName { get; set; }
        public string Description { get; set; }
        public string PatientName { get; set; }
        public string PatientEMail { get; set; }
        public string PatientPhone { get; set; }
        public string MethodName { get; set; }
        public int BelegteTerminId { get; set; }
        public string AppointmentDate { get; set; }
        public string AppointmentTime { get; set; }
        public int AppointmentLengthMinutes { get; set; }
    }
}
