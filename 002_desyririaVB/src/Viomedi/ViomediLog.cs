using System;
using System.IO;
using de.syriRia.Common;

namespace de.syriria.VB.Viomedi
{
    /// <summary>
    /// Appends one line per call to a file per day, kept in the Log subfolder of the Viomedi
    /// folder.
    /// </summary>
    internal static class ViomediLog
    {
        private static string mFolder;

        /// <summary>
        /// Folder in which the log is written.
        /// </summary>
        private static string Folder
        {
            get 
            {
                // The path is built and the folder created only on first use, then cached for the
                // process.
                if (string.IsNullOrEmpty(mFolder))
                {
                    mFolder = Path.Combine(de.syriRia.Common.Utility.GetFolderPath(), "Viomedi");

                    if (!Directory.Exists(mFolder))
                    {
                        Directory.CreateDirectory(mFolder);
                    }
                }

                return mFolder;
            }
        }


        private static string LogPath
        {
            // Month and day are padded to two digits, so month 3 and day 5 give "-03-05-" in the
            // name.
            get
            {
                //Formatted date with four year digits and two single digits for month and day
                string dateString = string.Format("{0}-{1}-{2}-mdViomedi.log"
                                                    , DateTime.Today.Year.ToString().PadLeft(4, '0')
                                                    , DateTime.Today.Month.ToString().PadLeft(2, '0')
                                                    , DateTime.Today.Day.ToString().PadLeft(2, '0')
                                                  );

                string folder = Path.Combine(Folder, "Log");

                return Path.Combine(folder, dateString);
            }
        }

        /// <summary>
        /// Formats the message with its arguments and appends it, prefixed with date and time, to the daily log file.
        /// </summary>
        /// <param name="s">Message or format string.</param>
        /// <param name="args">Format arguments.</param>
        public static void Log(string s, params object[] args)
        {
            WriteToPath(LogPath, s, args);
        }

        public static void LogString(string s)
        {
            Log(s);
        }

        private static void WriteToPath(string path, string s, object[] args)
        {
            string folder = System.IO.Path.GetDirectoryName(path);

            // Folder only guarantees the Viomedi folder itself, so the Log subfolder is created
            // here.
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            // Without args the text is written as is, so braces in exception text cannot break
            // string.Format.
            string t = (args == null || args.Length == 0) ? s : string.Format(s, args);

            // Date and time use the current culture's short formats, so the time has no seconds.
            string str = string.Format("{0}, {1}: {2}\r\n", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), t);
            File.AppendAllText(path, str);
        }
    }
}
