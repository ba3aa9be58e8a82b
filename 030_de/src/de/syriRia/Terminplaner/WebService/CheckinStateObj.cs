/*
 * Plain data holder for a checked-in patient: identity, birth and sex, plus the ID and name of
 * both the waiting room and the surgery room.
 */
namespace de.syriRia.Terminplaner.WebService
{
    public class CheckinStateObj
    {
        /// <summary>
        /// Patientenid
        /// </summary>
        public int patientid { get; set; }

        public string patientname { get; set; }

        public string patientfirstname { get; set; }

        public string patientbirth { get; set; }

        public string patientsex { get; set; }

        public int waitingroomId { get; set; }

        public string waitingroomname { get; set; }

        public int surgeryroomId { get; set; }

        public string surgeryroomname { get; set; }
    }
}
