/*
 * Wraps one settable list of personal entries behind IcolBelTerminePersonalModel; the list stays
 * null until a caller assigns it.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{

    #region Klasse colBelTerminePersonalModel

    public class colBelTerminePersonalModel : IcolBelTerminePersonalModel
    {
        #region Properties

        public List<IclBelTerminePersonalModel> BelNewPersonal { get; set; }

        #endregion Properties
    }

    #endregion Klasse colBelTerminePersonalModel
}
