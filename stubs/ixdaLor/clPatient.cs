// Stand-in for the front end's VB6 COM library ixdaLor: the data class clPatient, with the members its callers use. Its record
// is the one the scheduler server writes for a patient (030 clPatientWrapper.GibXML): "<clPatient/>" then PatId, PatName,
// Vorname, GeburtsdatumZahl, Geschlecht, Titel, NamensZusatz, Strasse, OrtsPointer, Telefon, IdExtern, email, Handy, Privat,
// KurzText, VIP, Risiko, Notiz (Base64), WochenTag, VorNachMittagGanz, OffsetinTagen, FirmenPointer, TelefonFirma, Fax,
// BevorzugterBehandler, NeuerPatient, Frei1, Frei2, KeineSMSVersenden, TelefonNotiz (Base64), each followed by "/>".
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ixdaLor
{
    [ComImport]
    [Guid("a3cd7d9a-aec5-415f-a9b7-5a08ca1a274d")]
    public interface _clPatient
    {
        int PatId { get; set; }
        string PatName { get; set; }
        string Vorname { get; set; }
        int GeburtsdatumZahl { get; set; }
        string Geschlecht { get; set; }
        string Titel { get; set; }
        string NamensZusatz { get; set; }
        string Strasse { get; set; }
        int OrtsPointer { get; set; }
        string Telefon { get; set; }
        int IdExtern { get; set; }
        string email { get; set; }
        string Handy { get; set; }
        bool Privat { get; set; }
        string KurzText { get; set; }
        bool VIP { get; set; }
        bool Risiko { get; set; }
        string Notiz { get; set; }
        string WochenTag { get; set; }
        string VorNachMittagGanz { get; set; }
        short OffsetinTagen { get; set; }
        int FirmenPointer { get; set; }
        string TelefonFirma { get; set; }
        string Fax { get; set; }
        int BevorzugterBehandler { get; set; }
        bool NeuerPatient { get; set; }
        bool Frei1 { get; set; }
        bool Frei2 { get; set; }
        bool KeineSMSVersenden { get; set; }
        string TelefonNotiz { get; set; }
        string TabellenName { get; set; }
        clPerson Behandler { get; set; }
        clOrt Ort { get; set; }
    }

    [ComImport]
    [Guid("633e8763-9fcf-4a3d-b22e-16a2124cf24b")]
    [CoClass(typeof(clPatientClass))]
    public interface clPatient : _clPatient
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clPatient")]
    public class clPatientClass : clPatient, _IXML
    {
        public int PatId { get; set; }
        public string PatName { get; set; }
        public string Vorname { get; set; }
        public int GeburtsdatumZahl { get; set; }
        public string Geschlecht { get; set; }
        public string Titel { get; set; }
        public string NamensZusatz { get; set; }
        public string Strasse { get; set; }
        public int OrtsPointer { get; set; }
        public string Telefon { get; set; }
        public int IdExtern { get; set; }
        public string email { get; set; }
        public string Handy { get; set; }
        public bool Privat { get; set; }
        public string KurzText { get; set; }
        public bool VIP { get; set; }
        public bool Risiko { get; set; }
        public string Notiz { get; set; }
        public string WochenTag { get; set; }
        public string VorNachMittagGanz { get; set; }
        public short OffsetinTagen { get; set; }
        public int FirmenPointer { get; set; }
        public string TelefonFirma { get; set; }
        public string Fax { get; set; }
        public int BevorzugterBehandler { get; set; }
        public bool NeuerPatient { get; set; }
        public bool Frei1 { get; set; }
        public bool Frei2 { get; set; }
        public bool KeineSMSVersenden { get; set; }
        public string TelefonNotiz { get; set; }
        public string TabellenName { get; set; }
        public clPerson Behandler { get; set; }
        public clOrt Ort { get; set; }

        public string GibXML()
        {
            return "<clPatient/>" + string.Join("/>", new object[] { PatId, PatName, Vorname, GeburtsdatumZahl, Geschlecht, Titel,
                NamensZusatz, Strasse, OrtsPointer, Telefon, IdExtern, email, Handy, Privat, KurzText, VIP, Risiko, Base64(Notiz),
                WochenTag, VorNachMittagGanz, OffsetinTagen, FirmenPointer, TelefonFirma, Fax, BevorzugterBehandler, NeuerPatient,
                Frei1, Frei2, KeineSMSVersenden, Base64(TelefonNotiz) }) + "/>";
        }

        /// <summary>
        /// Reads the record in order; fields missing at its end keep their defaults.
        /// </summary>
        public void FuelleKlasse(ref Array xml)
        {
            XMLSatz satz = new XMLSatz(xml);
            PatId = satz.Zahl();
            PatName = satz.Text();
            Vorname = satz.Text();
            GeburtsdatumZahl = satz.Zahl();
            Geschlecht = satz.Text();
            Titel = satz.Text();
            NamensZusatz = satz.Text();
            Strasse = satz.Text();
            OrtsPointer = satz.Zahl();
            Telefon = satz.Text();
            IdExtern = satz.Zahl();
            email = satz.Text();
            Handy = satz.Text();
            Privat = satz.JaNein();
            KurzText = satz.Text();
            VIP = satz.JaNein();
            Risiko = satz.JaNein();
            Notiz = Text64(satz.Text());
            WochenTag = satz.Text();
            VorNachMittagGanz = satz.Text();
            OffsetinTagen = (short)satz.Zahl();
            FirmenPointer = satz.Zahl();
            TelefonFirma = satz.Text();
            Fax = satz.Text();
            BevorzugterBehandler = satz.Zahl();
            NeuerPatient = satz.JaNein();
            Frei1 = satz.JaNein();
            Frei2 = satz.JaNein();
            KeineSMSVersenden = satz.JaNein();
            TelefonNotiz = Text64(satz.Text());
        }

        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.Default.GetBytes(text ?? ""));
        }

        private static string Text64(string base64)
        {
            return Encoding.Default.GetString(Convert.FromBase64String(base64));
        }
    }
}
