/*
 * Event data carrying one settable boolean, set by the constructor and readable or replaceable by
 * handlers.
 */
using System;

namespace de.syriRia.Common 
{
    public class FlagChangedEventArgs : EventArgs 
    {
        private bool mFlag;
        public bool Flag {
            get { return mFlag; }
            set { mFlag = value; }
        }
        public FlagChangedEventArgs(bool flag) {
            this.Flag = flag;
        }
    }
}
