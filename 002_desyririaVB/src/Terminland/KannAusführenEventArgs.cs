/*
 * Event arguments carrying the selected appointments to a handler, which sets KannAusführen to say
 * whether the action may run.
 */
using System;
using System.Collections;

namespace de.syriria.VB.Terminland
{
    public class KannAusführenEventArgs : EventArgs
    {
        public bool KannAusführen { get; set; }
        public IList AusgewählteTermine { get; private set; }

        public KannAusführenEventArgs(IList termine)
        {
            AusgewählteTermine = termine;
        }
    }
}
