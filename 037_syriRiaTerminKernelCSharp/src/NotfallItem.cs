namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "Notfall"
    /// Item class to form a directory of the table "Emergency"
    /// </summary>
    public class NotfallItem : Item 
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mNotfallId;
        /// <summary>
        /// Link to a MakroJoinItem entry; stays 0 when never assigned.
        /// </summary>
        private int mMakroJoinId;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public int NotFallId
        {
            get { return this.mNotfallId; }
            set { this.mNotfallId = value; }
        }
        public int MakroJoinId
        {
            get { return this.mMakroJoinId; }
            set { this.mMakroJoinId = value; }
        }
    }
}
