namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "MethGera"
    /// Item class to form a directory of the table "MethGera"
    /// </summary>
    public class MethGeraItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mGeraetID;
        /// <summary>
        /// Together with GeraetID this pairs a method with a device.
        /// </summary>
        private int mMethodeId;
        /// <summary>
        /// Key into RaumGera, linking the device to its room entry.
        /// </summary>
        private int mRaumGeraetId;
        /// <summary>
        /// Priority among alternatives; its order direction is not fixed here.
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
        public int MethodeId
        {
            get { return this.mMethodeId; }
            set { this.mMethodeId = value; }
        }
        public int RaumGeraetId
        {
            get { return this.mRaumGeraetId; }
            set { this.mRaumGeraetId = value; }
        }
        public int Rang
        {
            get { return this.mRang; }
            set { this.mRang = value; }
        }
    }
}
