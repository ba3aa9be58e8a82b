/*
 * Passes the session-ending reason to handlers; a handler may set Cancel to veto the ending.
 */
namespace de.syriria.VB
{
    public class MOSessionEndingEventArgs
    {
        public bool Cancel { get; set; }

        public string Reason { get; private set; }


        public MOSessionEndingEventArgs(string reason)
        {
            this.Reason = reason;
        }
    }
}
