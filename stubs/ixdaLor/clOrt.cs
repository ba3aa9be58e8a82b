// Stand-in for the front end's VB6 COM library ixdaLor: the data class clOrt (a place), with the fields of the record the
// scheduler server writes for it (030 clOrtWrapper.GibXML): "<clOrt/>" OrtId/> OrtName/> Postleitzahl/> Vorwahl/> Land/> Staat/>.
using System;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    [ComImport]
    [Guid("c70c5f41-1016-45b8-b347-10235de45305")]
    public interface _clOrt
    {
        int OrtId { get; set; }
        string OrtName { get; set; }
        string Postleitzahl { get; set; }
        string Vorwahl { get; set; }
        string Land { get; set; }
        string Staat { get; set; }
        string TabellenName { get; set; }
    }

    [ComImport]
    [Guid("96976e7a-97c5-48fc-904c-60c9f4bbea14")]
    [CoClass(typeof(clOrtClass))]
    public interface clOrt : _clOrt
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clOrt")]
    public class clOrtClass : clOrt, _IXML
    {
        public int OrtId { get; set; }
        public string OrtName { get; set; }
        public string Postleitzahl { get; set; }
        public string Vorwahl { get; set; }
        public string Land { get; set; }
        public string Staat { get; set; }
        public string TabellenName { get; set; }

        public string GibXML()
        {
            return "<clOrt/>" + OrtId + "/>" + OrtName + "/>" + Postleitzahl + "/>" + Vorwahl + "/>" + Land + "/>" + Staat + "/>";
        }

        public void FuelleKlasse(ref Array xml)
        {
            XMLSatz satz = new XMLSatz(xml);
            OrtId = satz.Zahl();
            OrtName = satz.Text();
            Postleitzahl = satz.Text();
            Vorwahl = satz.Text();
            Land = satz.Text();
            Staat = satz.Text();
        }
    }
}
