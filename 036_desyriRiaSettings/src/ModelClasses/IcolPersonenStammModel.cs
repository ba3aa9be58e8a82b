/*
 * String-keyed IclPersonModel map; keys must be unique and non-null.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IcolPersonenStammModel
    {
        Dictionary<string, IclPersonModel> Personen { get; set; }
    }
}
