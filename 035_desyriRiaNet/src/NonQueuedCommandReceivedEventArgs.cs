using System;

namespace de.syriRia.Net
{
    /// <summary>
    /// EventArgs für Event NonQueuedCommandReceived
    /// </summary>
    public class NonQueuedCommandReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Der vom Anwender gesendete CommandRequest
        /// </summary>
        public CommandRequest Request { get; private set; }
        
        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="request"></param>
        public NonQueuedCommandReceivedEventArgs(CommandRequest request)
        {
            // Request is stored as given, and null is not rejected, so handlers should check it.
            this.Request = request;
        }
    }
}
