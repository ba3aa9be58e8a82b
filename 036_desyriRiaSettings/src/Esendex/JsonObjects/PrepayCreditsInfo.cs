/*
 * Holds a list of PrepayCredit entries and a separate Total; nothing here keeps Total equal to the
 * entries' totals, and the list stays null until assigned.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.Esendex.JsonObjects
{
    public class PrepayCreditsInfo
    {
        private List<PrepayCredit> mPrepayCredits;

        private int mTotal;

        public List<PrepayCredit> PrepayCredits
        {
            get
            {
                return mPrepayCredits;
            }
            set
            {
                mPrepayCredits = value;
            }
        }

        public int Total
        {
            get { return mTotal; }
            set { mTotal = value; }
        }
    }
}
