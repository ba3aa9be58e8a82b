/*
 * Defines the catalogue types that licenses are checked against. MdModule ties a module code,
 * names, client, license type and license root to option dependencies keyed by MdOption, plus
 * extension modules with optional counts. MdOptionDependency names an option and the license roots
 * it requires, which MdLicenses.CanActivate resolves through FindLicense. MdLicenseType wraps
 * MdLicenseCategory flags, and each of its Matches helpers tests that all requested bits are
 * present. MdOption packs its function code and its own code into one integer key.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public class MdModule : IEnumerable<MdOptionDependency>
    {
        private MdLicenseType mType;
        private string mClient;
        private short mCode;
        private bool mSelectable;
        private string mDisplayName;
        private string mSelectionName;
        private string mShortDisplayName;
        private MdLicenseRoot mLicenseRoot;
        /// <summary>
        /// Keyed by MdOption instances. MdOption does not override Equals or GetHashCode, so two
        /// options with the same code but different instances are separate keys.
        /// </summary>
        private Dictionary<MdOption, MdOptionDependency> mParts;
        private List<MdModuleExtension> mExtensions;

        public MdLicenseType Type
        {
            get { return mType; }
            set { mType = value; }
        }
        public string Client
        {
            get { return mClient; }
            set { mClient = value; }
        }
        public short Code
        {
            get { return mCode; }
        }
        public bool Selectable
        {
            get { return mSelectable; }
            set { mSelectable = value; }
        }
        public String DisplayName
        {
            get { return mDisplayName; }
            private set { mDisplayName = value; }
        }
        public String SelectionName
        {
            get { return mSelectionName; }
            private set { mSelectionName = value; }
        }
        public String ShortDisplayName
        {
            get { return mShortDisplayName; }
            private set { mShortDisplayName = value; }
        }
        public MdLicenseRoot LicenseRoot
        {
            get { return mLicenseRoot; }
            set { mLicenseRoot = value; }
        }
        private Dictionary<MdOption, MdOptionDependency> Parts
        {
            get
            {
                // Created on first access, so modules built without parts never allocate the
                // dictionary unless it is read.
                if (mParts == null)
                {
                    mParts = new Dictionary<MdOption, MdOptionDependency>();
                }
                return mParts;
            }
        }
        public List<MdModuleExtension> Extensions
        {
            get
            {
                if (mExtensions == null)
                {
                    mExtensions = new List<MdModuleExtension>();
                }
                return mExtensions;
            }
        }
        public void Add(MdOptionDependency part)
        {
            // Dictionary.Add throws ArgumentException when the same option instance is added
            // twice.
            Parts.Add(part.Option, part);
        }
        public bool Contains(MdOptionDependency part)
        {
            return Contains(part.Option);
        }
        public bool Contains(MdOption option)
        {
            return Parts.ContainsKey(option);
        }
        /// <summary>
        /// Each AddModule overload returns this so calls can be chained; duplicates are not checked
        /// and are appended again.
        /// </summary>
        public MdModule AddModule(MdModule module, short count)
        {
            Extensions.Add(new MdModuleExtension(module, count));
            return this;
        }
        public MdModule AddModule(MdModule module)
        {
            Extensions.Add(new MdModuleExtension(module));
            return this;
        }
        public MdModule AddModule(MdModuleExtension ext)
        {
            Extensions.Add(ext);
            return this;
        }
        /// <summary>
        /// Returns null for an option that is not part of this module instead of throwing like the
        /// dictionary indexer would.
        /// </summary>
        public MdOptionDependency this[MdOption option]
        {
            get
            {
                if (Parts.ContainsKey(option))
                {
                    return Parts[option];
                }
                return null;
            }
        }
        public int Count
        {
            get { return Parts.Count; }
        }
        /// <summary>
        /// Parts may be omitted or passed as null. Duplicate option instances among them make the
        /// constructor throw ArgumentException.
        /// </summary>
        public MdModule(MdLicenseType type,
                        short code,
                        bool selectable,
                        string shortDisplayName,
                        string displayName,
                        string selectionName,
                MdLicenseRoot licenseRoot,
                string client,
                params MdOptionDependency[] parts)
        {
            mType = type;
            mCode = code;
            mSelectable = selectable;
            mShortDisplayName = shortDisplayName;
            mDisplayName = displayName;
            mSelectionName = selectionName;
            mLicenseRoot = licenseRoot;
            mClient = client;
            if (parts != null)
            {
                foreach (MdOptionDependency part in parts)
                {
                    Parts.Add(part.Option, part);
                }
            }
        }
        public bool AffectsClient(string client)
        {
            // Plain string equality, so a module with a null client matches only a null argument.
            return Client == client;
        }
        #region IEnumerable<MdOptionDependency> Members

        public IEnumerator<MdOptionDependency> GetEnumerator()
        {
            // Yields in the dictionary's enumeration order, which is not guaranteed to match the
            // order in which parts were added.
            foreach (MdOptionDependency part in Parts.Values)
            {
                yield return part;
            }
        }

        #endregion
        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
    /// <summary>
    /// Links an extension module to an optional count; the single-argument constructor leaves Count
    /// null.
    /// </summary>
    public class MdModuleExtension
    {
        private MdModule mModule;
        private short? mCount;
        public MdModule Module
        {
            get { return mModule; }
            private set { mModule = value; }
        }
        public short? Count
        {
            get { return mCount; }
            set { mCount = value; }
        }
        public MdModuleExtension(MdModule module)
            : this(module, null)
        {
        }
        public MdModuleExtension(MdModule module, short? count)
        {
            this.Module = module;
            this.Count = count;
        }
    }
    /// <summary>
    /// An option together with the license roots that must be licensed for it. An empty root list
    /// means the option needs nothing beyond the license itself.
    /// </summary>
    public class MdOptionDependency
    {
        private MdOption mOption;
        private MdLicenseRoot[] mLicenseRoots;

        public MdOption Option
        {
            get { return mOption; }
            set { mOption = value; }
        }
        public MdLicenseRoot[] LicenseRoots
        {
            get
            {
                // The single-argument constructor passes null for the params array, so this lazy
                // fallback guarantees callers such as FindLicense always get an array.
                if (mLicenseRoots == null)
                {
                    mLicenseRoots = new MdLicenseRoot[0];
                }
                return mLicenseRoots;
            }
            private set { mLicenseRoots = value; }
        }
        public MdOptionDependency(MdOption option)
            : this(option, null)
        {
        }
        public MdOptionDependency(MdOption option, params MdLicenseRoot[] licenseRoots)
            : base()
        {
            this.Option = option;
            this.LicenseRoots = licenseRoots;
        }
    }

    [Serializable()]
    public struct MdLicenseType
    {
        /// <summary>
        /// Predefined flag combinations. The constructor is private, so besides these only
        /// default(MdLicenseType), with no category bits, can exist.
        /// </summary>
        public static MdLicenseType Default = new MdLicenseType(MdLicenseCategory.None);
        public static MdLicenseType DefaultSatellite = new MdLicenseType(MdLicenseCategory.Satellite);
        public static MdLicenseType Combining = new MdLicenseType(MdLicenseCategory.Combination);
        public static MdLicenseType AllowConnection = new MdLicenseType(
            MdLicenseCategory.Connection | MdLicenseCategory.Counting | MdLicenseCategory.Increasing);
        public static MdLicenseType AllowConnectionSatellite = new MdLicenseType(
            MdLicenseCategory.Connection | MdLicenseCategory.Counting | MdLicenseCategory.Increasing | MdLicenseCategory.Satellite);
        public static MdLicenseType ConnectionExtension = new MdLicenseType(
            MdLicenseCategory.Connection | MdLicenseCategory.LicenseExtension | MdLicenseCategory.Increasing);
        public static MdLicenseType ConnectionUpgrade = new MdLicenseType(
            MdLicenseCategory.Connection | MdLicenseCategory.Counting | MdLicenseCategory.Increasing | MdLicenseCategory.ReplacesModule);
        public static MdLicenseType CountingUnbound = new MdLicenseType(
            MdLicenseCategory.Counting | MdLicenseCategory.Increasing);
        public static MdLicenseType CountingBound = new MdLicenseType(
            MdLicenseCategory.Counting | MdLicenseCategory.Bound | MdLicenseCategory.Increasing);
        public static MdLicenseType CountingStrictlyBound = new MdLicenseType(
            MdLicenseCategory.Counting | MdLicenseCategory.Bound | MdLicenseCategory.StrictlyBound | MdLicenseCategory.Increasing);
        public static MdLicenseType SatelliteConnection =
            new MdLicenseType(
            MdLicenseCategory.Connection | MdLicenseCategory.Counting | MdLicenseCategory.Bound | MdLicenseCategory.StrictlyBound | 
            MdLicenseCategory.System | MdLicenseCategory.Satellite);
        public static MdLicenseType DicomDeviceCountingAbsoulte =
            new MdLicenseType(MdLicenseCategory.Counting | MdLicenseCategory.DicomDevice);
        public static MdLicenseType DicomDeviceCountingModuleDependedAbsolute =
            new MdLicenseType(MdLicenseCategory.Counting | MdLicenseCategory.ModuleDepended | MdLicenseCategory.DicomDevice);
        public static MdLicenseType DefaultModuleDepended =
            new MdLicenseType(MdLicenseCategory.ModuleDepended);
        public static MdLicenseType AllowConnectionNoBasisAbsolute =
            new MdLicenseType(MdLicenseCategory.Counting | MdLicenseCategory.ConnectionNonBasis | MdLicenseCategory.ModuleDepended);
        public static MdLicenseType CountingCombiningAbsolute =
            new MdLicenseType(MdLicenseCategory.Counting | MdLicenseCategory.Combination);
        private MdLicenseCategory mCategory;

        public MdLicenseCategory UnderlyingCategories
        {
            get { return mCategory; }
        }
        private MdLicenseType(MdLicenseCategory category)
        {
            this.mCategory = category;
        }

        public bool DoAllowConnectionNonBasis
        {
            get { return this.Matches(MdLicenseCategory.ConnectionNonBasis); }
        }
        public bool IsModuleDepended
        {
            get { return this.Matches(MdLicenseCategory.ModuleDepended); }
        }
        public bool IsDicomDevice
        {
            get { return this.Matches(MdLicenseCategory.DicomDevice); }
        }
        public bool DoAllowConnection
        {
            get { return this.Matches(MdLicenseCategory.Connection); }
        }
        public bool IsCounting
        {
            get { return this.Matches(MdLicenseCategory.Counting); }
        }
        public bool IsBound
        {
            get { return this.Matches(MdLicenseCategory.Bound); }
        }
        public bool IsStrictlyBound
        {
            // Requires both bits, so a type carrying StrictlyBound without Bound does not count as
            // strictly bound.
            get { return this.Matches(MdLicenseCategory.Bound | MdLicenseCategory.StrictlyBound); }
        }
        public bool Matches(MdLicenseCategory category)
        {
            // Subset test. AllowConnection (Connection, Counting, Increasing) matches Counting but
            // not Counting with Bound, and None is matched by every type.
            return (mCategory & category) == category;
        }
        public bool Matches(MdLicenseType template)
        {
            // CountingBound matches the template CountingUnbound, because Counting and Increasing
            // are both contained in Counting, Bound and Increasing.
            return (mCategory & template.mCategory) == template.mCategory;
        }
        public bool MatchesAll(params MdLicenseType[] types)
        {
            // The requested categories are ORed together first; an empty argument list leaves None
            // and so yields true.
            MdLicenseCategory temp = MdLicenseCategory.None;
            foreach (MdLicenseType otherType in types)
            {
                temp |= otherType.mCategory;
            }
            return (mCategory & temp) == temp;
        }
        public bool MatchesAny(params MdLicenseType[] types)
        {
            // True as soon as one type is fully contained. An empty list yields false, and a list
            // that includes Default yields true.
            foreach (MdLicenseType otherType in types)
            {
                if ((mCategory & otherType.mCategory) == otherType.mCategory)
                {
                    return true;
                }
            }
            return false;
        }
        public bool MatchesAll(params MdLicenseCategory[] categories)
        {
            MdLicenseCategory temp = MdLicenseCategory.None;
            foreach (MdLicenseCategory otherCategory in categories)
            {
                temp |= otherCategory;
            }
            return (mCategory & temp) == temp;
        }
        /// <summary>
        /// Same test per single category; passing MdLicenseCategory.None among the arguments always
        /// makes it true.
        /// </summary>
        public bool MatchesAny(params MdLicenseCategory[] categories)
        {
            foreach (MdLicenseCategory otherCategory in categories)
            {
                if ((mCategory & otherCategory) == otherCategory)
                {
                    return true;
                }
            }
            return false;
        }
        public override string ToString()
        {
            // Returns the enum's flag text, for example a comma-separated list of the set category
            // names.
            return this.UnderlyingCategories.ToString();
        }
    }
    public class MdOption
    {
        private short mCode;
        private string mName;
        private MdOption mDependOn;
        private MdFunction mFunction;

        /// <summary>
        /// The function's code occupies the upper 16 bits and the option code the lower ones:
        /// function 3 and code 5 give 3 shifted left by 16, ORed with 5, which is 196613. Without a
        /// function the key is 0.
        /// </summary>
        public int Key
        {
            get
            {
                if (Function != null)
                {
                    return (Function.Code << 16) | (int)Code;
                }
                return 0;
            }
        }
        public static short FunctionFromKey(int key)
        {
            // Arithmetic shift back down: 196613 shifted right by 16 gives 3.
            return (short)(key >> 16);
        }
        public static short OptionFromKey(int key)
        {
            // Masks the low 16 bits: 196613 masked with 65535 gives 5. Values above 32767 wrap
            // negative in the short cast, for example 40000 becomes -25536.
            return (short)(key & 65535);
        }
        public short Code
        {
            get { return mCode; }
        }
        public string Name
        {
            get { return mName; }
        }
        public MdOption DependsOn
        {
            get { return mDependOn; }
            set { mDependOn = value; }
        }
        public MdFunction Function
        {
            get { return mFunction; }
            // Assigned internally after construction, so Key stays 0 until a function has been
            // set.
            internal set { mFunction = value; }
        }
        public MdOption(short code, string name)
            : this(code, name, null)
        {
        }
        public MdOption(short code, string name, MdOption depends)
        {
            this.mCode = code;
            this.mName = name;
            this.mDependOn = depends;
        }
        public override string ToString()
        {
            // Function is dereferenced here, so ToString requires the function to be set; the
            // result is formatted as function, name and code in brackets.
            return String.Format("{0}.{1}[{2}]", Function.ToString(), Name, Code.ToString());
        }
    }
}
