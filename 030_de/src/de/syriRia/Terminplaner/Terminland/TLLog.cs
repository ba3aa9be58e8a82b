/*
 * Routes log messages by the static OnlineTerminModus. In OnlineTerminvergabe mode they go to
 * TerMedLog. In Terminland mode they go to a daily file in a Terminland subfolder, but only while
 * Enabled is set. In any other mode they are dropped. Folder and file path are computed on first
 * use and then cached in static fields shared by all callers.
 */
using System;
using System.IO;
using de.syriRia.Settings;
using de.syriRia.Common;

namespace de.syriRia.Terminplaner.Terminland
{
    public static class TLLog
    {
        private static string mLogFolder;
        private static string mLogPath;

        public static bool Enabled { get; set; }

        public static OnlineTerminModus OnlineTerminModus { private get; set; }

        public static string TerminlandConfigFolder
        {
            get
            {
                // Reading this property creates the folder if it is missing, so even a read has a
                // side effect on disk.
                if (String.IsNullOrEmpty(mLogFolder))
                {
                    mLogFolder = Path.Combine(Common.Utility.GetFolderPath(), "Terminland");

                    if (!Directory.Exists(mLogFolder))
                    {
                        Directory.CreateDirectory(mLogFolder);
                    }
                }

                return mLogFolder;
            }
        }

        public static string LogPath
        {
            get
            {
                if (String.IsNullOrEmpty(mLogPath))
                {
                    // The date is taken on the first call and cached in mLogPath, so a process
                    // running past midnight keeps writing to the earlier day's file.
                    string mLogFileName = string.Format("{0}-{1}-{2}-mdTerminland.log", DateTime.Today.Year.ToString().PadLeft(4, '0'), DateTime.Today.Month.ToString().PadLeft(2, '0'), DateTime.Today.Day.ToString().PadLeft(2, '0'));
                    mLogPath = Path.Combine(TerminlandConfigFolder, mLogFileName);
                }

                return mLogPath;
            }
        }

        public static void LogIf(string s, params object[] args)
        {
            // The message is formatted before the mode check. A string with placeholders that have
            // no matching arguments throws FormatException even when nothing would be written.
            string msg = string.Format(s, args);

            if (OnlineTerminModus == OnlineTerminModus.OnlineTerminvergabe)
            {
                TerMed.TerMedLog.LogString(msg);
            }

            else if (OnlineTerminModus == OnlineTerminModus.Terminland && Enabled)
            {
                // Each line gets the current short date and time as a prefix and ends with CRLF,
                // and File.AppendAllText creates the file on the first write.
                string s1 = string.Format("{0}, {1}: {2}\r\n", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), msg);
                File.AppendAllText(LogPath, s1);
            }
        }
    }
}
