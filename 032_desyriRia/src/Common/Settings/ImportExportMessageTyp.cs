/*
 * Direction of an import/export message: export or import.
 */
namespace de.syriRia.Common.Settings
{
    /// <summary>
    /// 
    /// </summary>
    public enum ImportExportMessageTyp
    {
        Export,
        Import,
    }
}
