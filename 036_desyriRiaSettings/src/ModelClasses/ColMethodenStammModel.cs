/*
 * Exposes one settable string-keyed dictionary of method models, which stays null until a caller
 * assigns one.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public class ColMethodenStammModel : IcolMethodenStammModel
    {
        #region Properties

        public Dictionary<string, IclMethodeModel> Methoden { get; set; }

        #endregion Properties
    }
}
