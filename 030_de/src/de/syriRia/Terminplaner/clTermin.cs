using System.Collections.Generic;

namespace de.syriRia.Terminplaner
{
    public partial class clTermin
    {
        /// <summary>
        /// Übernimmt den belegten Termin mit seinem Patienten (übergeben, sonst über patLoader geladen) und bildet daraus das
        /// XML, das an die Clients geht.
        /// </summary>
        public clTermin Refresh(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            mPatientID = BelegteTermine.get_PatientenId();
            if (mPatient == null && patLoader != null && mPatientID > 0)
                mPatient = patLoader.LoadPatient(mPatientID)?.ToClPatient();
            if (mPatient != null)
                BelegteTermine.set_Patient(ref mPatient);

            object termin = BelegteTermine;
            bool ascii = true;
            mXML = new List<string> { new dalvoTo.WandleXML().WandleObjectInXMLStringNew(ref termin, ref ascii) };
            return this;
        }
    }
}
