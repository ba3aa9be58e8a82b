/*
 * Tells whether a response carries a single item or multiple items.
 */
namespace de.syriRia.Net
{
    public enum ResponseType
    {
        Single = 0,
        Multiple = 1
    }
}
