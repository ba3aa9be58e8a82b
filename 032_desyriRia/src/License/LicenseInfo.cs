/*
 * A serializable holder for dongle state: whether a dongle is usable now, whether one was seen
 * before, the date of the last good check, the license type and the multi-monitoring flag. License
 * fills these fields, and the copy constructor copies all five.
 */
using System;

namespace de.syriRia.License
{
    [Serializable]
    public class LicenseInfo
    {
        private bool mHasDongle;
        private bool mDongleLost;
        private ushort mType;
        private bool mAllowMultiMonitoring;
        /// <summary>
        /// DateTime.MinValue means no successful check is recorded; License and LicenseInfoEx both
        /// test for it.
        /// </summary>
        private DateTime mLastDongleDate = DateTime.MinValue;

        public LicenseInfo()
        {
        }

        public LicenseInfo( LicenseInfo linfo )
        {
            this.mHasDongle = linfo.mHasDongle;
            this.mDongleLost = linfo.mDongleLost;
            this.mLastDongleDate = linfo.mLastDongleDate;
            this.mType = linfo.mType;
            this.mAllowMultiMonitoring = linfo.mAllowMultiMonitoring;
        }

        public ushort Type
        {
            get
            {
                return mType;
            }
            set
            {
                this.mType = value;
            }
        }

        public bool HasDongle
        {
            get
            {
                return this.mHasDongle;
            }
            set
            {
                this.mHasDongle = value;
            }
        }

        public bool DongleLost
        {
            get
            {
                return this.mDongleLost;
            }
            set
            {
                this.mDongleLost = value;
            }
        }

        public DateTime LastDongleDate
        {
            get
            {
                return this.mLastDongleDate;
            }
            set
            {
                this.mLastDongleDate = value;
            }
        }

        public bool AllowMultiMonitoring
        {
            get
            {
                return this.mAllowMultiMonitoring;
            }
            set
            {
                this.mAllowMultiMonitoring = value;
            }
        }

        public override string ToString()
        {
            // "Had" prints DongleLost and "Last" prints only the date part of LastDongleDate.
            return "Has= " + this.HasDongle.ToString() + "; Had= " + this.DongleLost.ToString() + "; Last= " + this.LastDongleDate.Date.ToShortDateString() + "; MM= " + this.AllowMultiMonitoring;
        }
    }
}
