/*
 * Plain data holder for one prepaid credit entry; each property reads and writes its private field
 * directly, with no checks or conversion.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.Esendex.JsonObjects
{
    public class PrepayCredit
    {
        private string mAllocatedTo;

        /// <summary>
        /// Reads 0 both when never set and when set to zero.
        /// </summary>
        private int mTotal;

        /// <summary>
        /// Null until assigned; nothing here creates an empty list.
        /// </summary>
        private List<Expiration> mExpirations;

        public string AllocatedTo
        {
            get
            {
                return mAllocatedTo;
            }
            set
            {
                mAllocatedTo = value;
            }
        }

        public int Total
        {
            get
            {
                return mTotal;
            }
            set
            {
                mTotal = value;
            }
        }

        public List<Expiration> Expirations
        {
            get
            {
                return mExpirations;
            }
            set
            {
                mExpirations = value;
            }
        }
    }
}
