/*
 * Generic XML save and load for settings objects. Each operation retries up to three times with a
 * 250 ms pause after every failed attempt, which bridges short-lived file locks. An exception is
 * thrown only when all attempts fail, and it carries the path and the last error message.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace de.syriRia.Settings
{
    public static class XmlSettingsCreator
    {
        /// <summary>
        /// Recreates the file on each attempt. A failure on the third try still sleeps before the
        /// exception is thrown, so the worst case waits 750 ms.
        /// </summary>
        public static void Save<T>(T settings, string filePath)
        {
            string errMsg = "";
            int triesCount = 3;
            int sleepTimeInMs = 250;
            for (int i = 0; i < triesCount; i++)
            {
                try
                {
                    using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                        xmlSerializer.Serialize(stream, settings);
                    }
                    errMsg = "";
                    break;
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    Thread.Sleep(sleepTimeInMs);
                }
            }

            // errMsg is cleared after a successful attempt, so a value left here comes from the
            // last failed one.
            if (errMsg != "")
                throw new Exception(string.Format("Die Settings konnten {0} nicht abgespeichert werden: {1}", filePath, errMsg));
        }

        /// <summary>
        /// A missing file is not an error: the method returns default(T), which is null for
        /// classes, without any read attempt.
        /// </summary>
        public static T Load<T>(string filePath)
        {
            string errMsg = "";
            T settings = default(T);
            if (File.Exists(filePath))
            {
                int triesCount = 3;
                int sleepTimeInMs = 250;
                for (int i = 0; i < triesCount; i++)
                {
                    try
                    {
                        using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        {
                            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                            settings = (T)xmlSerializer.Deserialize(stream);
                        }
                        errMsg = "";
                        break;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        Thread.Sleep(sleepTimeInMs);
                    }
                }
            }

            if (errMsg != "")
                throw new Exception(string.Format("Die Settings konnten {0} nicht geladen werden: {1}", filePath, errMsg));

            return settings;
        }
    }
}
