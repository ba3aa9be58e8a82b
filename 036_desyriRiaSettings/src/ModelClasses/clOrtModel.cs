/*
 * Plain settable record behind IclOrtModel; Postleitzahl and Vorwahl are strings, so leading zeros
 * survive, and OrtId is the only numeric field.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public class clOrtModel : IclOrtModel
    {
        #region Properties

        public string Staat { get; set; }
        public string Land { get; set; }
        public string Vorwahl { get; set; }
        public string Postleitzahl { get; set; }
        public string OrtName { get; set; }
        public int OrtId { get; set; }
        public string TabellenName { get; set; }

        #endregion Properties
    }
}
