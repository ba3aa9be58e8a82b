/*
 * Settable patient record combining flat string and flag fields with two nested models: Behandler,
 * an IclPersonModel, and Ort, an IclOrtModel.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public interface IclPatientModel
    {
        IclPersonModel Behandler { get; set; }
        /// <summary>
        /// BevorzugterBehandler is an int beside the nested Behandler object, and nothing here
        /// keeps the two matched.
        /// </summary>
        int BevorzugterBehandler { get; set; }
        string email { get; set; }
        string Fax { get; set; }
        int FirmenPointer { get; set; }
        bool Frei1 { get; set; }
        bool Frei2 { get; set; }
        int GeburtsdatumZahl { get; set; }
        string Geschlecht { get; set; }
        string Handy { get; set; }
        int IdExtern { get; set; }
        bool KeineSMSVersenden { get; set; }
        string KurzText { get; set; }
        string NamensZusatz { get; set; }
        bool NeuerPatient { get; set; }
        string Notiz { get; set; }
        /// <summary>
        /// A short, so it holds -32768 to 32767.
        /// </summary>
        short OffsetinTagen { get; set; }
        IclOrtModel Ort { get; set; }
        /// <summary>
        /// Likewise, OrtsPointer sits beside Ort; GeburtsdatumZahl is an int rather than a
        /// DateTime.
        /// </summary>
        int OrtsPointer { get; set; }
        int PatId { get; set; }
        string PatName { get; set; }
        bool Privat { get; set; }
        bool Risiko { get; set; }
        string Strasse { get; set; }
        string TabellenName { get; set; }
        string Telefon { get; set; }
        string TelefonFirma { get; set; }
        string TelefonNotiz { get; set; }
        string Titel { get; set; }
        bool VIP { get; set; }
        string VorNachMittagGanz { get; set; }
        string Vorname { get; set; }
        string WochenTag { get; set; }
    }
}
