using System;
using System.Text;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Umrechnung zwischen Ortszeit und der Zeit von Terminland (UTC, in den Austauschdateien mit "Z").
    /// </summary>
    public static class DateTimeUtility
    {
        public static DateTime InTerminlandZeitUmwandeln(DateTime dateLocal)
        {
            return DateTime.SpecifyKind(dateLocal, DateTimeKind.Local).ToUniversalTime();
        }

        public static DateTime InLocaleZeitUmwandeln(DateTime dateTerminland)
        {
            return DateTime.SpecifyKind(dateTerminland, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// Montag der Woche des Datums.
        /// </summary>
        public static DateTime WochenAnfang(DateTime datum)
        {
            return datum.Date.AddDays(-(((int)datum.DayOfWeek + 6) % 7));
        }
    }

    public static class ByteUtil
    {
        public static byte[] GetAsciiBytes(string text)
        {
            return Encoding.ASCII.GetBytes(text ?? "");
        }
    }

    /// <summary>
    /// Basis der Ereignisdaten einer Liste, die ChangedEventHandler meldet.
    /// </summary>
    public class ListBaseEventArgs : EventArgs
    {
        public object Item { get; set; }
    }
}
