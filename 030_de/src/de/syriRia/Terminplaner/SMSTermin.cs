/*
 * Carries one appointment through the SMS pipeline: recipient, patient, appointment data, related
 * booked appointments and the stored sent-marker field, plus, after a send attempt, the report and
 * the flag telling the database helper to update the master row.
 */
using System.Collections.Generic;
using dalvoTo;

namespace de.syriRia.Terminplaner
{
    public class SMSTermin
    {
        private de.syriRia.Settings.PatientData mPatient;
        /// <summary>
        /// Exposed as BelegteTermine; the manual path fills it through
        /// SMSDBHelper.BelegteTermineNachladen.
        /// </summary>
        private List<clBelegteTermine> mFirstBelegteTermine;
        private de.syriRia.Settings.SMSEmpfängerData mEmpfänger;
        private de.syriRia.Settings.TerminData mTerminData;
        private int mSMSVersendetDBFeld;
        private bool mBelTerminMasterMussAktualisiertWerden;
        private SMSReportInfo mReportInfo;
        private bool mPrivatPatient;
        private bool mKeineSMSVersenden;

        /// <summary>
        /// Only the last decimal digit counts: 1 or 11 mean already sent, 0 or 10 do not, and -1
        /// gives -1 and so false.
        /// </summary>
        public bool SMSWurdeBereitsVersendet => SMSVersendetDBFeld % 10 == 1;
        public de.syriRia.Settings.PatientData Patient { get => mPatient; set => mPatient = value; }
        public List<clBelegteTermine> BelegteTermine { get => mFirstBelegteTermine; set => mFirstBelegteTermine = value; }
        public de.syriRia.Settings.SMSEmpfängerData Empfänger { get => mEmpfänger; set => mEmpfänger = value; }
        public de.syriRia.Settings.TerminData TerminData { get => mTerminData; set => mTerminData = value; }
        public int SMSVersendetDBFeld
        {
            get => mSMSVersendetDBFeld;
            set => mSMSVersendetDBFeld = value;
        }
        public bool BelTerminMasterMussAktualisiertWerden
        {
            get => mBelTerminMasterMussAktualisiertWerden;
            set => mBelTerminMasterMussAktualisiertWerden = value;
        }
        public SMSReportInfo ReportInfo
        {
            get => mReportInfo;
            set => mReportInfo = value;
        }
        public bool PrivatPatient
        {
            get => mPrivatPatient;
            set => mPrivatPatient = value;
        }
        public bool KeineSMSVersenden
        {
            get => mKeineSMSVersenden;
            set => mKeineSMSVersenden = value;
        }
    }
}
