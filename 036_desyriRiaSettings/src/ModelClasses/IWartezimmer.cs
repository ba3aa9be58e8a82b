/*
 * Read-only view of a record with id, name and description.
 */
namespace de.syriRia.Settings.ModelClasses
{
    public interface IWartezimmer
    {
        string description { get; }
        int id { get; }
        string name { get; }
    }
}
