/*
 * Event data carrying one practice-selection action. The action is set in the constructor and
 * stays writable through the property, so any handler holding the instance can replace it.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    [ComVisible(true)]
    public class PraxisAuswahlEventArgs : EventArgs
    {
        private EnmPraxisAuswahlAktion mPraxisAuswahlAktion;

        #region properties

        public EnmPraxisAuswahlAktion PraxisAuswahlAktion
        {
            get { return mPraxisAuswahlAktion; }
            set { mPraxisAuswahlAktion = value; }
        }
        #endregion

        #region construction

        public PraxisAuswahlEventArgs(EnmPraxisAuswahlAktion aktion)
        {
            this.mPraxisAuswahlAktion = aktion;
        }
        #endregion
    }
}
