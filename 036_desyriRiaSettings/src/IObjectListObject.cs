/*
 * Contract for objects that produce their own string form through Serialize.
 */
namespace de.syriRia.Settings
{
    public interface IObjectListObject
    {
        string Serialize();
    }
}
