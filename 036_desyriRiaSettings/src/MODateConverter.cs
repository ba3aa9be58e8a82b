/*
 * Converts between "H:MM" text and an integer that counts minutes since midnight plus one, so that
 * 0 can mean no value. GetDBUhrzeit encodes, and both display methods decode through
 * SplitDbUhrzeit.
 */
namespace de.syriRia.Settings
{
    public static class MODateConverter
    {
        public static int GetDBUhrzeit(string userString)
        {
            int hours = 0;

            int minutes = 0;

            string[] splitted = userString.Split(':');

            hours = int.Parse(splitted[0]);

            if (splitted.Length > 1)
            {
                minutes = int.Parse(splitted[1]);
            }

            // The +1 offset keeps 00:00 apart from 0; e.g. "8:30" gives 8*60+30+1 = 511, and "8"
            // alone gives 481.
            return hours * 60 + minutes + 1;
        }



        public static string GetUserUhrzeit(int dbUhrzeit)
        {
            string res = "";

            // Zero or a negative value yields an empty string instead of a time.
            if (dbUhrzeit > 0)
            {
                int hour;
                int minute;

                dbUhrzeit = SplitDbUhrzeit(dbUhrzeit, out hour, out minute);

                res = string.Format("{0}:{1:00}", hour, minute);
            }

            return res;
        }



        public static System.DateTime GetUserUhrzeitAsDateTime(int dbUhrzeit)
        {
            int hour = 0;
            int minute = 0;

            // 1440 decodes to 23:59, the last value that gives a valid hour; any other value falls
            // back to midnight today.
            if (dbUhrzeit > 0 && dbUhrzeit <= 1440)
            {
                SplitDbUhrzeit(dbUhrzeit, out hour, out minute);
            }

            return new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day, hour, minute, 0);
        }



        private static int SplitDbUhrzeit(int dbUhrzeit, out int stunden, out int minuten)
        {
            // Removes the +1 offset before splitting; e.g. 511 becomes 510, which gives 8 hours
            // and 30 minutes.
            dbUhrzeit--;
            stunden = dbUhrzeit / 60;
            minuten = dbUhrzeit - (60 * stunden);

            return dbUhrzeit;
        }
    }
}
