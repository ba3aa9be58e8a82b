/*
 * Maps product versions onto System.Version and back. MdVersion decodes the third component:
 * hotfix in its last two digits, service pack in the hundreds digit and revision above that, where
 * service pack 9 marks a beta of the next revision; the build number comes from the fourth
 * component. The static Create helpers encode the same layout, comparison and equality go through
 * the wrapped System.Version, and RevisionString turns the decoded fields into display text.
 * MdVersionDependency is a plain record pairing an application and its version with a dependent
 * application and the version it requires.
 */
using System;
using System.Text;

namespace de.syriRia.Common
{
    [Serializable]
    public class MdVersion
    {
        #region "fields"
        private MdUpdateType mUpdateType;
        private int mRevision;
        private int mServicePack;
        private int mHotFix;
        private bool mBeta;
        private int mBuild;
        /// <summary>
        /// Wrapped System.Version; equality, ordering and hashing use only this value.
        /// </summary>
        private Version mVersion;
        #endregion

        #region "properties"

        public MdUpdateType UpdateType
        {
            get { return mUpdateType; }
            set { mUpdateType = value; }
        }
        /// <summary>
        /// Hauptversionsummer
        /// </summary>
        public int Revision
        {
            get { return mRevision; }
            private set { mRevision = value; }
        }
        public int ServicePack
        {
            get { return mServicePack; }
            private set { mServicePack = value; }
        }
        public int HotFix
        {
            get { return mHotFix; }
            private set { mHotFix = value; }
        }
        public bool Beta
        {
            get { return mBeta; }
            private set { mBeta = value; }
        }

        public int Build
        {
            get { return mBuild; }
            private set { mBuild = value; }
        }
        /// <summary>
        /// Publicly settable, but assigning it does not re-run Init, so Revision, ServicePack,
        /// HotFix, Beta and Build keep the values decoded earlier.
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }
        #endregion


        private MdVersion() { }

        /// <summary>
        ///pass updateType, revision, servicePack and hotFix where they make sense
        // insert 0 where they don't
        /// </summary>
        /// <param name="updateType"></param>
        /// <param name="revision"></param>
        /// <param name="servicePack"></param>
        /// <param name="hotFix"></param>
        private void Init(MdUpdateType updateType, int revision, int servicePack, int hotFix, bool beta, int build, Version version)
        {
            this.UpdateType = updateType;
            this.Revision = revision;
            this.ServicePack = servicePack;
            this.HotFix = hotFix;
            this.Beta = beta;
            this.Version = version;
            this.Build = build;
        }

        /// <summary>
        /// Parses with the System.Version string constructor, so a null or malformed string throws
        /// there.
        /// </summary>
        public MdVersion(string version) : this(new Version(version)) { }


        /// <summary>
        /// A third component below 6000 is taken as the older scheme: Revision is fixed at 6, there
        /// is no service pack or hotfix, Build is set to the third component, and UpdateType stays
        /// at its default value. A version with only two components has Build -1 and lands here
        /// too.
        /// </summary>
        private void Init(Version version)
        {

            int value = version.Build;
            if (version.Build <6000)
            {
                this.Beta = false;
                this.Revision = 6;
                this.ServicePack = 0;
                this.HotFix = 0;
                this.Build = version.Build;
                this.Version = version;
            }
            else
            {
                // Build is taken from the fourth component on this path.
                this.Build = version.Revision;
                // Example 2.0.7105.30: HotFix is 5, then 71 leaves ServicePack 1, then Revision 7,
                // with Build 30 and UpdateType HotFix. If the fourth component is absent,
                // version.Revision is -1, so Build becomes -1.
                this.HotFix = value % 100;
                value /= 100;
                this.ServicePack = (value % 10);
                value /= 10;
                this.Revision = value;
                // Service pack digit 9 marks a beta of the next revision: 2.0.7902.40 decodes to
                // Revision 8, ServicePack 0, HotFix 2, Beta true. Because 7902 is below 8000,
                // betas sort below the release they precede.
                if (this.ServicePack == 9)
                {
                    this.ServicePack = 0;
                    this.Revision+=1;
                    this.Beta = true;
                }
               

                // The lowest nonzero part decides the kind; a beta with HotFix 0 gets Revision.
                if (HotFix > 0)
                {
                    this.UpdateType = MdUpdateType.HotFix;
                }
                else if (ServicePack > 0)
                {
                    this.UpdateType = MdUpdateType.ServicePack;
                }
                else
                {
                    this.UpdateType = MdUpdateType.Revision;

                }
                this.Version = version;
            }
            

        }
        public MdVersion(Version version)
        {
            Init(version);
        }

        #region CreateHelper

        /// <summary>
        /// Erzeugt eine Versionsobjekt mit der Revision und dem Build.
        /// </summary>
        /// <param name="revision"></param>
        /// <param name="build"></param>
        /// <returns></returns>
        public static MdVersion CreateRevision(int revision, int build)
        {
            // The revision goes to the thousands of the third component and build to the fourth,
            // e.g. (7, 12) gives 2.0.7000.12. The fourth component is decoded back into Build.
            return new MdVersion(new Version(2, 0, revision * 1000, build));
        }

        public static MdVersion CreateRevisionBeta(int revision, int build)
        {
            return CreateRevisionBeta(revision, 0, build);
        }
        /// <summary>
        /// Encodes a beta as service pack 9 of the previous revision, with count in the hotfix
        /// digits: (8, 2, 40) becomes 2.0.7902.40, which shows as R8 Beta 3 (Build: 40).
        /// </summary>
        public static MdVersion CreateRevisionBeta(int revision, int count, int build)
        {
            return CreateHotFix(revision - 1, 9, count, build);
        }

        /// <summary>
        /// Erzeugt eine Versionsobjekt mit der Revision, dem Servicepack (SP) und dem Build.
        /// </summary>
        /// <param name="revision"></param>
        /// <param name="servicePack"></param>
        /// <param name="build"></param>
        /// <returns></returns>
        public static MdVersion CreateServicePack(int revision, int servicePack, int build)
        {
            // (6, 1, 0) gives 2.0.6100.0, the threshold RevisionString uses.
            return new MdVersion(new Version(2, 0, revision * 1000 + servicePack * 100, build));
        }

        /// <summary>
        /// Erzeugt eine Versionsobjekt mit der Revision, dem Servicepack (SP), dem Hotfix (HF) und dem Build.
        /// </summary>
        /// <param name="revision"></param>
        /// <param name="servicePack"></param>
        /// <param name="hotFix"></param>
        /// <param name="build"></param>
        /// <returns></returns>
        public static MdVersion CreateHotFix(int revision, int servicePack, int hotFix, int build)
        {
            // servicePack has to stay within 0 to 9 and hotFix within 0 to 99, or the digits spill
            // into the next field: CreateHotFix(7, 0, 105, 0) gives 7105, which decodes as SP 1
            // Hotfix 5.
            return new MdVersion(new Version(2, 0, revision * 1000 + servicePack * 100 + hotFix, build));
        }

        #endregion

        #region "operators"

        /// <summary>
        /// null maps to null in both directions; otherwise the wrapped Version reference is
        /// returned as is.
        /// </summary>
        public static explicit operator Version(MdVersion version)
        {
            if (version == null)
            {
                return null;
            }
            return version.Version;
        }
        public static explicit operator MdVersion(Version version)
        {
            if (version == null)
            {
                return null;
            }
            return new MdVersion(version);
        }

        /// <summary>
        /// Casting to object avoids calling this operator recursively; two nulls are equal and one
        /// null is not, and otherwise the wrapped Versions are compared by value.
        /// </summary>
        public static bool operator ==(MdVersion v1, MdVersion v2)
        {
            if ((object)v1 == null && (object)v2 == null)
            {
                return true;
            }
            if ((object)v1 == null || (object)v2 == null)
            {
                return false;
            }
            return v1.Version == v2.Version;
        }
        public static bool operator !=(MdVersion v1, MdVersion v2)
        {
            return !(v1 == v2);
        }

        /// <summary>
        /// The ordering operators reject null operands with ArgumentNullException, unlike ==, which
        /// accepts them; the null checks use the overloaded == above.
        /// </summary>
        public static bool operator <(MdVersion v1, MdVersion v2)
        {
            if (v1 == null)
            {
                throw new ArgumentNullException("v");
            }
            if (v2 == null)
            {
                throw new ArgumentNullException("v2");
            }
            return v1.Version < v2.Version;
        }
        public static bool operator <=(MdVersion v1, MdVersion v2)
        {
            if (v1 == null)
            {
                throw new ArgumentNullException("v");
            }
            if (v2 == null)
            {
                throw new ArgumentNullException("v2");
            }
            return v1.Version <= v2.Version;
        }

        public static bool operator >(MdVersion v1, MdVersion v2)
        {
            if (v1 == null)
            {
                throw new ArgumentNullException("v");
            }
            if (v2 == null)
            {
                throw new ArgumentNullException("v2");
            }
            return v1.Version > v2.Version;
        }
        public static bool operator >=(MdVersion v1, MdVersion v2)
        {
            if (v1 == null)
            {
                throw new ArgumentNullException("v");
            }
            if (v2 == null)
            {
                throw new ArgumentNullException("v2");
            }
            return v1.Version >= v2.Version;
        }
        #endregion

        #region "base implementations"

        /// <summary>
        /// Delegates to ==, so Equals and GetHashCode both rest on the wrapped Version.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is MdVersion) && (this == (obj as MdVersion));
        }

        public override int GetHashCode()
        {
            return this.Version.GetHashCode();
        }
        public override string ToString()
        {
            // The V2.0 prefix is fixed and does not read the Version's major and minor components.
            return string.Format("V2.0 {0}", RevisionString);

        }

        #endregion

        /// <summary>
        /// Erstellt einen String im Format "RXX (SP X) (Hotfix X) (Build: 34 5000)" 
        /// </summary>
        /// <returns></returns>
        public string RevisionString
        {
            get
            {
                StringBuilder revision = new StringBuilder();
                // Versions below 2.0.6100.0 show only a resource string formatted with the third
                // component, as 2.0.6000.5 does.
                if (this < CreateServicePack(6, 1, 0))
                {
                    revision.Append(ResourceManager.GetResourceString("str185VersionBuild", this.Version.Build));
                }
                else
                {
                    // Otherwise the text is built from the decoded fields: 2.0.7105.30 gives R7 SP
                    // 1 Hotfix 5 (Build: 30).
                    revision.Append("R").Append(this.Revision.ToString());
                    if (Beta)
                    {
                        revision.Append(" Beta");
                        if (this.HotFix > 0)
                        {
                            // The displayed beta number is HotFix + 1, so count 0 shows plain Beta
                            // and count 1 shows Beta 2.
                            revision.Append(string.Format(" {0}", this.HotFix + 1));
                        }
                    }
                    else
                    {
                        if (this.ServicePack > 0)
                        {
                            revision.Append(" SP ").Append(this.ServicePack.ToString());
                        }
                        if (this.HotFix > 0)
                        {
                            revision.Append(" Hotfix ").Append(this.HotFix.ToString());
                        }
                    }

                    // A build of 0, or -1 when there is no fourth component, is left out.
                    if (Build > 0)
                    {
                        revision.Append(string.Format(" (Build: {0})", this.Build));
                    }
                }

                return revision.ToString();
            }
        }
    }

    /// <summary>
    /// Plain holder; nothing here checks the version against the required one.
    /// </summary>
    public class MdVersionDependency
    {
        private string mApplication;
        private MdVersion mVersion;
        private string mDependentApplication;
        private MdVersion mRequiredVersion;
        public string Application
        {
            get { return mApplication; }
            set { mApplication = value; }
        }
        public MdVersion Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }
        public string DependentApplication
        {
            get { return mDependentApplication; }
            set { mDependentApplication = value; }
        }
        public MdVersion RequiredVersion
        {
            get { return mRequiredVersion; }
            set { mRequiredVersion = value; }
        }
        public MdVersionDependency(string application, MdVersion version, string dependentApplication, MdVersion requiredVersion)
        {
            this.Application = application;
            this.Version = version;
            this.DependentApplication = dependentApplication;
            this.RequiredVersion = requiredVersion;
        }
    }
}
