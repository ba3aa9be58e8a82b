/*
 * Carries the system's session-end reason, as text, to SessionEnded handlers.
 */
namespace de.syriria.VB
{
    public class MOSessionEndedEventArgs
    {
        public string Reason { get; private set; }


        public MOSessionEndedEventArgs(string reason)
        {
            this.Reason = reason;
        }
    }
}
