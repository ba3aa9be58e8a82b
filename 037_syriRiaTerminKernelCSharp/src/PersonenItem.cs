namespace syriRia.TerminKernelCSharp
{   //Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "Personen"
    /// <summary>
    /// Only ID-like and first-name fields of its own; Name and ID come from Item.
    /// </summary>
    public class PersonenItem : Item 
    {
        //Felder
        private int mPersonID;
        /// <summary>
        /// No length or null rule applies; defaults to null.
        /// </summary>
        private string mVorname;

        //Eigenschaften
        public int PersonID
        {
            get { return mPersonID; }
            set { mPersonID = value; }
        }
        public string Vorname
        {
            get { return mVorname; }
            set { mVorname = value; }
        }
    }
}
