/*
 * Plain settable record behind IclPatientModel with no logic: properties start at 0, false or null
 * and accept any value. It carries ids next to nested models, such as OrtsPointer next to Ort and
 * BevorzugterBehandler next to Behandler. Each pair consists of independent properties, so
 * changing an id does not replace the attached model, and the reverse does not change the id.
 */
using System.Security.Cryptography;

namespace de.syriRia.Settings.ModelClasses
{
    public class clPatientModel : IclPatientModel
    {
        #region Properties

        public string WochenTag { get; set; }
        public string VorNachMittagGanz { get; set; }
        public string TelefonFirma { get; set; }
        public string Fax { get; set; }
        public short OffsetinTagen { get; set; }
        public int FirmenPointer { get; set; }
        public int BevorzugterBehandler { get; set; }
        public string Notiz { get; set; }
        public bool VIP { get; set; }
        public bool Risiko { get; set; }
        public bool NeuerPatient { get; set; }
        public bool Privat { get; set; }
        public IclOrtModel Ort { get; set; }
        public IclPersonModel Behandler { get; set; }
        public string Handy { get; set; }
        public string TabellenName { get; set; }
        public string email { get; set; }
        public int IdExtern { get; set; }
        public string Telefon { get; set; }
        public int OrtsPointer { get; set; }
        public string Strasse { get; set; }
        public string NamensZusatz { get; set; }
        public string Titel { get; set; }
        public string Geschlecht { get; set; }
        /// <summary>
        /// GeburtsdatumZahl holds the date as an int, not a DateTime, so its encoding is fixed by
        /// whoever fills it.
        /// </summary>
        public int GeburtsdatumZahl { get; set; }
        public string Vorname { get; set; }
        public string PatName { get; set; }
        public int PatId { get; set; }
        public bool Frei1 { get; set; }
        public bool Frei2 { get; set; }
        /// <summary>
        /// KeineSMSVersenden is only stored here; nothing in this class acts on it.
        /// </summary>
        public bool KeineSMSVersenden { get; set; }
        public string TelefonNotiz { get; set; }
        public string KurzText { get; set; }

        #endregion Properties
    }
}
