/*
 * Combines several values into one flat record: the external-method and home-visit flags, the
 * method kind and rank, the room, device, method and person IDs, the MethGera and MethPers row
 * IDs, person and method names, and one BitKette string per weekday. Every member is a plain
 * get/set property with no derived values, so keeping them consistent is up to the code that fills
 * it. The weekday BitKette strings are stored apart from the Montag to Sonntag strings inherited
 * from Item; setting one leaves the other untouched.
 */
namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Makro-Verzeichnisses 
    /// Item class for the formation of a macro directory
    /// </summary>
    public class MakroJoinItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private bool mExterneMethode;
        /// <summary>
        /// Hausbesuch and ExterneMethode are independent booleans, and the class permits both to be
        /// true at the same time.
        /// </summary>
        private bool mHausbesuch;
        private string mArtMethode;
        private int mRang;
        /// <summary>
        /// mRaumId is exposed as Raumid and mGeraetID as GeraetId, unlike the RaumId and GeraetID
        /// spellings on BelegungNeuItem and RaumGeraItem. Name-based mapping has to treat each
        /// class separately.
        /// </summary>
        private int mRaumId;
        private int mGeraetID;
        private int mMethodenId;
        private int mPersonenId;
        private int mMethGeraId; //aus Tabelle "MethGera"
        private int mMethPersId; //aus Tabelle "MethPers"
        private string mPersonenName;
        private string mMethodenName;
        /// <summary>
        /// Each BitKette value is an arbitrary string; neither its length nor the characters it
        /// contains are checked here.
        /// </summary>
        private string mMontagBitKette;
        private string mDienstagBitKette;
        private string mMittwochBitKette;
        private string mDonnerstagBitKette;
        private string mFreitagBitKette;
        private string mSamstagBitKette;
        private string mSonntagBitKette;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public bool ExterneMethode
        {
            get { return this.mExterneMethode; }
            set { this.mExterneMethode = value; }
        }
        public bool Hausbesuch
        {
            get { return this.mHausbesuch; }
            set { this.mHausbesuch = value; }
        }
        public string ArtMethode
        {
            get { return this.mArtMethode; }
            set { this.mArtMethode = value; }
        }
        public int Rang
        {
            get { return this.mRang; }
            set { this.mRang = value; }
        }
        public int Raumid
        {
            get { return this.mRaumId; }
            set { this.mRaumId = value; }
        }
        public int GeraetId
        {
            get { return this.mGeraetID; }
            set { this.mGeraetID = value; }
        }
        public int MethodenId
        {
            get { return this.mMethodenId; }
            set { this.mMethodenId = value; }
        }
        public int PersonenId
        {
            get { return this.mPersonenId; }
            set { this.mPersonenId = value; }
        }
        public int MethGeraId
        {
            get { return this.mMethGeraId; }
            set { this.mMethGeraId = value; }
        }
        public int MethPersId
        {
            get { return this.mMethPersId; }
            set { this.mMethPersId = value; }
        }
        /// <summary>
        /// PersonenName and MethodenName have their own fields in this record, so changing a name
        /// on another item does not update them.
        /// </summary>
        public string PersonenName
        {
            get { return this.mPersonenName; }
            set { this.mPersonenName = value; }
        }
        public string MethodenName
        {
            get { return this.mMethodenName; }
            set { this.mMethodenName = value; }
        }
        public string MontagBitKette
        {
            get { return this.mMontagBitKette; }
            set { this.mMontagBitKette = value; }
        }
        public string DienstagBitKette
        {
            get { return this.mDienstagBitKette; }
            set { this.mDienstagBitKette = value; }
        }
        public string MittwochBitKette
        {
            get { return this.mMittwochBitKette; }
            set { this.mMittwochBitKette = value; }
        }
        public string DonnerstagBitKette
        {
            get { return this.mDonnerstagBitKette; }
            set { this.mDonnerstagBitKette = value; }
        }
        public string FreitagBitKette
        {
            get { return this.mFreitagBitKette; }
            set { this.mFreitagBitKette = value; }
        }
        public string SamstagBitKette
        {
            get { return this.mSamstagBitKette; }
            set { this.mSamstagBitKette = value; }
        }
        public string SonntagBitKette
        {
            get { return this.mSonntagBitKette; }
            set { this.mSonntagBitKette = value; }
        }
    }
}
