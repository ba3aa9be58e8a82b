/*
 * Supplies a list of BulkData items to its caller.
 */
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public interface IBulkDataProvider
    {
        List<BulkData> GetBulkData();
    }
}
