/*
 * Wraps the list of IclBelTerminePersonalModel entries reached through
 * IclBelegteTermineModel.BelNewPersonal.
 */
using System.Collections.Generic;
using de.syriRia.Settings.ModelClasses;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IcolBelTerminePersonalModel
    {
        List<IclBelTerminePersonalModel> BelNewPersonal { get; set; }
    }
}
