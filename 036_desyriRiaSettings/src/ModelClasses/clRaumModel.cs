/*
 * Plain settable record behind IclRaumModel; AusfuehrungPointer and Ausfuehrung are separate
 * properties, so assigning one neither loads nor updates the other.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public class clRaumModel : IclRaumModel
    {
        #region Properties

        public string Reserve { get; set; }
        public bool geloescht { get; set; }
        public int giltbis { get; set; }
        public int giltab { get; set; }
        public int RaumID { get; set; }
        public string Name { get; set; }
        public string Kurzbezeichnung { get; set; }
        public int AusfuehrungPointer { get; set; }
        public IclAusfuehrungModel Ausfuehrung { get; set; }
        public string TabellenName { get; set; }

        #endregion Properties
    }
}
