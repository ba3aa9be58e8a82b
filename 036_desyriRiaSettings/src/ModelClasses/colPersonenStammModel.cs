/*
 * Exposes one settable string-keyed dictionary of person models, which stays null until a caller
 * assigns one.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public class colPersonenStammModel : IcolPersonenStammModel
    {
        #region Properties

        public Dictionary<string, IclPersonModel> Personen { get; set; }

        #endregion Properties
    }
}
