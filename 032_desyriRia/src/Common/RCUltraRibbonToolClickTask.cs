/*
 * Extends RCTask with a ribbon tab key. The tool key is stored as the base TaskKey and read back
 * through RibbonToolKey.
 */
namespace de.syriRia.Common
{
    public class RCUltraRibbonToolClickTask : RCTask
    {
        private string mRibbonTabKey;

        public RCUltraRibbonToolClickTask(string formName, string ribbonTabKey, string ribbonToolKey)
            : base (formName, ribbonToolKey)
        {
            mRibbonTabKey = ribbonTabKey;
        }

        public string RibbonTabKey
        {
            get { return mRibbonTabKey; }
        }
        public string RibbonToolKey
        {
            get { return TaskKey; }
        }
    }
}
