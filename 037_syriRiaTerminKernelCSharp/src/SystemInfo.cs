/*
 * Holds one SystemInfo record: a type code, computer name and IP address, a connected flag,
 * integer date and time, user name, Kennwort, a Rechte value, MaxConErlaubt, the strings Liz1 to
 * Liz3, AnzWochenVoraus, Bundesland and MasterKennwort. Like the other items it extends Item and
 * adds only plain get/set properties. No value is parsed, validated or transformed on the way in
 * or out.
 */
namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "SystemInfo"
    /// Item class to form a directory of the table "SystemInfo"
    /// </summary>
    public class SystemInfo : Item 
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mSysInfoTyp;
        private string mRechnerName;
        /// <summary>
        /// The field is mRchnerIpAdr while the property is RechnerIpAdr; the address is held as a
        /// string with no format check.
        /// </summary>
        private string mRchnerIpAdr;
        private bool mConnected;
        /// <summary>
        /// Datum and Uhrzeit are stored as int, and this class does not convert them to or from
        /// DateTime, so their encoding is set by whoever writes them.
        /// </summary>
        private int mDatum;
        private int mUhrzeit;
        private string mUserName;
        /// <summary>
        /// Kennwort and MasterKennwort are plain string properties that return exactly what was
        /// assigned, with no transformation.
        /// </summary>
        private string mKennwort;
        private int mRechte;
        /// <summary>
        /// MaxConErlaubt is only stored; nothing here compares it with the Connected flag or counts
        /// connections.
        /// </summary>
        private int mMaxConErlaubt;
        private string mLiz1;
        private string mLiz2;
        private string mLiz3;
        private int mAnzWochenVoraus;
        private string mBundesLand;
        private string mMasterKennwort;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public int SysInfoTyp
        {
            get { return this.mSysInfoTyp; }
            set { this.mSysInfoTyp = value; }
        }
        public string RechnerName
        {
            get { return this.mRechnerName; }
            set { this.mRechnerName = value; }
        }
        public string RechnerIpAdr
        {
            get { return this.mRchnerIpAdr; }
            set { this.mRchnerIpAdr = value; }
        }
        public bool Connected
        {
            get { return this.mConnected; }
            set { this.mConnected = value; }
        }
        public int Datum
        {
            get { return this.mDatum; }
            set { this.mDatum = value; }
        }
        public int UhrZeit
        {
            get { return this.mUhrzeit; }
            set { this.mUhrzeit = value; }
        }
        public string UserName
        {
            get { return this.mUserName; }
            set { this.mUserName = value; }
        }
        public string Kennwort
        {
            get { return this.mKennwort; }
            set { this.mKennwort = value; }
        }
        public int Rechte
        {
            get { return this.mRechte; }
            set { this.mRechte = value; }
        }
        public int MaxConErlaubt
        {
            get { return this.mMaxConErlaubt; }
            set { this.mMaxConErlaubt = value; }
        }
        public string Liz1
        {
            get { return this.mLiz1; }
            set { this.mLiz1 = value; }
        }
        public string Liz2
        {
            get { return this.mLiz2; }
            set { this.mLiz2 = value; }
        }
        public string Liz3
        {
            get { return this.mLiz3; }
            set { this.mLiz3 = value; }
        }
        public int AnzWochenVoraus
        {
            get { return this.mAnzWochenVoraus; }
            set { this.mAnzWochenVoraus = value; }
        }
        public string Bundesland
        {
            get { return this.mBundesLand; }
            set { this.mBundesLand = value; }
        }
        public string MasterKennwort
        {
            get { return this.mMasterKennwort; }
            set { this.mMasterKennwort = value; }
        }
    }
}
