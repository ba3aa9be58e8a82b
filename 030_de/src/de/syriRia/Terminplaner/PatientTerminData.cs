/*
 * Holds the data of one patient appointment as mutable properties: identifiers, name parts,
 * examination details, rooms, practitioner and contact data. It contains no logic; each lowercase
 * property reads and writes its own private field without checks, trimming or conversion, so
 * callers get back exactly what was assigned.
 */
namespace de.syriRia.Terminplaner
{
    public class PatientTerminData
    {
        private string mConfirmIdentifier;
        private string mPatientName;
        private string mPatientGivenname;
        private string mPatientTitle;
        /// <summary>
        /// Birth date, examination date and examination time are kept as strings, so no format is
        /// enforced and any text that is set is returned unchanged.
        /// </summary>
        private string mPatientBirth;
        private string mExaminationDate;
        private string mExaminationTime;
        private string mExaminationName;
        private string mPractitioner;
        private string mWaitingRoom;
        private string mExaminationRoom;
        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from false.
        /// </summary>
        private bool? mPrivateAssurance;
        private string mEMail;
        private string mMobilePhone;

        /// <summary>
        /// Leaves every field null; values come from the setters or from an object initializer.
        /// </summary>
        public PatientTerminData()
        {
        }

        /// <summary>
        /// Holds whatever identifier the caller supplies; nothing here generates or checks it.
        /// </summary>
        public string confirmidentifier
        {
            get { return mConfirmIdentifier; }
            set { mConfirmIdentifier = value; }
        }

        public string patientname
        {
            get { return mPatientName; }
            set { mPatientName = value; }
        }

        public string patientgivenname
        {
            get { return mPatientGivenname; }
            set { mPatientGivenname = value; }
        }

        public string patienttitle
        {
            get { return mPatientTitle; }
            set { mPatientTitle = value; }
        }

        public string patientbirth
        {
            get { return mPatientBirth; }
            set { mPatientBirth = value; }
        }

        public string examinationdate
        {
            get { return mExaminationDate; }
            set { mExaminationDate = value; }
        }

        public string examinationtime
        {
            get { return mExaminationTime; }
            set { mExaminationTime = value; }
        }

        public string examinationname
        {
            get { return mExaminationName; }
            set { mExaminationName = value; }
        }

        public string practitioner
        {
            get { return mPractitioner; }
            set { mPractitioner = value; }
        }

        public string waitingroom
        {
            get { return mWaitingRoom; }
            set { mWaitingRoom = value; }
        }

        public string examinationroom
        {
            get { return mExaminationRoom; }
            set { mExaminationRoom = value; }
        }

        /// <summary>
        /// Returns null until it is set, so callers have to handle three states.
        /// </summary>
        public bool? privateassurance
        {
            get { return mPrivateAssurance; }
            set { mPrivateAssurance = value; }
        }

        public string email
        {
            get { return mEMail; }
            set { mEMail = value; }
        }

        public string mobilephone
        {
            get { return mMobilePhone; }
            set { mMobilePhone = value; }
        }
    }
}
