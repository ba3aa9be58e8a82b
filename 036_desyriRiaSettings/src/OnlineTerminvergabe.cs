/*
 * Plain data holders for appointments, patients, persons and SMS recipients, plus SMSSettings,
 * which travels as a flat list of seven strings. FromStringArray and GetParametersList use the
 * same fixed order: user, password, reference number, reminder flag, manual-only flag, days before
 * appointment, send time. Because of this, a list written by one can be read by the other. Both
 * flags pass through OnlineTerminvergabeSettingsHelper in both directions. The other classes only
 * store what their constructors or setters are given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Pairs an ID with an ExtID; both default to 0.
    /// </summary>
    public class PatientData
    {
        private int mID = 0;
        private int mExtID = 0;

        #region properties
        public int ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public int ExtID
        {
            get { return mExtID; }
            set { mExtID = value; }
        }
        #endregion

        public PatientData(int id, int extID)
        {
            this.ID = id;
            this.ExtID = extID;
        }

        public PatientData() { }
    }

    /// <summary>
    /// Holds Name, Vorname and Geschlecht as plain strings; the empty constructor leaves all three
    /// null.
    /// </summary>
    public class PersonData
    {
        private string mName;
        private string mVorname;
        private string mGeschlecht;

        #region properties
        public string Vorname
        {
            get { return mVorname; }
            set { mVorname = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Geschlecht
        {
            get { return mGeschlecht; }
            set { mGeschlecht = value; }
        }
        #endregion

        public PersonData(string name, string vorname, string geschlecht)
        {
            this.Name = name;
            this.Vorname = vorname;
            this.Geschlecht = geschlecht;
        }

        public PersonData() { }
    }
    /// <summary>
    /// Pairs a PersonData with a mobile number; the parameterless constructor leaves Person null.
    /// </summary>
    public class SMSEmpfängerData
    {
        private PersonData mPerson = null;
        private string mMobilnummer;

        #region properties
        public PersonData Person
        {
            get { return mPerson; }
            set { mPerson = value; }
        }

        public string Mobilnummer
        {
            get { return mMobilnummer; }
            set { mMobilnummer = value; }
        }

        /// <summary>
        /// Masks all but the last three characters behind a fixed run of ten '*', whatever the
        /// number's length: "12345" gives "**********345". A null or empty value, or one of three
        /// characters or fewer, is returned unchanged.
        /// </summary>
        public string MobilNummerHidden
        {
            get
            {
                string hiddenNumber = Mobilnummer;
                int anzeigeLänge = 3;
                char sternchen = '*';
                int anzahlSternchen = 10;
                if (!String.IsNullOrEmpty(Mobilnummer))
                {
                    if (Mobilnummer.Length > anzeigeLänge)
                    {
                        int startIndex = Mobilnummer.Length - anzeigeLänge;
                        hiddenNumber = new String(sternchen, anzahlSternchen);
                        hiddenNumber += Mobilnummer.Substring(startIndex, anzeigeLänge);
                    }
                }
                return hiddenNumber;
            }
        }
        #endregion

        public SMSEmpfängerData(string name, string vorname, string geschlecht,
                                string mobilnummer)
        {
            // Builds a new PersonData from the three name fields.
            this.Person = new PersonData(name, vorname, geschlecht);
            this.Mobilnummer = mobilnummer;
        }

        public SMSEmpfängerData() { }
    }
    /// <summary>
    /// The constructor is private, so instances come only from DefaultSettings, FromStringArray or
    /// FromArrayList.
    /// </summary>
    public class SMSSettings
    {
        private string mAccountUserEncrypted;
        private string mAccountPwdEncrypted;
        private string mAccountRefNumberEncrypted;
        private bool mTerminErinnerungsSMSVersenden = false;
        private bool mNurManuell = false;
        private int mTageVorTermin = 0;
        private string mVersendeZeitpunkt;

        private SMSSettings() { }

        #region Properties
        public string AccountUserEncrypted
        {
            get { return mAccountUserEncrypted; }
            set { mAccountUserEncrypted = value; }
        }

        public string AccountPwdEncrypted
        {
            get { return mAccountPwdEncrypted; }
            set { mAccountPwdEncrypted = value; }
        }

        public string AccountRefNumberEncrypted
        {
            get { return mAccountRefNumberEncrypted; }
            set { mAccountRefNumberEncrypted = value; }
        }

        public bool TerminErinnerungsSMSVersenden
        {
            get { return mTerminErinnerungsSMSVersenden; }
            set { mTerminErinnerungsSMSVersenden = value; }
        }

        public bool NurManuell
        {
            get { return mNurManuell; }
            set { mNurManuell = value; }
        }

        public int TageVorTermin
        {
            get { return mTageVorTermin; }
            set { mTageVorTermin = value; }
        }

        public string VersendeZeitpunkt
        {
            get { return mVersendeZeitpunkt; }
            set { mVersendeZeitpunkt = value; }
        }
        #endregion

        /// <summary>
        /// Returns a new instance on each call, with TageVorTermin 1, VersendeZeitpunkt "12:00" and
        /// every other field at its default, so callers may modify it freely.
        /// </summary>
        public static SMSSettings DefaultSettings
        {
            get
            {
                return new SMSSettings() { TageVorTermin = 1, VersendeZeitpunkt = "12:00" };
            }
        }

        /// <summary>
        /// Casts each element from startIndex to the end to string; a non-string element throws
        /// InvalidCastException. Elements after the seventh are never read by FromStringArray.
        /// </summary>
        public static SMSSettings FromArrayList(ArrayList array, int startIndex)
        {
            var strings = new List<string>();

            for (int i = startIndex; i < array.Count; i++)
            {
                strings.Add((string)array[i]);
            }

            return FromStringArray(strings.ToArray());
        }

        /// <summary>
        /// Needs at least seven entries, otherwise it throws IndexOutOfRangeException. It starts
        /// from DefaultSettings so that an empty day count keeps the default of 1.
        /// </summary>
        public static SMSSettings FromStringArray(string[] parts)
        {
            var settings = DefaultSettings;
            // Starts at -1 so that each ++i pre-increment reads the next position, beginning with
            // 0.
            var i = -1;

            settings.AccountUserEncrypted = parts[++i];
            settings.AccountPwdEncrypted = parts[++i];
            settings.AccountRefNumberEncrypted = parts[++i];
            settings.TerminErinnerungsSMSVersenden = OnlineTerminvergabeSettingsHelper.StringToBool(parts[++i]);
            settings.NurManuell = OnlineTerminvergabeSettingsHelper.StringToBool(parts[++i]);
            var tage = settings.TageVorTermin;
            // The day count sits at position 5 and the send time at 6; the day text is held here
            // and parsed only after the send time is stored.
            var tageStr = parts[++i];
            settings.VersendeZeitpunkt = parts[++i];

            // Empty text keeps tage at 1. Non-numeric text such as "x" makes TryParse set tage to
            // 0, so the result is 0, not the default.
            if (!string.IsNullOrEmpty(tageStr))
            {
                Int32.TryParse(tageStr, out tage);
            }

            settings.TageVorTermin = tage;

            return settings;
        }

        /// <summary>
        /// Produces the seven strings in the order FromStringArray reads them; TageVorTermin is
        /// written with ToString, e.g. 1 becomes "1".
        /// </summary>
        public string[] GetParametersList()
        {
            return (new List<string>()
                {
                    AccountUserEncrypted,
                    AccountPwdEncrypted,
                    AccountRefNumberEncrypted,
                    OnlineTerminvergabeSettingsHelper.BoolToString(TerminErinnerungsSMSVersenden),
                    OnlineTerminvergabeSettingsHelper.BoolToString(NurManuell),
                    TageVorTermin.ToString(),
                    VersendeZeitpunkt
                }).ToArray();
        }
    }
    /// <summary>
    /// Appointment record; the three-argument constructor fills the method fields with 0 and the
    /// strings with "".
    /// </summary>
    public class TerminData
    {
        /// <summary>
        /// Backs the BelTermineMasterID property.
        /// </summary>
        private int mBelTerminID = 0;
        private int mDatum = 0;
        private int mUhrzeit = 0;
        private int mMethodeID = 0;
        private string mMethodeArt;
        private int mMethodeMaster = 0;
        private int mKombiFlag = 0;
        private string mNotiz;

        #region Properties
        public int BelTermineMasterID
        {
            get { return mBelTerminID; }
            set { mBelTerminID = value; }
        }

        public int Datum
        {
            get { return mDatum; }
            set { mDatum = value; }
        }

        public int Uhrzeit
        {
            get { return mUhrzeit; }
            set { mUhrzeit = value; }
        }

        public int MethodeID
        {
            get { return mMethodeID; }
            set { mMethodeID = value; }
        }

        public int MethodeMaster
        {
            get { return mMethodeMaster; }
            set { mMethodeMaster = value; }
        }

        public int KombiFlag
        {
            get { return mKombiFlag; }
            set { mKombiFlag = value; }
        }

        public string MethodeArt
        {
            get { return mMethodeArt; }
            set { mMethodeArt = value; }
        }

        public string Notiz
        {
            get { return mNotiz; }
            set { mNotiz = value; }
        }
        #endregion

        public TerminData() { }

        public TerminData(int belegteTermineId, int datum, int uhrzeit)
            : this(belegteTermineId, datum, uhrzeit, 0, "", 0, 0, "") { }

        public TerminData(int belegteTermineId, int datum, int uhrzeit, int methodeID,
                          string methodeArt, int methodeMaster, int kombiFlag, string notiz)
        {
            this.BelTermineMasterID = belegteTermineId;
            this.Datum = datum;
            this.Uhrzeit = uhrzeit;
            this.MethodeID = methodeID;
            this.MethodeArt = methodeArt;
            this.MethodeMaster = methodeMaster;
            this.KombiFlag = kombiFlag;
            this.Notiz = notiz;
        }
    }
}
