/*
 * Holds the outcome of one send attempt (a database-format date, status, remark and character
 * count), filled by SMSProcessor.SMSVersendenUndReportErgänzen.
 */
namespace de.syriRia.Terminplaner
{
    public class SMSReportInfo
    {
        private int mDatum;
        private SMSVersendeStatus mStatus;
        private string mBemerkung;
        private int mAnzahlZeichen;

        public int Datum { get => mDatum; set => mDatum = value; }
        public SMSVersendeStatus Status { get => mStatus; set => mStatus = value; }
        public string Bemerkung { get => mBemerkung; set => mBemerkung = value; }
        public int AnzahlZeichen { get => mAnzahlZeichen; set => mAnzahlZeichen = value; }
    }
}
