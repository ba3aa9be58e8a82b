/*
 * String-keyed IclRaumModel map; adding a duplicate key through Add throws.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IcolRaeumeStammModel
    {
        Dictionary<string, IclRaumModel> Raeume { get; set; }
    }
}
