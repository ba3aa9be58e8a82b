/*
 * Event data for a stop: its time plus a room id and token, set once by the constructor and
 * read-only to callers.
 */
using System;

namespace syriRia.ViomediControls.Event_Args
{
    public class StopVCEventArgs : EventArgs
    {
        public DateTime Stop { get; private set; }
        public string RoomId { get; private set; }
        public string RoomToken { get; private set; }

        public StopVCEventArgs(DateTime stop, string id, string roomToken)
        {
            Stop = stop;
            RoomId = id;
            RoomToken = roomToken;
        }
    }
}
