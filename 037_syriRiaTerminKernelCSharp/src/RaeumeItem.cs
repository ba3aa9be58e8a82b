namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "Raeume"
    /// Item class to form a directory of the table "Raeume"
    /// </summary>
    public class RaeumeItem : Item
    {
        /// <summary>
        /// Felder
        /// fields
        /// </summary>
        private string mReserve;

        /// <summary>
        /// Eigenschaften
        /// properties
        /// </summary>
        public string Reserve
        {
            // Only own field; all weekday strings, validity and ID come from Item.
            get { return this.mReserve; }
            set { this.mReserve = value; }
        }
    }
}
