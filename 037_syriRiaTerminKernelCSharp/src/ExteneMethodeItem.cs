namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "ExterneMetode"
    /// Item class to form a directory of the table "ExterneMetode"
    /// </summary>
    public class ExteneMethodeItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private bool mExterneMethode;
        /// <summary>
        /// Defaults to false, so an unset item reads as not external.
        /// </summary>
        private int mExterneMethodeId;
        /// <summary>
        /// Link to a MakroJoinItem entry; 0 when unset.
        /// </summary>
        private int mMakroJoinId;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public bool ExterneMethode
        {
            get { return this.mExterneMethode; }
            set { this.mExterneMethode = value; }
        }
        public int ExterneMethodeId
        {
            get { return this.mExterneMethodeId; }
            set { this.mExterneMethodeId = value; }
        }
        public int MakroJoinId
        {
            get { return this.mMakroJoinId; }
            set { this.mMakroJoinId = value; }
        }
    }
}
