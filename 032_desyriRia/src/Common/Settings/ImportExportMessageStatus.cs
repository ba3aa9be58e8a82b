/*
 * Outcome of an import or export message: error or success.
 */
namespace de.syriRia.Common.Settings
{
    /// <summary>
    /// 
    /// </summary>
    public enum ImportExportMessageStatus
    {
        Error,
        Ok,
    }
}
