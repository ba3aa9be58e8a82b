// Stand-in for the front end's VB6 COM library ixdaLor: the data class clPraxisNeu (a practice), with the members its
// callers use. Its record: "<clPraxisNeu/>" PraxisId/> MvzLfdNummer/> PraxisName/> Strasse/> Telefon/> email/> OrtId/>
// (OrtId: the id of the practice's place).
using System;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    [ComImport]
    [Guid("ef86c1e1-9363-40ea-8d89-70b66b88527b")]
    public interface _clPraxisNeu
    {
        int PraxisId { get; set; }
        int MvzLfdNummer { get; set; }
        string PraxisName { get; set; }
        string Strasse { get; set; }
        string Telefon { get; set; }
        string email { get; set; }
        int OrtId { get; set; }
    }

    [ComImport]
    [Guid("d4445eba-0f75-4da9-9328-107d2c3187b1")]
    [CoClass(typeof(clPraxisNeuClass))]
    public interface clPraxisNeu : _clPraxisNeu
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clPraxisNeu")]
    public class clPraxisNeuClass : clPraxisNeu, _IXML
    {
        public int PraxisId { get; set; }
        public int MvzLfdNummer { get; set; }
        public string PraxisName { get; set; }
        public string Strasse { get; set; }
        public string Telefon { get; set; }
        public string email { get; set; }
        public int OrtId { get; set; }

        public string GibXML()
        {
            return "<clPraxisNeu/>" + PraxisId + "/>" + MvzLfdNummer + "/>" + PraxisName + "/>" + Strasse + "/>" + Telefon + "/>" + email + "/>" + OrtId + "/>";
        }

        public void FuelleKlasse(ref Array xml)
        {
            XMLSatz satz = new XMLSatz(xml);
            PraxisId = satz.Zahl();
            MvzLfdNummer = satz.Zahl();
            PraxisName = satz.Text();
            Strasse = satz.Text();
            Telefon = satz.Text();
            email = satz.Text();
            OrtId = satz.Zahl();
        }
    }
}
