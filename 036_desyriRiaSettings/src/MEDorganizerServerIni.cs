/*
 * Reads key=value lines from server.ini in a given folder into an object holding Server,
 * IPAdresse, Port and Mode. MEDorganizerServerIniLoader lets COM callers reach the static Load
 * through an instance. A missing file yields null, and read failures are retried up to three times
 * before an exception is thrown.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace de.syriRia.Settings
{
    /// <summary>
    /// COM does not expose static members, so this instance method forwards to the static Load.
    /// </summary>
    [ComVisible(true)]
    public class MEDorganizerServerIniLoader
    {

        public MEDorganizerServerIni LoadSettings(string subFolder)
        {
            return MEDorganizerServerIni.Load(subFolder);
        }
    }

    [ComVisible(true)]
    [Serializable]
    public class MEDorganizerServerIni
    {
        /// <summary>
        /// Plain fields. Port and Mode stay 0 and the strings stay null when their keys are absent
        /// from the file.
        /// </summary>
        string mServer;
        string mIPAdresse;
        int mPort;
        int mMode;

        public string Server
        {
            get
            {
                return mServer;
            }
            set
            {
                mServer = value;
            }
        }

        public string IPAdresse
        {
            get
            {
                return mIPAdresse;
            }
            set
            {
                mIPAdresse = value;
            }
        }

        public int Port
        {
            get
            {
                return mPort;
            }
            set
            {
                mPort = value;
            }
        }

        public int Mode
        {
            get
            {
                return mMode;
            }
            set
            {
                mMode = value;
            }
        }

        private static string GetSettingsPath(string folder)
        {
            return Path.Combine(folder, "server.ini");
        }

        /// <summary>
        /// Keys are matched case-insensitively after trimming, and values are trimmed too, so "
        /// port = 8080 " sets Port to 8080. Unknown keys, section headers and blank lines are
        /// skipped. A later line for the same key overwrites an earlier one.
        /// </summary>
        public static MEDorganizerServerIni Load(string folder)
        {
            MEDorganizerServerIni oSettings = null;
            string strMessage = "";
            string strPath = GetSettingsPath(folder);
            if (File.Exists(strPath))
            {
                int numberTry = 3;
                int waitTime = 250;
                for (int i = 0; i < numberTry; i++)
                {
                    try
                    {
                        string[] lines;
                        lines = File.ReadAllLines(strPath);

                        // Each attempt parses into a new object, so nothing from a failed attempt
                        // carries over.
                        oSettings = new MEDorganizerServerIni();
                        foreach (string line in lines)
                        {
                            // Only the first "=" separates key and value: "Server=a=b" gives "a=b".
                            string[] iLines = line.Split(new[] { '=' }, 2);
                            if (iLines.Length > 0)
                            {
                                string key =  iLines[0];
                                string val =  ((iLines.Length > 1) ? iLines[1] : "");
                                if (string.Compare(key.Trim(), "Server", true) == 0)
                                {
                                    oSettings.Server = val.Trim();
                                }
                                else if (string.Compare(key.Trim(), "IPAdresse", true) == 0)
                                {
                                    oSettings.IPAdresse = val.Trim();
                                }
                                else if (string.Compare(key.Trim(), "Port", true) == 0)
                                {
                                    // Port and Mode change only when the value parses as an int.
                                    // "Port=abc" leaves Port at 0, or at the value from an earlier
                                    // line.
                                    int intVal;
                                    if (int.TryParse(val.Trim(), out intVal))
                                    {
                                        oSettings.Port = intVal;
                                    }
                                }
                                else if (string.Compare(key.Trim(), "Mode", true) == 0)
                                {
                                    int intVal;
                                    if (int.TryParse(val.Trim(), out intVal))
                                    {
                                        oSettings.Mode = intVal;
                                    }
                                }

                            }
                        }
                        // Resetting the message lets a success after a failed attempt return
                        // normally.
                        strMessage = "";
                        break;
                    }
                    catch (Exception oEx)
                    {
                        strMessage = oEx.Message;
                        // Waits 250 ms before the next attempt. After three failures, Load throws
                        // with the last error message and the path.
                        System.Threading.Thread.Sleep(waitTime);
                    }
                }
            }
            if (strMessage != "") { throw new Exception(string.Format("Die server.ini konnte {0} nicht geladen werden: {1}", strPath, strMessage)); }
            return oSettings;
        }
    }
}
