/*
 * Describes one verbose log category and, for categories tied to a session whose instigator runs
 * in another mode of operation, derives a routing key from the instigator's terminal-server host,
 * machine or executable name. The constructor fixes the type and keeps the caller's name as
 * OriginalName. For derived session categories it also appends the key to Name after a colon.
 * GetPath puts the same key as a sub-folder in front of a relative log path, recomputing it from
 * the current Session and host state on each call.
 */
namespace de.syriRia.Diagnostics
{
    using System;
    using System.IO;

    using de.syriRia.Common;

    public class VerboseCategory
    {
        private string mOriginalName;
        private string mName;
        private string mPath;
        private Session mSession;

        /// <summary>
        /// Gets an instance of the VerboseCategory class without contexting, i. e. the default
        /// category independets whether we are in client or in server mode.
        /// </summary>
        public static VerboseCategory Default
        {
            // A new instance on every call, typed Session and bound to whatever session Verboser
            // reports at that moment.
            get { return new VerboseCategory(VerboseCategoryType.Session, "__DEFAULT__", Verboser.CurrentSession); }
        }

        public string OriginalName
        {
            get { return mOriginalName; }
            private set { mOriginalName = value; }
        }

        public string Name
        {
            get { return mName; }
            private set { mName = value; }
        }

        public string PathPrefix
        {
            get { return mPath; }
            private set { mPath = value; }
        }

        public VerboseCategoryType Type
        {
            get { return mType; }
            private set { mType = value; }
        }

        /// <summary>
        /// Name is computed once in the constructor, so setting Session later changes what GetPath
        /// returns but not Name.
        /// </summary>
        public Session Session
        {
            get { return mSession; }
            set { mSession = value; }
        }

        /// <summary>
        /// Returns "" in these cases: no session, a session without instigator, an instigator in
        /// the host's own mode, or any type other than DerivedSession. Otherwise it returns a
        /// relative path: the bare executable name for the same IP address, or machine name joined
        /// with executable name for another address.
        /// </summary>
        private string GetCategoryKey()
        {
            string result = "";
            bool sameOpMode = true;
            bool sameMachine = true;

            if (this.Session != null)
            {
                if (this.Session.Instigator == null)
                {
                    return string.Empty ;
                }

                sameOpMode = (MdApplicationContext.Host.OpMode == this.Session.Instigator.OpMode);
                // The address comparison ignores case and only decides between the bare executable
                // name and the machine-qualified path.
                sameMachine = String.Equals(MdApplicationContext.Host.Information.IPAddress, this.Session.Instigator.IPAddress, StringComparison.OrdinalIgnoreCase);

                if (sameOpMode)
                {
                    // Should not happen. Yet no session processes should be in the chain.
                    // We return empty string to use the default log.
                    return "";
                }
            }
            else
            {
                return "";
            }

            // A terminal-server instigator is placed under its session host name instead of its
            // machine name.
            if (this.Session.Instigator.IsTSSession && (this.Type == VerboseCategoryType.DerivedSession))
            {
                result = Path.Combine(this.Session.Instigator.TSSessionHostName, this.Session.Instigator.ExecutableName);
            }
            else if (this.Type == VerboseCategoryType.DerivedSession)
            {
                if (sameMachine)
                {
                    result = this.Session.Instigator.ExecutableName;
                }
                else
                {
                    result = Path.Combine(this.Session.Instigator.MachineName, this.Session.Instigator.ExecutableName);
                }
            }

            return result;
        }

        /// <summary>
        /// With an empty key relPath is returned unchanged; e.g. key "HOST\app.exe" and relPath
        /// "Net" give "HOST\app.exe\Net".
        /// </summary>
        public string GetPath(string relPath)
        {
            string prefix = null;
            string path = GetCategoryKey();

            if (!string.IsNullOrEmpty(path))
            {
                prefix = Path.Combine(path, relPath);
            }
            else
            {
                prefix = relPath;
            }

            return prefix;
        }

        public VerboseCategory()
            :
            this(VerboseCategoryType.Default, "__DEFAULT__", null)
        {
        }

        public VerboseCategory(string name)
            :
            this(VerboseCategoryType.Default, name, null)
        {
        }

        public VerboseCategory(VerboseCategoryType type, string name)
            :
            this(type, name, null)
        {
        }

        public VerboseCategory(string name, Session session)
            :
            this(VerboseCategoryType.Default, name, session)
        {
        }

        private VerboseCategoryType mType = VerboseCategoryType.Default;

        /// <summary>
        /// A DerivedSession request without session or instigator falls back to Default, so a
        /// derived category always has an instigator to build its key from.
        /// </summary>
        public VerboseCategory(VerboseCategoryType type, string name, Session session)
        {
            if (type == VerboseCategoryType.DerivedSession)
            {
                if ((session == null) || (session.Instigator == null))
                {
                    // We cannot create a session process category
                    type = VerboseCategoryType.Default;
                }
            }

            Session = session;
            Type = type;
            this.OriginalName = (name == null) ? "__Default__" : name;

            // E.g. name "Net" with key "app.exe" yields Name "Net:app.exe"; VerboseWriteLine
            // splits at the colon to fall back to the "Net" log when the derived one is not
            // registered.
            if (type == VerboseCategoryType.DerivedSession)
            {
                string path = GetCategoryKey();
                Name = name + (string.IsNullOrEmpty(path) ? "" : ":" + GetCategoryKey());
            }
            else
            {
                Name = name;
            }
        }
    }
}
