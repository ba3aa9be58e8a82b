/*
 * Holds one occupancy record: a MethodeID and a BehandlerID, each as an int plus an external
 * string form, a date, and a list of TLBelegungsZeit slots. All members are plain get/set pairs,
 * and the constructor only creates an empty slot list.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Terminplaner.Terminland
{
    public class TLBelegung
    {
        #region new

        private int mMethodeID = 0;
        private string mMethodeIDext = null;
        private int mBehandlerID = 0;
        private string mBehandlerIDext = null;
        private DateTime mDatum = new DateTime();
        private List<TLBelegungsZeit> mZeiten = null;


        #endregion

        #region properties

        public int MethodeID
        {
            get { return mMethodeID; }
            set { mMethodeID = value; }
        }

        public string MethodeIDext
        {
            get { return mMethodeIDext; }
            set { mMethodeIDext = value; }
        }

        public int BehandlerID
        {
            get { return mBehandlerID; }
            set { mBehandlerID = value; }
        }

        public string BehandlerIDext
        {
            get { return mBehandlerIDext; }
            set { mBehandlerIDext = value; }
        }

        public DateTime Datum
        {
            get { return mDatum; }
            set { mDatum = value; }
        }

        public List<TLBelegungsZeit> Zeiten
        {
            get { return mZeiten; }
            set { mZeiten = value; }
        }


        #endregion

        /// <summary>
        /// Parameterloser Konstruktor
        /// </summary>
        public TLBelegung()
        {
            // Starting with an empty list lets callers add slots to Zeiten without a null check,
            // though the public setter can still replace the list, including with null.
            Zeiten = new List<TLBelegungsZeit>();
        }
    }
}
