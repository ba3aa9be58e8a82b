using System;

namespace de.syriria.VB.Viomedi.Event_Args
{
    /// <summary>
    /// Raised when the video consultation of an appointment (BelegteTermineId) has ended.
    /// </summary>
    public class VCEndedEventArgs : EventArgs
    {
        public int BelegteTerminId { get; private set; }

        public VCEndedEventArgs(int belegteTerminId)
        {
            BelegteTerminId = belegteTerminId;
        }
    }
}
