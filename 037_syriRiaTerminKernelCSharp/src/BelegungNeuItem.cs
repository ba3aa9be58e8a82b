/*
 * Holds one scheduling record in plain get/set properties: eleven values added on top of what it
 * inherits from Item (the weekday strings, the validity range, ID, name and deletion flag). No
 * property checks or converts its value. Any range or consistency rule must therefore be kept by
 * whoever fills the object.
 */
namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "BelegungNeu"
    /// Item class to form a directory of the table "BelegungNeu"
    /// </summary>
    public class BelegungNeuItem : Item 
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mLfdNummer;
        /// <summary>
        /// The field name starts lowercase after the m prefix, while its property is
        /// AktuelleDauerderMethode; both read and write the same storage.
        /// </summary>
        private int maktuelleDauerderMethode;
        private string mBelegung;
        private int mAnzahlMethodenFrei;
        private int mDatum;
        private int mRaumId;
        private int mGeraetID;
        private int mMethodeId;
        private int mPersonId;
        private int mRang;
        /// <summary>
        /// A MakroJoinId int property with this exact name also exists on ExteneMethodeItem,
        /// HausbesuchItem, NotfallItem and PlanAlleMethodenItem, but the classes share no common
        /// interface for it.
        /// </summary>
        private int mMakroJoinId;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public int LfdNummer
        {
            get { return this.mLfdNummer; }
            set { this.mLfdNummer = value; }
        }
        public int AktuelleDauerderMethode
        {
            get { return this.maktuelleDauerderMethode; }
            set { this.maktuelleDauerderMethode = value; }
        }
        public string Belegung
        {
            get { return this.mBelegung; }
            set { this.mBelegung = value; }
        }
        public int AnzahlMethodenFrei
        {
            get { return this.mAnzahlMethodenFrei; }
            set { this.mAnzahlMethodenFrei = value; }
        }
        public int Datum
        {
            get { return this.mDatum; }
            set { this.mDatum = value; }
        }
        public int RaumId
        {
            get { return this.mRaumId; }
            set { this.mRaumId = value; }
        }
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
        /// <summary>
        /// The property is spelled PersonID while its field is mPersonId, so name-based mapping
        /// must use the property's spelling.
        /// </summary>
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
        public int MakroJoinId
        {
            get { return this.mMakroJoinId; }
            set { this.mMakroJoinId = value; }
        }
    }
}
