/*
 * Event data with one settable flag, CanRequery, that handlers can read or set.
 */
namespace de.syriria.VB.SMS
{
    using System;
    public class CanRequeryRemainingSmsEventArgs : EventArgs
    {
        public Boolean CanRequery { get; set; } 
    }
}
