/*
 * Stores two boolean flags, both true by default, with XmlSerializer in MVZSettings.xml inside a
 * given folder. Load and Save each try up to three times and sleep 250 ms after every failed
 * attempt. Once all attempts fail, they throw one exception that carries the path and the last
 * error message.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace de.syriRia.Settings
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class MVZUserSettings
    {
        bool mShowCard = true;
        public bool ShowCard
        {
            get { return mShowCard; }
            set { mShowCard = value; }
        }

        bool mPrintCard = true;
        public bool PrintCard
        {
            get { return mPrintCard; }
            set { mPrintCard = value; }
        }



        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances during
        /// Deserialize.
        /// </summary>
        public MVZUserSettings()
        {

        }



        private static string GetSettingsPath(string folder)
        {
            return Path.Combine(folder, "MVZSettings.xml");
        }



        /// <summary>
        /// If the file does not exist, returns a fresh default instance without reading anything.
        /// </summary>
        public static MVZUserSettings Load(string folder)
        {
            MVZUserSettings res = new MVZUserSettings();

            string msg = "";

            string path = GetSettingsPath(folder);

            if (File.Exists(path))
            {

                int RETRY_COUNT = 3;
                int SLEEP_TIME = 250;

                for (int i = 0; i < RETRY_COUNT; i++)
                {
                    try
                    {
                        // Read access with default sharing; a concurrent writer holding the
                        // file makes this attempt fail and retry.
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            XmlSerializer mySer = new XmlSerializer(typeof(MVZUserSettings));
                            res = (MVZUserSettings)mySer.Deserialize(fs);
                            // Clearing msg here is what marks success after an earlier attempt
                            // failed.
                            msg = "";
                            break;
                        }
                    }
                    catch (Exception exc)
                    {
                        msg = exc.Message;
                        // The sleep also runs after the third failure, so a total failure takes
                        // about 750 ms before it throws.
                        Thread.Sleep(SLEEP_TIME);
                    }
                }
            }

            if (msg != "")
            {
                throw new Exception(string.Format("Die Settings konnten {0} nicht geladen werden: {1}", path, msg));
            }

            return res;
        }



        /// <summary>
        /// Builds the file name with GetSettingsPath, as Load does, so both use the same file.
        /// </summary>
        public void Save(string folder)
        {
            string filePath = GetSettingsPath(folder);

            string msg = "";

            int RETRY_COUNT = 3;
            int SLEEP_TIME = 250;

            for (int i = 0; i < RETRY_COUNT; i++)
            {
                try
                {
                    // FileMode.Create truncates an existing file, so each attempt writes it again
                    // from the start.
                    using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer mySer = new XmlSerializer(typeof(MVZUserSettings));
                        mySer.Serialize(fs, this);
                    }

                    msg = "";
                    break;
                }
                catch (Exception exc)
                {
                    msg = exc.Message;
                    Thread.Sleep(SLEEP_TIME);
                    continue;
                }
            }

            if (msg != "")
            {
                throw new Exception(string.Format("Die Settings konnten {0} nicht abgespeichert werden: {1}", filePath, msg));
            }
        }
    }
}
