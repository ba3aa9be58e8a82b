/*
 * Groups the three results of a successful Terminland check: the online appointment options, the
 * Terminland settings from the database and the parsed Terminland config file. It is a plain
 * container: the constructor assigns all three, and each setter allows replacing one later.
 */
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner.Terminland
{
    public class TLSettingsPack
    {
        #region new

        private OnlineTerminOptions mOnlineTerminvergabeSettings;
        private TerminlandSettings mTLSettings;
        private TerminlandCFG mCFG;

        #endregion

        #region properties

        public OnlineTerminOptions OnlineTerminvergabeSettings
        {
            get { return mOnlineTerminvergabeSettings; }
            set { mOnlineTerminvergabeSettings = value; }
        }

        public TerminlandSettings TLSettings
        {
            get { return mTLSettings; }
            set { mTLSettings = value; }
        }

        public TerminlandCFG CFG
        {
            get { return mCFG; }
            set { mCFG = value; }
        }


        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public TLSettingsPack(OnlineTerminOptions onlineSettings, TerminlandSettings settings, TerminlandCFG cfg)
        {
            OnlineTerminvergabeSettings = onlineSettings;
            TLSettings = settings;
            CFG = cfg;
        }
    }
}
