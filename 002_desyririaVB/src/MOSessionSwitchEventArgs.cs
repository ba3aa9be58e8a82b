/*
 * Carries the session-switch reason, as text, to SessionSwitch handlers.
 */
namespace de.syriria.VB
{
    public class MOSessionSwitchEventArgs
    {
        public string Reason { get; private set; }
        public MOSessionSwitchEventArgs(string reason)
        {
            this.Reason = reason;
        }
    }
}
