namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "RaumGera"
    /// Item class to form a directory of the table "RaumGera"
    /// </summary>
    public class RaumGeraItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mGeraetID;
        /// <summary>
        /// Together with GeraetID this places a device in a room.
        /// </summary>
        private int mRaumId;
        /// <summary>
        /// Rang is stored without range checks, like in MethGeraItem.
        /// </summary>
        private int mRang;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public int GeraetID
        {
            get { return this.mGeraetID; }
            set { this.mGeraetID = value; }
        }
        public int RaumId
        {
            get { return this.mRaumId; }
            set { this.mRaumId = value; }
        }
        public int Rang
        {
            get { return this.mRang; }
            set { this.mRang = value; }
        }
    }
}
