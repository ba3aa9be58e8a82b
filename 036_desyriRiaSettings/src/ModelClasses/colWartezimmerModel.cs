/*
 * Wraps one settable list of IWartezimmer entries, which stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public class colWartezimmerModel : IcolWartezimmerModel
    {
        #region Properties

        public List<IWartezimmer> WartezimmerListe { get; set; }

        #endregion Properties
    }
}
