using System;
using System.Globalization;

namespace de.syriRia.Settings
{
    /// <summary>
    /// A point in time as culture-free text ("yyyyMMddHHmmss") for the messages between service and clients.
    /// </summary>
    public static class Datum_Uhrzeit_Encoding
    {
        private const string Format = "yyyyMMddHHmmss";

        public static bool TryZeitpunktDekodieren(string text, out DateTime zeitpunkt)
        {
            return DateTime.TryParseExact(text, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out zeitpunkt);
        }

        /// <summary>
        /// The decoded time as "Tag.Monat.Jahr Stunde:Minute"; text that is no encoded time gives "".
        /// </summary>
        public static string ZeitpunktDekodieren(string text)
        {
            DateTime zeitpunkt;
            return TryZeitpunktDekodieren(text, out zeitpunkt) ? zeitpunkt.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture) : "";
        }
    }
}
