namespace Leadtools.VBThread.My
{
    using System.Configuration;

    /// <summary>
    /// The VB My-template settings class behind My.Settings; the part defines no settings of its own.
    /// </summary>
    internal sealed partial class MySettings : ApplicationSettingsBase
    {
        private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
