/*
 * Holds one boolean flag, ShowCard, backed by mShowTest and true by default. Save hands the
 * instance and a path to XmlSettingsCreator, and the static Load gets a new instance back from it.
 */
namespace de.syriRia.Settings
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ASettingsExample
    {
        bool mShowTest = true;
        public bool ShowCard
        {
            get { return mShowTest; }
            set { mShowTest = value; }
        }



        public void Save(string filePath)
        {
            XmlSettingsCreator.Save(this, filePath);
        }



        public static ASettingsExample Load(string filePath)
        {
            return XmlSettingsCreator.Load<ASettingsExample>(filePath);
        }
    }
}
