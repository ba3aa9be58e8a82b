/*
 * Base class for every directory item, holding a deletion flag, seven weekday strings, Giltab and
 * GiltBis integers, an ID and a name, each behind an unchecked get/set property. Directory<S>
 * requires S to derive from Item. Its Reader method relies on that to assign the seven weekday
 * properties from SqlDataReader columns of the same names. Because those values pass through
 * ToString, a NULL column arrives as an empty string rather than null.
 */
namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Elternklasse der Verzeichnis-Items
    /// Parent class of the directory items
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Felder für Items
        /// fields for items
        /// </summary>
        bool mgeloescht;
        string mSamstag;
        string mSonntag;
        string mMontag;
        string mDienstag;
        string mMittwoch;
        string mDonnerstag;
        string mFreitag;
        /// <summary>
        /// Giltab and GiltBis are plain ints; nothing here requires Giltab to be less than or equal
        /// to GiltBis.
        /// </summary>
        int mGiltab;
        int mGiltBis;
        int mID;
        string mName;

        /// <summary>
        /// Eigenschaften von Items
        /// properties of items
        /// </summary>
        public bool geloescht
        {
            get { return this.mgeloescht; }
            set { this.mgeloescht = value; }
        }
        public string Samstag
        {
            get { return this.mSamstag; }
            set { this.mSamstag = value; }
        }
        public string Sonntag
        {
            get { return this.mSonntag; }
            set { this.mSonntag = value; }
        }
        public string Montag
        {
            get { return this.mMontag; }
            set { this.mMontag = value; }
        }
        public string Dienstag
        {
            get { return this.mDienstag; }
            set { this.mDienstag = value; }
        }
        public string Mittwoch
        {
            get { return this.mMittwoch; }
            set { this.mMittwoch = value; }
        }
        public string Donnerstag
        {
            get { return this.mDonnerstag; }
            set { this.mDonnerstag = value; }
        }
        public string Freitag
        {
            get { return this.mFreitag; }
            set { this.mFreitag = value; }
        }
        public int Giltab
        {
            get { return this.mGiltab; }
            set { this.mGiltab = value; }
        }
        public int GiltBis
        {
            get { return this.mGiltBis; }
            set { this.mGiltBis = value; }
        }
        /// <summary>
        /// ID is freely settable, and nothing ties it to the integer key under which
        /// Directory&lt;S&gt; stores the item in its Items dictionary, so the two can differ.
        /// </summary>
        public int ID
        {
            get { return this.mID; }
            set { this.mID = value; }
        }
        public string Name
        {
            get { return this.mName; }
            set { this.mName = value; }
        }
    }
}
