using System;
using System.IO;
using System.Windows.Forms;
using de.syriRia.Common;


namespace de.syriria.VB
{
    /// <summary>
    /// Class contains Log routine to log into a custom daily text file
    /// </summary>
    public static class Logging
    {
    /// <summary>
    /// Appends the message to the log file of the current day
    /// </summary>
    /// <param name="msg"></param>
    public static void Log(string msg)
    {
        try
        {
            // Year, month and day are zero-padded so that the daily file names sort by date, e.g.
            // month 3 becomes "03".
            string FileName = string.Format("{0}-{1}-{2}-Log.txt",
                DateTime.Today.Year.ToString().PadLeft(4, '0'),
                DateTime.Today.Month.ToString().PadLeft(2, '0'),
                DateTime.Today.Day.ToString().PadLeft(2, '0'));

            string strFolderPath = Path.Combine(de.syriRia.Common.Utility.GetFolderPath(), "solriRio");
            if (!Directory.Exists(strFolderPath))
            {
                Directory.CreateDirectory(strFolderPath);
            }

            string path = Path.Combine(strFolderPath, FileName);
            // msg is appended exactly as given, with no line break or timestamp added. Callers
            // must supply their own separators.
            File.AppendAllText(path, msg);
        }
        catch (Exception fnfEx)
        {
            // A failure in the fallback write is swallowed as well, so Log never throws.
            try
            {
                File.AppendAllText(@"c:\test\MO_Errors.txt", fnfEx.ToString());
            }
            catch { }
        }
    }
    }
}
