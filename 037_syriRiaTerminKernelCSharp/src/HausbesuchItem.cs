namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "Hausbesuch"
    /// Item class for forming a directory of the table "Home Visit"
    /// </summary>
    public class HausbesuchItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private bool mHausbesuch;
        /// <summary>
        /// Defaults to false, so an unset item reads as no home visit.
        /// </summary>
        private int mHausbesuchId;
        /// <summary>
        /// Link to a MakroJoinItem entry; 0 when unset.
        /// </summary>
        private int mMakroJoinId;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public bool Hausbesuch
        {
            get { return this.mHausbesuch; }
            set { this.mHausbesuch = value; }
        }
        public int HausbesuchId
        {
            get { return this.mHausbesuchId; }
            set { this.mHausbesuchId = value; }
        }
        public int MakroJoinId
        {
            get { return this.mMakroJoinId; }
            set { this.mMakroJoinId = value; }
        }
    }
}
