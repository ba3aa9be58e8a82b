/*
 * Runs a supplied Tick_Handler on a System.Threading.Timer, first five seconds after Start and
 * then every SynchronisierungsIntervallMinuten minutes; the title appears only in the start
 * report. Start calls Stop first, so a restart replaces the old timer instead of running a second
 * one.
 */
using System.Threading;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    public class OnlineTermineSyncTimer
    {
        private string mTitle;
        private Timer mOnlineTermineSyncTimer;

        private Tick_Handler Tick { get; set; }
        private SchreibeSystemReportHandler SchreibeSystemReportHandler { get; set; }

        public OnlineTermineSyncTimer(Tick_Handler tickHandler, SchreibeSystemReportHandler schreibeSystemInfo, string title)
        {
            this.Tick = tickHandler;
            this.SchreibeSystemReportHandler = schreibeSystemInfo;
            this.mTitle = title;
        }

        public void Start(OnlineTerminOptions settings)
        {
            Stop();

            // A timer created with only a callback does not fire until Change sets a due time and
            // a period.
            mOnlineTermineSyncTimer = new Timer(new TimerCallback(Tick.Invoke));

            int startMS = 5000;

            // Ziel: onlinetermine.SynchronisierungsIntervallMinuten
            int sonarRepeatDelayMS = settings.SynchronisierungsIntervallMinuten * 60 * 1000;

            // 5Sek Pause bis zum ersten Ausfuehren;
            mOnlineTermineSyncTimer.Change(startMS, sonarRepeatDelayMS);

            SchreibeSystemReport(string.Format("Der Timer für die regelmäßige Synchronisation mit {0} wurde gestartet. Intervall: {1} min.", mTitle, settings.SynchronisierungsIntervallMinuten));
        }

        public void Stop()
        {
            // Sofortige Unterbrechung des Timers
            if (mOnlineTermineSyncTimer != null)
            {
                // Setting both values to -1 stops further callbacks before disposal, and clearing
                // the field lets Stop be called again safely.
                mOnlineTermineSyncTimer.Change(-1, -1);
                mOnlineTermineSyncTimer.Dispose();
                mOnlineTermineSyncTimer = null;
            }
        }

        private void SchreibeSystemReport(string msg)
        {
            bool withTimestamp = false;
            bool withSender = false;
            this.SchreibeSystemReportHandler(ref msg, ref withTimestamp, ref withSender);
        }

    }

}
