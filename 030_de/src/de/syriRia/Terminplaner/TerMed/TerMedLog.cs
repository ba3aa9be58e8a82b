/*
 * Appends timestamped lines to date-named text files in subfolders of a TerMed folder below the
 * application root. The log and the day report start a new file each day. The appointments report
 * and the sync report start a new file each month. Every write formats the message with its
 * arguments, creates the subfolder if needed, and appends to the file.
 */
using System;
using System.IO;

namespace de.syriRia.Terminplaner.TerMed
{
    public static class TerMedLog
    {
        /// <summary>
        /// Cached after the first access, so the root folder is resolved and created only once per
        /// process.
        /// </summary>
        private static string mFolder;
        public static string Folder
        {
            get
            {
                if (string.IsNullOrEmpty(mFolder))
                {
                    mFolder = Path.Combine(Utility.GetRootFolder, "TerMed");
                    if (!Directory.Exists(mFolder))
                    {
                        Directory.CreateDirectory(mFolder);
                    }
                }
                return mFolder;
            }
        }

        /// <summary>
        /// Parts are zero-padded, so month 3 and day 7 give "03" and "07", and file names sort by
        /// date.
        /// </summary>
        public static string TagesReportPath => Path.Combine(Path.Combine(Folder, "Tages-Report"), $"{DateTime.Today.Year.ToString().PadLeft(4, '0')}-{DateTime.Today.Month.ToString().PadLeft(2, '0')}-{DateTime.Today.Day.ToString().PadLeft(2, '0')}-mdTerMedTagesReport.txt");

        private static string LogPath
        {
            get => Path.Combine(Path.Combine(Folder, "Log"), $"{DateTime.Today.Year.ToString().PadLeft(4, '0')}-{DateTime.Today.Month.ToString().PadLeft(2, '0')}-{DateTime.Today.Day.ToString().PadLeft(2, '0')}-mdTerMed.log");
        }

        /// <summary>
        /// Only year and month appear in the name, so a whole month appends to one file.
        /// </summary>
        private static string TermineReportPath => Path.Combine(Path.Combine(Folder, "Termine-Report"), $"{DateTime.Today.Year.ToString().PadLeft(4, '0')}-{DateTime.Today.Month.ToString().PadLeft(2, '0')}-mdTerMedTermineReport.txt");

        private static string TerMedSyncReportPath => Path.Combine(Path.Combine(Folder, "TerMed-Sync-Report"), $"{DateTime.Today.Year.ToString().PadLeft(4, '0')}-{DateTime.Today.Month.ToString().PadLeft(2, '0')}-mdTerMedSyncReport.txt");

        public static void Log(string s, params object[] args)
        {
            WriteToPath(LogPath, s, args);
        }

        /// <summary>
        /// Passing s as the argument to "{0}" keeps any braces in s from being read as
        /// placeholders.
        /// </summary>
        public static void LogString(string s)
        {
            Log("{0}", s);
        }

        public static void LogException(Exception ex)
        {
            // The exception text becomes a format string with no arguments, so braces in it would
            // be read as placeholders by string.Format. They are replaced first.
            TagesReport(Utility.ReplaceCurlyBracketsBySquareBrackets(ex.ToString()));
        }

        public static void TagesReport(string s, params object[] args)
        {
            // Each day-report line is also written to the day's log.
            Log(s, args);
            WriteToPath(TagesReportPath, s, args);
        }

        public static void Report(string s, params object[] args)
        {
            WriteToPath(TermineReportPath, s, args);
        }

        public static void TLSyncReport(string s, params object[] args)
        {
            WriteToPath(TerMedSyncReportPath, s, args);
        }

        private static void WriteToPath(string path, string s, object[] args)
        {
            var folder = Path.GetDirectoryName(path);

            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            // s must be a valid format string for args. A mismatch throws here, before the file is
            // touched.
            var logString = string.Format(s, args);

            var text = $"{DateTime.Now.ToShortDateString()}, {DateTime.Now.ToShortTimeString()}: {logString}\r\n";

            // The file is reopened for every line, and it is created if it does not exist yet.
            File.AppendAllText(path, text);
        }
    }
}
