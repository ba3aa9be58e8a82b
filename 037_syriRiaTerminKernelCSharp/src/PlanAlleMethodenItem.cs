/*
 * Links one plan entry to a MakroJoinId, a method, person, room and device, and a count for that
 * method. All are unchecked int get/set properties layered on the fields inherited from Item.
 */
namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "PlanAlleMethoden"
    /// Item class to form a directory of the table "All Method Plan"
    /// </summary>
    public class PlanAlleMethodenItem : Item 
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private int mPlanid;
        /// <summary>
        /// The field is spelled mMakkroJoinId while its property is MakroJoinId, the same property
        /// name used on BelegungNeuItem, NotfallItem and others.
        /// </summary>
        private int mMakkroJoinId;
        private int mMethodeId;
        private int mPersonId;
        private int mRaumId;
        private int mGeraetId;
        /// <summary>
        /// AnzahlEinerMethode accepts any int, including zero and negative values.
        /// </summary>
        private int mAnzahleinerMethode;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public int PlanId
        {
            get { return this.mPlanid; }
            set { this.mPlanid = value; }
        }
        public int MakroJoinId
        {
            get { return this.mMakkroJoinId; }
            set { this.mMakkroJoinId = value; }
        }
        public int MethodeId
        {
            get { return this.mMethodeId; }
            set { this.mMethodeId = value; }
        }
        /// <summary>
        /// PersonID with capital D matches BelegungNeuItem and MethPersItem, while MakroJoinItem
        /// uses PersonenId for the same kind of value.
        /// </summary>
        public int PersonID
        {
            get { return this.mPersonId; }
            set { this.mPersonId = value; }
        }
        public int RaumId
        {
            get { return this.mRaumId; }
            set { this.mRaumId = value; }
        }
        public int GeraetId
        {
            get { return this.mGeraetId; }
            set { this.mGeraetId = value; }
        }
        public int AnzahlEinerMethode
        {
            get { return this.mAnzahleinerMethode; }
            set { this.mAnzahleinerMethode = value; }
        }
    }
}
