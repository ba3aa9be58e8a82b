namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "MethPers"
    /// Item class to form a directory of the table "MethPers"
    /// </summary>
    public class MethPersItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mMethodeId;
        /// <summary>
        /// With MethodeId this pairs a method with a person; duplicates are not prevented.
        /// </summary>
        private int mPersonId;
        /// <summary>
        /// Priority of this pairing; not validated.
        /// </summary>
        private int mRang;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public int MethodeId
        {
            get { return this.mMethodeId; }
            set { this.mMethodeId = value; }
        }
        public int PersonID
        {
            get { return this.mPersonId; }
            set { this.mPersonId = value; }
        }
        public int Rang
        {
            get { return this.mRang; }
            set { this.mRang = value; }
        }
    }
}
