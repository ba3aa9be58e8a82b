using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace de.syriria.VB
{
    /// <summary>
    /// Der SessionObserver überwacht die Sitzungsereignisse des Systems
    /// (Sitzung wird beendet, wurde beendet, Sitzungswechsel) und leitet
    /// sie als eigene Events weiter.
    /// </summary>
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(SessionObserverEventArgs))]
    public class SessionObserver
    {
        /// <summary>
        /// ComSourceInterfaces maps these events to COM clients by name. Renaming an event requires
        /// the same change in SessionObserverEventArgs.
        /// </summary>
        public event SessionEndingHandler SessionEnding;
        public event SessionEndedHandler SessionEnded;
        public event SessionSwitchHandler SessionSwitch;


        /// <summary>
        /// Registriert die Sitzungsereignisse des Systems
        /// </summary>
        public SessionObserver()
        {
            // SystemEvents holds these handlers statically, so every instance stays referenced and
            // keeps receiving events for the life of the process.
            SystemEvents.SessionEnding += SystemEvents_SessionEnding;
            SystemEvents.SessionEnded += SystemEvents_SessionEnded;
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
        }


        #region ** private methods **
        /// <summary>
        /// Kapselt die vom UI - Thread aufzurufende Eventrouine zum Beenden
        /// Wird nachfolgend aufgerufen mit der strongly typed EventArg zur
        /// Cancel properie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSessionEnding(object sender, MOSessionEndingEventArgs e)
        {

            // Raising with no subscribers does nothing. No thread marshalling happens here, so
            // handlers run on whichever thread SystemEvents raises on.
            if (SessionEnding != null)
            {
                this.SessionEnding(sender, e);
            }

        }

        /// <summary>
        /// Kapselt die Weiterleitung an den UI - Thread zur beendeten (nicht abgebrochenen)
        /// Session
        /// Wird nachfolgend aufgerufen mit der strongly typed EventArg zum Reason der
        /// beendten Session
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSessionEnded(object sender, MOSessionEndedEventArgs e)
        {

            if (this.SessionEnded != null)
            {
                this.SessionEnded(sender, e);
            }

        }

        /// <summary>
        /// Kapselt die Weiterleitung an den UI - Thread.
        /// Wird nachfolgend aufgerufen mit der strongly typed EventArg zum Reason des
        /// Session-Switches (kann ausgelesen werden (RDP - Lock-Session) mit
        /// SessionSwitchReason.SessionLock
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSessionSwitch(object sender, MOSessionSwitchEventArgs e)
        {

            if (this.SessionSwitch != null)
            {
                this.SessionSwitch(sender, e);
            }

        }
        #endregion

        #region ** private event routines (SystemEvents) **

        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Reason is passed on as the enum name, so subscribers compare strings, not enum
            // values.
            var args = new MOSessionEndingEventArgs(e.Reason.ToString());
            OnSessionEnding(sender, args);
            // The host's veto goes back to the system.
            e.Cancel = args.Cancel;
        }

        private void SystemEvents_SessionEnded(object sender, SessionEndedEventArgs e)
        {
            OnSessionEnded(sender, new MOSessionEndedEventArgs(e.Reason.ToString()));
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            OnSessionSwitch(sender, new MOSessionSwitchEventArgs(e.Reason.ToString()));
        }

        #endregion
    }


}
