/*
 * A plain per-monitor setting that pairs a screen number with an auto-open flag; they start at 0
 * and false.
 */
using System.Xml.Serialization;

namespace de.syriRia.Net
{
    public class MdMonitorSettings
    {
        private int mAssignedScreen = 0;

        public int AssignedScreen { get { return this.mAssignedScreen; } set { this.mAssignedScreen = value; } }

        private bool mAutoOpen = false;

        public bool AutoOpen { get { return this.mAutoOpen; } set { this.mAutoOpen = value; } }
    }
}
