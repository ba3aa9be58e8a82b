/*
 * Event arguments wrapping one online appointment, with Result and TerminIDMO left settable so a
 * handler can report back to the raiser.
 */
using System;

namespace de.syriria.VB.Terminland
{
    public class OnlineTermineBestaetigenEventArgs : EventArgs
    {
        public TerminlandTerminItem OnlineTermin { get; private set; }
        public bool Result { get; set; }
        public int TerminIDMO { get; set; }

        public OnlineTermineBestaetigenEventArgs(TerminlandTerminItem onlineTermin)
        {
            OnlineTermin = onlineTermin;
        }
    }
}
