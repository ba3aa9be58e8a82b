/*
 * Defines handler delegates for the ending, ended and switch notifications of a session, plus a
 * dispatch interface through which COM clients receive the same three events, each with a sender
 * and its own argument type.
 */
using System.Runtime.InteropServices;

namespace de.syriria.VB
{
    public delegate void SessionEndingHandler(object sender, MOSessionEndingEventArgs e);
    public delegate void SessionEndedHandler(object sender, MOSessionEndedEventArgs e);
    public delegate void SessionSwitchHandler(object sender, MOSessionSwitchEventArgs e);

    /// <summary>
    /// Ereignis-Schnittstelle des SessionObserver für COM-Clients; die Namen müssen denen der
    /// Events im SessionObserver entsprechen.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SessionObserverEventArgs
    {
        /// <summary>
        /// DispIds 1 to 3 are what COM clients bind to; keep them stable.
        /// </summary>
        [DispId(1)]
        void SessionEnding(object sender, MOSessionEndingEventArgs e);
        [DispId(2)]
        void SessionEnded(object sender, MOSessionEndedEventArgs e);
        [DispId(3)]
        void SessionSwitch(object sender, MOSessionSwitchEventArgs e);
    }
}
