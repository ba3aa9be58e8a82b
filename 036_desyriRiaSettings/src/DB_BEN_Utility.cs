using System;

namespace de.syriRia.Settings
{
    /// <summary>
    /// Converts between the database values of the appointment tables and user values:
    /// a date is a day number counted from 27.01.1941 = 1 (there is no 0, the day before is -1),
    /// a time is the minute of the day plus one (see MODateConverter), so "8:30" is 511.
    /// Dates are written and read in the current culture's short date format.
    /// </summary>
    public static class DB_BEN_Utility
    {
        public enum DBDatenArt
        {
            Datum = garviLin.dbDatenArt.mdldatum,
            mdlUhrzeit = garviLin.dbDatenArt.mdlUhrzeit,
            Uhrzeit = mdlUhrzeit,
            Zeit = mdlUhrzeit
        }

        public enum TagesDatumFormat
        {
            /// <summary>heute</summary>
            h
        }

        private static readonly DateTime Zentrum = new DateTime(1941, 1, 27);

        /// <summary>Today as day number.</summary>
        public static int Today
        {
            get { return GetDBDate(DateTime.Today); }
        }

        private static int GetDBDate(DateTime datum)
        {
            int tage = (int)(datum.Date - Zentrum).TotalDays;
            return tage >= 0 ? tage + 1 : tage;
        }

        /// <summary>"h" (or "H") is today, anything else is read as a date of the current culture.</summary>
        public static int GetDBDate(string userDate)
        {
            if (string.Equals(userDate, "h", StringComparison.OrdinalIgnoreCase))
            {
                return Today;
            }
            return GetDBDate(DateTime.Parse(userDate));
        }

        public static int GetDBDate(TagesDatumFormat format)
        {
            return GetDBDate(format.ToString());
        }

        /// <summary>A time ("8:30", "08:30", "8:30 AM") gives its minute value, anything else a date.</summary>
        public static int GetDBDate(string userValue, garviLin.dbDatenArt art)
        {
            if (art == garviLin.dbDatenArt.mdlUhrzeit)
            {
                return (int)DateTime.Parse(userValue).TimeOfDay.TotalMinutes + 1;
            }
            return GetDBDate(userValue);
        }

        public static DateTime GetDateTime(int dbDatum)
        {
            return Zentrum.AddDays(dbDatum > 0 ? dbDatum - 1 : dbDatum);
        }

        public static DateTime GetDateTimeMitUhrzeit(int dbDatum, int dbUhrzeit)
        {
            return GetDateTime(dbDatum).AddMinutes(dbUhrzeit - 1);
        }

        public static DateTime GetUserUhrzeit(int dbUhrzeit)
        {
            return MODateConverter.GetUserUhrzeitAsDateTime(dbUhrzeit);
        }

        public static string GetUserDate(int dbWert)
        {
            return GetUserDate(dbWert, DBDatenArt.Datum);
        }

        /// <summary>A date as short date of the current culture, a time as "H:mm"; 0 is no value and gives "".</summary>
        public static string GetUserDate(int dbWert, DBDatenArt art)
        {
            if (art == DBDatenArt.Uhrzeit)
            {
                return MODateConverter.GetUserUhrzeit(dbWert);
            }
            return dbWert == 0 ? "" : GetDateTime(dbWert).ToShortDateString();
        }
    }
}
