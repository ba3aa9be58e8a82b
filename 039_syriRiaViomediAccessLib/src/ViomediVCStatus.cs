/*
 * Holds two read-only flags for a video meeting's state, set once by the constructor.
 */
namespace syriRia.ViomediAccessLib
{
    public class ViomediVCStatus
    {
        public bool IsVideoMeetingRunning {get; private set;}
        public bool HasVideoMeetingBeenStopped { get; private set; }
        /// <summary>
        /// Arguments go running flag first, then stopped flag; both are stored unchanged.
        /// </summary>
        public ViomediVCStatus(bool isVideoMeetingRunngin, bool hasVideoMeetingBeenStopped)
        {
            IsVideoMeetingRunning = isVideoMeetingRunngin;
            HasVideoMeetingBeenStopped = hasVideoMeetingBeenStopped;
        }
    }
}
