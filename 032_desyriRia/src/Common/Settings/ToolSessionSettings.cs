/*
 * Holds the settings of one tool session: a product key, import and export files, line-length and
 * wrapping options for the description and short report, a session user, a client command line and
 * a UDP request address. The public properties carry localized category, name and description
 * attributes so they can be edited in a property grid. The fields are persisted through runtime
 * serialization. The displayed company name is not stored; it is looked up from ProductKey in the
 * Firmen map, and setting it looks the key up again in reverse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing.Printing;
using de.syriRia.Common.Design;

namespace de.syriRia.Common.Settings
{
    /// <summary>
    /// Fields marked OptionalField can be missing from older serialized data without failing
    /// deserialization. Because deserialization runs no constructor or field initializer, such
    /// missing fields keep the type defaults (false, 0 or null) rather than the initializer values
    /// below.
    /// </summary>
    [Serializable]
    public class ToolSessionSettings : ICloneable
    {
        #region "private members"
        /// <summary>
        /// Optional field, so data saved before it existed still loads, with the value false.
        /// </summary>
        [OptionalField()]
        private bool mIsOleInterface;
        /// <summary>
        /// Mindestzeilen laenge fuer die Beschreibung
        /// </summary>
        private const int MIN_LINE_DESCRIPTION = 30;

        [OptionalField()]
        private bool mWrapLinesDescription;

        /// <summary>
        /// Lower bound that the MaxLineLengthShortReport setter enforces, in the same way that
        /// MIN_LINE_DESCRIPTION bounds MaxLineLengthDescription.
        /// </summary>
        private const int MIN_LINE_SHORT_REPORT = 30;

        [OptionalField()]
        private bool mWrapLinesShortReport;

        private string mProductKey;
        private string mImportFile;
        private string mExportFile;
        [OptionalField()]
        private string mWLExportFile;
        [OptionalField()]
        private bool mDelayWrite;
        private string mSessionUser;
        private string mClientCommandLine;
        private string mToolRequestUDPAddress;
        private int mToolRequestUDPPort;
        private bool mDeleteAfterRead = false;
        /// <summary>
        /// Not persisted. Only the Firma setter writes it, and the Firma getter never reads it,
        /// because the shown name is always rebuilt from mProductKey.
        /// </summary>
        [NonSerialized()]
        private string mFirma;
        /// <summary>
        /// Not persisted, so it is null after deserialization until a caller assigns it. While it
        /// is null, Firma falls back to the raw product key.
        /// </summary>
        [NonSerialized()]
        private Dictionary<string, string> mFirmen;

        /// <summary>
        /// New instances write the short report by default.
        /// </summary>
        [OptionalField()]
        private bool mWriteShortReport = true;

        [OptionalField()]
        private int mMaxLineLengthDescription = 50;

        [OptionalField()]
        private int mMaxLineLengthShortReport = 50;

        #endregion

        #region "Constructors"
        public ToolSessionSettings()
        {
        }

        /// <summary>
        /// Sets only the product key. All other fields keep their initializers or type defaults.
        /// </summary>
        public ToolSessionSettings(string productKey)
        {
            mProductKey = productKey;
        }
        #endregion

        #region "properties"
        /// <summary>
        /// Hidden from the property grid. The key is edited indirectly through Firma.
        /// </summary>
        [Browsable(false)]
        public string ProductKey 
        {
            get { 
                return mProductKey; }
            set { mProductKey = value; }
        }
                
        /// <summary>
        /// Maps product key to company name, and Firma reads it in both directions. The setter
        /// stores the given dictionary reference, and Clone shares that reference between the copy
        /// and the original.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> Firmen {
            get { return mFirmen ; }
            set { mFirmen = value ; }
        }

        [
        LCategory("strAttCategoryOLE"),
        LDisplayName("strAttToolSessonSettingsIsOleInterfaceName"),
        LDescription("strAttToolSessonSettingsIsOleInterfaceDesc")
        ]
        public bool IsOleInterface
        {
            get { return mIsOleInterface; }
            set { mIsOleInterface = value; }
        }

        /// <summary>
        /// <para>Kurzbericht schreiben</para>
        /// </summary>
        [
        LCategory("strAttCategoryShortReport"),
        LDisplayName("strAttToolSessonSettingsWriteShortRepName"),
        LDescription("strAttToolSessonSettingsWriteShortRepDesc")
        ]
        public bool WriteShortRep
        {
            get { return mWriteShortReport; }
            set { mWriteShortReport = value; }
        }

        /// <summary>
        /// <para>max. Laenge fuer eine Zeile (Beschreibungsfenster)</para>
        /// </summary>
        [
        LCategory("strAttCategoryDescription"),
        LDisplayName("strAttToolSessonSettingsMaxLineLengthDescriptionName"),
        LDescription("strAttToolSessonSettingsMaxLineLengthDescriptionDesc")
        ]
        public int MaxLineLengthDescription
        {
            get { return mMaxLineLengthDescription; }
            // Values below the minimum are raised to it: 20 is stored as 30, and 80 is stored as
            // 80. The getter returns the field unchanged.
            set { mMaxLineLengthDescription = (value >= MIN_LINE_DESCRIPTION) ? value : MIN_LINE_DESCRIPTION; }
        }



        /// <summary>
        /// <para>Zeilenumbrueche im Beschreibungsfenster</para>
        /// </summary>
        [
        LCategory("strAttCategoryDescription"),
        LDisplayName("strAttToolSessonSettingsWrapLinesDescriptionName"),
        LDescription("strAttToolSessonSettingsWrapLinesDescriptionDesc")
        ]
        public bool WrapLinesDescription
        {
            get { return mWrapLinesDescription; }
            set { mWrapLinesDescription = value; }
        }

        /// <summary>
        /// <para>max. Laenge fuer eine Zeile (Kurzbericht)</para>
        /// </summary>
        [
        LCategory("strAttCategoryShortReport"),
        LDisplayName("strAttToolSessonSettingsMaxLineLengthShortReportName"),
        LDescription("strAttToolSessonSettingsMaxLineLengthShortReportDesc")
        ]
        public int MaxLineLengthShortReport
        {
            get { return mMaxLineLengthShortReport; }
            // Same clamp with MIN_LINE_SHORT_REPORT: 10 becomes 30, and 45 stays 45.
            set { mMaxLineLengthShortReport = (value >= MIN_LINE_SHORT_REPORT) ? value : MIN_LINE_SHORT_REPORT; }
        }

        /// <summary>
        /// <para>Zeilenumbrueche im Kurzbericht</para>
        /// </summary>
        [
        LCategory("strAttCategoryShortReport"),
        LDisplayName("strAttToolSessonSettingsWrapLinesShortReportName"),
        LDescription("strAttToolSessonSettingsWrapLinesShortReportDesc")
        ]
        public bool WrapLinesShortReport
        {
            get { return mWrapLinesShortReport; }
            set { mWrapLinesShortReport = value; }
        }

        /// <summary>
        /// The FileNameEditor attribute gives the grid a file picker for this path.
        /// </summary>
        [
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSessonSettingsImportFileDisplayName"),
        LDescription("strAttToolSessonSettingsImportFileDescription"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor)),
        LFolderLocation("strAttToolSessionSettingsImportFileLocation", true)
        ]
        public string ImportFile
        {
            get { return mImportFile; }
            set { mImportFile = value; }
        }

        /// <summary>
        /// Defaults to false for new instances.
        /// </summary>
        [
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSessionSettingsDeleteAfterReadDisplayName"),
        LDescription("strAttToolSessionSettingsDeleteAfterReadDescription")
        ]
        public bool DeleteAfterRead
        {
            get { return mDeleteAfterRead; }
            set { mDeleteAfterRead = value; }
        }

        [
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSessionSettingsExportFileDisplayName"),
        LDescription("strAttToolSessionSettingsExportFileDescription"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor)),
        LFolderLocation("strAttToolSessionSettingsExportFileLocation", true)
        ]
        public string ExportFile
        {
            get { return mExportFile; }
            set { mExportFile = value; }
        }

        /// <summary>
        /// Reuses the description key and folder-location key of ExportFile, so both entries show
        /// the same description text.
        /// </summary>
        [
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSessionSettingsWLExportFileDisplayName"),
        LDescription("strAttToolSessionSettingsExportFileDescription"),
        Editor(typeof(FileNameEditor), typeof(UITypeEditor)),
        LFolderLocation("strAttToolSessionSettingsExportFileLocation", true)
        ]
        public string WLExportFile
        {
            get { return mWLExportFile; }
            set { mWLExportFile = value; }
        }

        [
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSessionSettingsDelayWriteDisplayName"),
        LDescription("strAttToolSessionSettingsDelayWriteDescription")
        ]
        public bool DelayWrite
        {
            get { return mDelayWrite; }
            set { mDelayWrite = value; }
        }


        /// <summary>
        /// Edited in the grid through ListOfValuesEditor with the source name "FirmenNamen". The
        /// value shown is a company name, while the value stored is the matching product key.
        /// </summary>
        [
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSessionSettingsFirmaDisplayName"),
        LDescription("strAttToolSessionSettingsFirmaDescription"),
        Editor(typeof(ListOfValuesEditor<string>), typeof(UITypeEditor)),
        ListOfValuesEditor("FirmenNamen"),
        Browsable(true)
        ]
        public string Firma {
            get { 
                // ProductKey is checked for null first, because Dictionary.ContainsKey throws on a
                // null key. With Firmen {"A1":"Alpha"}, a ProductKey of "A1" returns "Alpha",
                // while "B2" returns "B2" itself. A null Firmen also returns ProductKey.
                if (Firmen != null && ProductKey != null && Firmen.ContainsKey(ProductKey))
                    return Firmen[ProductKey];
                else
                    return ProductKey; }
            set {
                mFirma = value;

                // reverse Lookup
                if (Firmen != null)
                {
                    // The key is cleared before the search, so a name with no match leaves "" and
                    // not the previous key. Setting "Alpha" with the map above gives "A1", and
                    // setting "Other" gives "". If several keys share a name, the first pair met
                    // during enumeration wins.
                    mProductKey = "";

                    foreach (KeyValuePair<string, string > kvp in Firmen)
                    {
                        if (kvp.Value == mFirma)
                        {
                            mProductKey = kvp.Key;
                            break;
                        }
                    }
                }
                else
                    mProductKey = "";
            }
        }


        [
        LCategory("strAttCategoryWTS"),
        LDisplayName("strAttToolSessionSettingsSessionUserDisplayName"),
        LDescription("strAttToolSessionSettingsSessionUserDescription"),
        System.ComponentModel.Browsable(true)
        ]
        public string SessionUser
        {
            get
            {
                return mSessionUser;
            }
            set
            {
                mSessionUser = value;
            }
        }

        /// <summary>
        /// Uses an empty category name instead of the localized LCategory used by the other
        /// properties.
        /// </summary>
        [
        System.ComponentModel.Category(""),
        LDisplayName("strAttToolSessionSettingsClientCommandLineDisplayName"),
        LDescription("strAttToolSessionSettingsClientCommandLineDescription")
        ]
        public string ClientCommandLine
        {
            get
            {
                return mClientCommandLine;
            }
            set
            {
                mClientCommandLine = value;
            }
        }

        /// <summary>
        /// Hidden from the grid. It is kept only as data for the serialized settings and the
        /// callers.
        /// </summary>
        [ 
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSettingsToolRequestUDPAddressDisplayName"),
        System.ComponentModel.Description(""),
        System.ComponentModel.Browsable(false)]
        public string ToolRequestUDPAddress
        {
            get { return mToolRequestUDPAddress; }
            set { mToolRequestUDPAddress = value;  }
        }

        [ 
        LCategory("strAttCategoryCommunication"),
        LDisplayName("strAttToolSettingsToolRequestUDPPortDisplayName"),
        System.ComponentModel.Description(""),
        System.ComponentModel.Browsable(false)
        ]
        public int ToolRequestUDPPort
        {
            get { return mToolRequestUDPPort; }
            set { mToolRequestUDPPort = value;  }
        }
        #endregion

        #region "methods"

        /// <summary>
        /// Firma is read through its getter, so it is the looked-up name or else the product key.
        /// For example, a SessionUser of "u1" with a name of "Alpha" gives "u1,Alpha", a
        /// SessionUser of "u1" alone gives "u1", and both empty gives "---".
        /// </summary>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(SessionUser) &&
                !String.IsNullOrEmpty(Firma))
                return string.Format("{0},{1}", SessionUser, Firma);
            else if (!String.IsNullOrEmpty(SessionUser))
                return SessionUser;
            else if (!String.IsNullOrEmpty(Firma))
                return Firma;
            else
                return "---";
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value fields and string references are copied, but
        /// the Firmen dictionary is the same instance in both objects, so changing its entries
        /// affects both copies.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
