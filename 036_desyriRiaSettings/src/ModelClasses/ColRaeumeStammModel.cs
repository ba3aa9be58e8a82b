/*
 * Exposes one settable string-keyed dictionary of room entries, which stays null until a caller
 * assigns one.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public class ColRaeumeStammModel : IcolRaeumeStammModel
    {
        #region Properties

        public Dictionary<string, IclRaumModel> Raeume { get; set; }

        #endregion Properties
    }
}
