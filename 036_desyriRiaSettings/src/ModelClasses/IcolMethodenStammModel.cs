/*
 * String-keyed IclMethodeModel map; the indexer throws on a missing key, while TryGetValue
 * doesn't.
 */
using System.Collections.Generic;

namespace de.syriRia.Settings.ModelClasses
{
    public interface IcolMethodenStammModel
    {
        Dictionary<string, IclMethodeModel> Methoden { get; set; }
    }
}
