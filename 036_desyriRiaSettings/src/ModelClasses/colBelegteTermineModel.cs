/*
 * Wraps one settable list of booked-entry models, which stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public class colBelegteTermineModel : IcolBelegteTermineModel
    {
        #region Properties

        public List<IclBelegteTermineModel> BelegteTermine { get; set; }

        #endregion Properties
    }
}
