/*
 * Flattens an MdLicense into serializable info objects for display and transfer. MdLicenseInfoBase
 * copies type, names, module code, limit, last valid day and validity, and offers ready-made
 * display strings. MdLicenseInfoHisto adds an activation time and the license key text.
 * MdLicenseInfo adds current usage, registered clients and usability taken from an MdLicenseState.
 * Serialization in both directions goes through Utility.SetObjectData and Utility.GetObjectData.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    [Serializable]
    public class MdLicenseInfoBase : ISerializable
    {
        protected MdLicenseInfoBase()
        { }

        public MdLicenseInfoBase(MdLicense license)
        {
            LicenseType = license.Type;
            Name = license.Name;
            DisplayName = license.DisplayName;
            // The license's Module must be resolved here; a null module throws
            // NullReferenceException.
            ModuleKey = license.Module.Code;
            // A license without a last valid day is stored with MinValidDay, because this DateTime
            // cannot be null.
            LastValidDay = license.LastValidDay ?? MdLicense.MinValidDay;
            MaxLicenses = license.MaxCount;
            // Validity is taken once at construction and does not follow later day changes.
            IsValid = license.IsValid;
        }

        MdLicenseType mLicenseType;
        public MdLicenseType LicenseType
        {
            get{ return mLicenseType; }
            set { mLicenseType = value; }
        }

        public string LicenseTypeDisplay
        {
            get
            {
                // The display setters ignore their value; the text is always derived from the
                // underlying property.
                return LicenseType.ToString();
            }
            set { }
        }

        bool mIsDemo;
        public bool IsDemo
        {
            get { return mIsDemo; }
            set { mIsDemo = value; }
        }

        string mDisplayName;
        public string DisplayName
        {
            // The suffix is appended on each read, so the stored name stays without it; IsDemo is
            // false unless set explicitly.
            get { return mDisplayName + (IsDemo ? " (Demo)" : ""); }
            set { mDisplayName = value; }
        }

        string mShortDisplayName;
        public string ShortDisplayName
        {
            get { return mShortDisplayName; }
            set { mShortDisplayName = value; }
        }

        string mName;
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        short mModuleKey;
        public short ModuleKey
        {
            get { return mModuleKey; }
            set { mModuleKey = value; }
        }

        int mMaxLicenses;
        public int MaxLicenses
        {
            get { return mMaxLicenses; }
            set { mMaxLicenses = value; }
        }

        public string MaxLicensesDisplay
        {
            get
            {
                // Only counting licenses show a number; all other types show N/A.
                if (!LicenseType.Matches(MdLicenseCategory.Counting))
                {
                    return "N/A";
                }
                return MaxLicenses.ToString();
            }
            set { }
        }

        bool mIsValid;
        public bool IsValid
        {
            get
            {
                return mIsValid;
            }
            set
            {
                mIsValid = value;
            }
        }

        DateTime mLastValidDay;
        public DateTime LastValidDay
        {
            get { return mLastValidDay; }
            set { mLastValidDay = value; }
        }

        public string LastValidDayDisplay
        {
            get
            {
                // Only an exact MaxValidDay is shown as unbegrenzt; every other value, MinValidDay
                // included, is printed as a short date.
                if (LastValidDay == MdLicense.MaxValidDay)
                {
                    return "unbegrenzt";
                }
                return LastValidDay.ToShortDateString();
            }
            set { }
        }

        public MdLicenseInfoBase(SerializationInfo info, StreamingContext context)
        {
            // Fields are restored through Utility.SetObjectData, matching GetObjectData below.
            Utility.SetObjectData(this, info, context);
        }

        /// <summary>
        /// Objekt in SerializationInfo für das Serialisieren speichern
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utility.GetObjectData(this, info, context);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class MdLicenseInfoHisto : MdLicenseInfoBase
    {
        public MdLicenseInfoHisto()
        {}

        /// <summary>
        /// Base fields come from the license; the activation time and the key text are supplied by
        /// the caller.
        /// </summary>
        public MdLicenseInfoHisto(MdLicense license, DateTime activation, string licenseKey)
            :base(license)
        {
            Activation = activation;
            LicenseKey = licenseKey;
        }

        DateTime mActivation;
        
        public DateTime Activation
        {
            get { return mActivation; }
            set { mActivation = value; }
        }

        string mLicenseKey;
        public string LicenseKey
        {
            get { return mLicenseKey; }
            set { mLicenseKey = value; }
        }

        protected MdLicenseInfoHisto(SerializationInfo info, StreamingContext context):
        base(info, context)
        {
            Utility.SetObjectData(this, info, context);
        }
    }
    
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class MdLicenseInfo : MdLicenseInfoBase
    {
        List<string> mAffectedKeys = new List<string>();

        public List<string> AffectedKeys
        {
            get { return mAffectedKeys; }
            set { mAffectedKeys = value; }
        }

        DateTime mLastActivation;
        public DateTime LastActivation
        {
            get { return mLastActivation; }
            set { mLastActivation = value; }
        }

        public string LastActivationDisplay
        {
            get
            {
                return LastActivation.ToShortDateString();
            }
            set { }
        }

        bool mIsUseable;
        public bool IsUseable
        {
            get { return mIsUseable; }
            set { mIsUseable = value; }
        }

        List<MdLicenseAccessKey> mRegisteredClients;
        public List<MdLicenseAccessKey> RegisteredCients
        {
            get { return mRegisteredClients; }
            set { mRegisteredClients = value; }
        }

        int mUsedLicenses;
        public int UsedLicenses
        {
            get { return mUsedLicenses; }
            set { mUsedLicenses = value; }
        }

        List<MdLicenseAccessKey> mUsedClients;
        public List<MdLicenseAccessKey> UsedClients
        {
            get { return mUsedClients; }
            set { mUsedClients = value; }
        }

        public MdLicenseInfo()
        { }

        public MdLicenseInfo(MdLicense license, MdLicenseState state)
            :base(license)
        {
            // A license that has never been activated reports MinValidDay as its last activation.
            LastActivation = license.ActivationDay ?? MdLicense.MinValidDay;
            // The affected-keys and registered-clients lists are the license's own list objects,
            // not copies, so changes made through either side show in both.
            AffectedKeys = license.AffectedKeys;
            // Count is a snapshot of distinct keys holding a seat, not of running processes.
            UsedLicenses = license.Count;
            RegisteredCients = license.RegisteredClients;
            UsedClients = new List<MdLicenseAccessKey>();
            if (license.UsedClients != null)
            {
                // Keys only: several processes under one key give a single entry here.
                foreach (MdLicenseAccessKey accesskey in license.UsedClients.Keys)
                {
                    UsedClients.Add(accesskey);
                }
            }
            // Asking the state may trigger a full revalidation if its tables are stale.
            IsUseable = state.IsUseable(license);
        }

        protected MdLicenseInfo(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
            Utility.SetObjectData(this, info, context);
        }
    }
}
