/*
 * Outcome flag of a server response; the communicators in this code compare it against OK.
 */
namespace de.syriRia.Net
{
    public enum ResponseStatus
    {
        OK=0,
        Error=1
    }
}
