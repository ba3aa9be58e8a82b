/*
 * Event data carrying a list of free-time records together with the TLSettingsPack they belong to.
 * The constructor stores both references as given, without copying the list or checking for null.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Terminplaner.Terminland
{
    public class TLFreieZeitenEventArgs : EventArgs
    {
        #region new

        private List<TLBelegung> mFreieZeiten;
        private TLSettingsPack mTLSettings;

        #endregion

        #region ctors

        public TLSettingsPack TLSettings
        {
            get { return mTLSettings; }
            set { mTLSettings = value; }
        }

        public TLFreieZeitenEventArgs(TLSettingsPack tlSettings, List<TLBelegung> zeiten)
        {
            TLSettings = tlSettings;
            FreieZeiten = zeiten;
        }

        #endregion

        #region properties

        public List<TLBelegung> FreieZeiten
        {
            get { return mFreieZeiten; }
            set { mFreieZeiten = value; }
        }


        #endregion

    }
}
