/*
 * Pairs a start time with a Dauer value for one slot of a TLBelegung. The constructor sets both,
 * and the properties stay settable afterwards.
 */
using System;

namespace de.syriRia.Terminplaner.Terminland
{
    public class TLBelegungsZeit
    {
        #region new

        private int mDauer;
        private DateTime mStartZeit;

        #endregion

        #region properties

        public int Dauer
        {
            get { return mDauer; }
            set { mDauer = value; }
        }

        public DateTime StartZeit
        {
            get { return mStartZeit; }
            set { mStartZeit = value; }
        }

        #endregion

        public TLBelegungsZeit(int dauer, DateTime start)
        {
            Dauer = dauer;
            StartZeit = start;
        }
    }
}
