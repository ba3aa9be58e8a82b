/*
 * Adds expiry, the type stored in the license file, and type predicates to LicenseInfo. Each Is*
 * property compares Type, and each Was* property compares LastType, against one fixed code.
 * ExpireDate is derived rather than stored: after a lost dongle it comes from LastDongleDate,
 * otherwise from the expiry days read off the dongle.
 */
using System;

namespace de.syriRia.License
{
    [Serializable]
    public class LicenseInfoEx : LicenseInfo
    {
        /// <summary>
        /// Days counted from a base date chosen in ExpireDate; 0 means the license has no expiry.
        /// </summary>
        protected ushort mExpireDate;
        /// <summary>
        /// Filled from the license file by License, so it holds the type that was in force at the
        /// last good check.
        /// </summary>
        protected ushort mLastType;
        protected int mVersion = 1;
                

        public LicenseInfoEx()
        {
        }

        public LicenseInfoEx( LicenseInfo linfo )
            : base(linfo)
        {
        }

        /// <summary>
        /// With DongleLost set, no recorded date gives MinValue, a future date gives yesterday, and
        /// otherwise the result is 30 days after LastDongleDate, so a date 10 days ago expires in
        /// 20 days. Without it, ExpireDateDays is added to one of two fixed base dates, the second
        /// one only for the MaxMore time-limited type.
        /// </summary>
        public DateTime ExpireDate
        {
            get
            {
                if ( this.DongleLost )
                {
                    if ( this.LastDongleDate == DateTime.MinValue )
                        return DateTime.MinValue;
                    else if ( this.LastDongleDate > DateTime.Now.Date )
                        return DateTime.Now.AddDays( -1 ).Date;
                    else
                        return this.LastDongleDate.AddDays( 30 ).Date;
                }

                if ( this.IsMaxMoreTimeLimited )
                    return this.mExpireDate != 0 ? new DateTime(2007, 6, 1).AddDays(this.mExpireDate) : DateTime.MaxValue;


                return this.mExpireDate != 0 ? new DateTime(2000, 1, 1).AddDays(this.mExpireDate) : DateTime.MaxValue;
            }
        }

        public ushort ExpireDateDays
        {
            get
            {
                return this.mExpireDate;
            }
            set
            {
                this.mExpireDate = value;
            }
        }

        public ushort LastType
        {
            get
            {
                return this.mLastType;
            }
            set
            {
                this.mLastType = value;
            }
        }

        public override string ToString()
        {
            // Appends the derived expiry date and the MaxMore flag to the base fields.
            return "" + base.ToString() + "; " + this.ExpireDate.ToShortDateString() + "; isMaxMore" + this.IsMaxMore;
        }

        public bool IsDemo
        {
            get
            {
                return this.Type == 17485;
            }
        }

        public bool IsFull
        {
            get
            {
                return this.Type == 17996;
            }
        }

        public bool IsMaxMore
        {
            get
            {
                return this.Type == 19800;
            }
        }

        public bool IsMaxMoreTimeLimited
        {
            get
            {
                return this.Type == 19788;
            }
        }
        
        public bool IsKV
        {
            get
            {
                return this.Type == 19286;
            }
        }

        public bool IsTimeLimited
        {
            get
            {
                return this.Type == 21580;
            }
        }

        /// <summary>
        /// Type starts at 0 and is only set when Check reads word 13, so a fresh object counts as
        /// invalid.
        /// </summary>
        public bool IsInvalid
        {
            get
            {
                return this.Type == 0;
            }
        }

        /// <summary>
        /// Uses the type saved in the license file, not the one read from the dongle.
        /// </summary>
        public bool WasDemo
        {
            get
            {
                return this.LastType == 17485;
            }
        }

        public bool WasFull
        {
            get
            {
                return this.LastType == 17996;
            }
        }

        public bool WasKV
        {
            get
            {
                return this.LastType == 19286;
            }
        }

        public bool WasTimeLimited
        {
            get
            {
                return this.LastType == 21580;
            }
        }
    }
}
