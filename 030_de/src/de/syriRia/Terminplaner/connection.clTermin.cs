using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using de.syriRia.Diagnostics;
using de.syriRia.Net;

namespace de.syriRia.Terminplaner
{
    public partial class clTermin
    {
        private List<string> mXML = new List<string>();
        private int mPatientID;
        public List<string> XML
        {
            get { return mXML; }
            set { mXML = value; }
        }
        public int PatientID
        {
            get { return mPatientID; }
            set { mPatientID = value; }
        }

        public clTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            Refresh(BelegteTermine, patLoader, mPatient);
        }

        /// <summary>
        /// Refreshes without a preloaded patient by passing null for it.
        /// </summary>
        public clTermin Refresh(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader)
        {
            return Refresh(BelegteTermine, patLoader, null);
        }
       

        public bool RefreshPatient(IPatientLoader patLoader)
        {
            bool returnValue = false;
            try
            {
                // Nothing is changed unless a patient id above zero is set. In that case mXML must
                // hold at least two entries, and a shorter list throws and is logged.
                if (mPatientID > 0)
                {
                    clPatientWrapper pat = patLoader.LoadPatient(mPatientID);
                    string newPat = @"patname=""" + pat.PatName + " " + pat.Vorname + @"""";
                    // The match runs from "patname" through the value to the first non-word
                    // character after it, which covers the closing quote. So patname="Alt Name"
                    // becomes the whole new quoted attribute.
                    Regex rx = new Regex("patname\\W+([-.&;A-Za-z0-9ÄäÖöÜüß\\s]+)\\W");

                    object cBelegtTermin = new dalvoTo.clBelegteTermine();
                    // Entry 0 is the booking serialized as XML. It is parsed back into an object,
                    // the patient name is set, and it is serialized again.
                    string line = mXML[0];

                    dalvoTo.WandleXML classXMLConvert = new dalvoTo.WandleXML();
                      classXMLConvert.WandleXMLStringInObjectNew(ref line, ref cBelegtTermin);

                      dalvoTo.clBelegteTermine belegterTermin = cBelegtTermin as dalvoTo.clBelegteTermine;
                      string patName = pat.PatName + " " + pat.Vorname;
                      belegterTermin.set_PatName(ref patName);
                      bool bIfNoQuotMarks = true;
                      mXML[0] = classXMLConvert.WandleObjectInXMLStringNew(ref cBelegtTermin, ref bIfNoQuotMarks);

                    mXML[1] = rx.Replace(mXML[1], newPat);

                    if (!string.IsNullOrEmpty(pat.Notiz))
                    {
                        // The flag may be written either as true/false or as Wahr/Falsch, so both
                        // spellings are switched. The values are matched without regard to case.
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""false""", @"patnotiz=""true""", RegexOptions.IgnoreCase);
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""Falsch""", @"patnotiz=""Wahr""", RegexOptions.IgnoreCase);
   
                        
                    }
                    else
                    {
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""true""", @"patnotiz=""false""", RegexOptions.IgnoreCase);
                        mXML[1] = Regex.Replace(mXML[1], @"patnotiz=""Wahr""", @"patnotiz=""Falsch""", RegexOptions.IgnoreCase);
                    }

                    string newPatArtString = string.Format(@"patart=""{0}""", Utility.GibPatArt(pat.ToClPatient()));
                    // Only purely numeric patient-type values are replaced. Other values are left
                    // as they are.
                    rx = new Regex("patart=\"\\d+\"");
                    mXML[1] = rx.Replace(mXML[1], newPatArtString);

                    // The last entry is always replaced with the patient's own XML. With exactly
                    // two entries, that overwrites the attribute line edited above.
                    mXML[mXML.Count() - 1] = pat.GibXML();
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the entries changed so far in place and returns false.
                Verboser.WriteLineError("RefreshPatient: " + ex);
            }
            return returnValue;
        }
    }

    public class clDate
    {
        private Dictionary<int, clTermin> mBelegteTermine = new Dictionary<int, clTermin>();
        public Dictionary<int, clTermin> BelegteTermine
        {
            get { return mBelegteTermine; }
            set { mBelegteTermine = value; }
        }
        public List<string> XML
        {
            get
            {
                List<string> _XML = new List<string>();
                // The lists are joined in the dictionary's enumeration order into a new list each
                // call, so edits to the result do not reach the bookings.
                foreach (clTermin  t in mBelegteTermine.Values)
                {
                    _XML.AddRange(t.XML);
                }
                return _XML;
            }
        }
        
        public clDate()
        {
            
        }

        private clTermin AddTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader)
        {
            return AddTermin(BelegteTermine, patLoader,null);
        }

        private clTermin AddTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            clTermin returnValue;
            try
            {
                returnValue = new clTermin(BelegteTermine, patLoader, mPatient);
                // The key is the booking id. A duplicate id throws here, the error is caught, and
                // null is returned, so new ids should go through RefreshTermin.
                mBelegteTermine.Add(BelegteTermine.get_BelegteTermineID(), returnValue);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                Trace.WriteLine("MEDORG: " + ex.ToString());
                returnValue = null;
            }
            return returnValue;
        }

        public clTermin RefreshTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader)
        {
            return RefreshTermin(BelegteTermine, patLoader, null);
        }

        public clTermin RefreshTermin(dalvoTo.clBelegteTermine BelegteTermine, IPatientLoader patLoader, dalvoTo.clPatient mPatient)
        {
            clTermin returnValue;
            
            try
            {
                int terminID = BelegteTermine.get_BelegteTermineID();
                // Known ids are refreshed in place and unknown ids are added. Either way, null
                // means a logged failure.
                if (mBelegteTermine.ContainsKey(terminID))
                {
                    returnValue = mBelegteTermine[terminID].Refresh(BelegteTermine, patLoader, mPatient);
                }
                else
                {
                    returnValue = AddTermin(BelegteTermine, patLoader, mPatient);
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                returnValue = null;
            }
            return returnValue;
        }

        public bool DeleteTermin(int terminID)
        {
            bool returnValue = false;
            try
            {
                // Returns false for an unknown id without throwing.
                returnValue = mBelegteTermine.Remove(terminID);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            return returnValue;
        }

        public clTermin GetTermin(int terminID)
        {
            clTermin returnValue = null;
            // Returns null for an unknown id.
            if (mBelegteTermine.ContainsKey(terminID))
            {
                returnValue = mBelegteTermine[terminID];
            }
            return returnValue;
        }
    }
}
