/*
 * Hands the waiting-room settings and session settings to handlers when the waiting room closes.
 * They are the same object references, so any changes handlers make affect those objects.
 */
using System;
using de.syriRia.Settings;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
    public class WartezimmerOnCloseEventArgs : EventArgs
    {
        public WartezimmerSettings Settings { get; private set; }
        public WartezimmerSessionSettings SessionSettings { get; private set; }

        public WartezimmerOnCloseEventArgs(WartezimmerSettings settings, WartezimmerSessionSettings sessionSettings)
        {
            this.Settings = settings;
            this.SessionSettings = sessionSettings;
        }
    }
}
