/*
 * Builds an iCalendar text that holds one VEVENT for a single appointment. The event uses the
 * practice's name and address and the sender address from the mail settings. CreateICalendarString
 * stores its three arguments in static fields and then calls CreateVCalendar. CreateVCalendar
 * writes the calendar frame and calls AddVEvent to write the event. Both private methods read only
 * those fields, so they depend on CreateICalendarString having set them first, and each call
 * overwrites the values from the previous call.
 */
using de.syriRia.Settings;
using System;
using System.Text;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Stellt Methoden zum Erstellen von iCalendar-Terminen (VEVENT) bereit.
    /// </summary>
    public class CalendarHelper
    {
        private static EMailTermin mAppointment;
        private static MyPraxisInfo mPracticeInfo;
        private static EMailSettings mSettings;

        /// <summary>
        /// Erstellt einen VCalendar-String
        /// </summary>
        public static string CreateICalendarString(EMailTermin appointment, MyPraxisInfo practiceInfo, EMailSettings settings)
        {
            StringBuilder sb = new StringBuilder();
            mAppointment = appointment;
            mPracticeInfo = practiceInfo;
            mSettings = settings;

            CreateVCalendar(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Erstellt einen VCalendar-String
        /// </summary>
        private static void CreateVCalendar(StringBuilder sb)
        {
            sb.AppendLine("BEGIN:VCALENDAR");
            sb.AppendLine("VERSION:2.0");
            sb.AppendLine("PRODID:-//MEDorganizer//NONSGML v1.0//EN");
            sb.AppendLine("METHOD:PUBLISH");
            AddVEvent(sb, mAppointment);
            sb.AppendLine("END:VCALENDAR");
        }
        private static void AddVEvent(StringBuilder sb, EMailTermin termin)
        {
            string fromAddress = mSettings.Address;
            String fromName = mPracticeInfo.Name;
            // Each date and time part is left-padded with zeros to a fixed width, giving the
            // compact yyyyMMdd and HHmmss forms joined by "T" below; month 3 becomes "03", and
            // 9:05:00 becomes "090500".
            string sStartDate = String.Format("{0}{1}{2}", termin.DateBegin.Year.ToString().PadLeft(4, '0'), termin.DateBegin.Month.ToString().PadLeft(2, '0'), termin.DateBegin.Day.ToString().PadLeft(2, '0'));
            string sStartTime = String.Format("{0}{1}{2}", termin.DateBegin.Hour.ToString().PadLeft(2, '0'), termin.DateBegin.Minute.ToString().PadLeft(2, '0'), termin.DateBegin.Second.ToString().PadLeft(2, '0'));
            string sEndtTime = String.Format("{0}{1}{2}", termin.DateEnd.Hour.ToString().PadLeft(2, '0'), termin.DateEnd.Minute.ToString().PadLeft(2, '0'), termin.DateEnd.Second.ToString().PadLeft(2, '0'));
            string sSummary = String.Format("{0} - {1}", mPracticeInfo.Name, termin.Description);
            string sDescription = String.Format("Termin in Praxis {0}: {1}", mPracticeInfo.Name, termin.Description);

            sb.AppendLine("BEGIN:VEVENT");
            // A new GUID is created on every call, so two calls for the same appointment produce
            // events with different UIDs.
            sb.AppendLine(String.Format("UID:{0}", Guid.NewGuid()));
            sb.AppendLine(String.Format("DTSTAMP:{0}T{1}", sStartDate, sStartTime));
            sb.AppendLine(String.Format("ORGANIZER;CN={0}:MAILTO:{1}", fromName, fromAddress));
            sb.AppendLine(String.Format("LOCATION:{0}, {1} {2}", mPracticeInfo.Street, mPracticeInfo.ZIPCode, mPracticeInfo.City));
            sb.AppendLine(String.Format("DTSTART:{0}T{1}", sStartDate, sStartTime));
            // DTEND combines the start date with the end time; only the time parts of DateEnd are
            // read.
            sb.AppendLine(String.Format("DTEND:{0}T{1}", sStartDate, sEndtTime));
            sb.AppendLine(String.Format("SUMMARY:{0}", sSummary));
            sb.AppendLine(String.Format("DESCRIPTION:{0}", sDescription));
            sb.AppendLine("END:VEVENT");
        }
    }
}
