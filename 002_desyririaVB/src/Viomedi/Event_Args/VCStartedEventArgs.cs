using System;

namespace de.syriria.VB.Viomedi.Event_Args
{
    /// <summary>
    /// Raised when the video consultation of an appointment (BelegteTermineId) has started.
    /// </summary>
    public class VCStartedEventArgs : EventArgs
    {
        public int BelegteTerminId { get; private set; }

        public VCStartedEventArgs(int belegteTerminId)
        {
            BelegteTerminId = belegteTerminId;
        }
    }
}
