/*
 * Resolves the SMS folder below the root folder, creating it on first use, and appends two text
 * files there: a daily log written by Log and a monthly list of sent messages written by Dump.
 * Each path is built once and cached in a static field, so the date in a file name is the date of
 * first access.
 */
using de.syriRia.Settings;
using System;
using System.IO;

namespace de.syriRia.Terminplaner
{
    public static class SMSFolder
    {
        private static string mFolder = null;
        private static string mLogPath = null;
        private static string mDumpPath = null;


        /// <summary>
        /// Delegates to Utility.GetRootFolder on every read; only the derived paths below are
        /// cached.
        /// </summary>
        public static string RootFolder => Utility.GetRootFolder;
        public static String Folder
        {
            get
            {
                // The existence check and CreateDirectory run only on the first access, because
                // later calls return the cached path.
                if (String.IsNullOrEmpty(mFolder))
                {
                    mFolder = Path.Combine(RootFolder, "SMS");
                    if (!Directory.Exists(mFolder))
                    {
                        Directory.CreateDirectory(mFolder);
                    }
                }
                return mFolder;

            }
        }

        private static String LogPath
        {
            get
            {
                if (String.IsNullOrEmpty(mLogPath))
                {
                    // Pads year to 4 and month and day to 2 digits, so month 3 and day 7 give
                    // "yyyy-03-07-mdSMS.log".
                    string name = String.Format("{0}-{1}-{2}-mdSMS.log",
                                      DateTime.Today.Year.ToString().PadLeft(4, '0'),
                                      DateTime.Today.Month.ToString().PadLeft(2, '0'),
                                      DateTime.Today.Day.ToString().PadLeft(2, '0'));
                    // Nothing here resets mLogPath, so a process running past midnight keeps
                    // appending to the first day's log.
                    mLogPath = Path.Combine(Folder, name);
                }
                return mLogPath;
            }
        }

        private static String DumpPath
        {
            get
            {
                if (String.IsNullOrEmpty(mDumpPath))
                {
                    // One dump file per month, named "yyyy-MM-Dump.txt".
                    string name = String.Format("{0}-{1}-Dump.txt",
                                      DateTime.Today.Year.ToString().PadLeft(4, '0'),
                                      DateTime.Today.Month.ToString().PadLeft(2, '0'));
                    mDumpPath = Path.Combine(Folder, name);
                }
                return mDumpPath;
            }
        }
        public static void Log(string s, params object[] args)
        {
            // s is a composite format string even when args is empty, so literal braces in s must
            // be doubled.
            string message = String.Format(s, args);
            string infoMessage = string.Format("{0}, {1}: {2}\r\n",
                                               DateTime.Now.ToShortDateString(),
                                               DateTime.Now.ToShortTimeString(),
                                               message);
            // AppendAllText creates the file if it does not exist yet.
            File.AppendAllText(LogPath, infoMessage);
        }
        public static void Dump(DateTime sentTime, SMSTermin termin)
        {
            // Writes MobilNummerHidden rather than Mobilnummer, and hh gives the hour on a 12-hour
            // clock.
            string line = String.Format("Versendet: {0:dd.MM.yyyy hh:mm}, Termin-ID: {1}, Mobilnummer: {2}\r\n",
                                sentTime,
                                termin.TerminData.BelTermineMasterID,
                                termin.Empfänger.MobilNummerHidden);
            File.AppendAllText(DumpPath, line);
        }
    }
}
