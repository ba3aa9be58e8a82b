/*
 * Collects several minute-by-minute availability strings per date key and merges them on demand
 * into one five-minute string for that date. AddItem files each string under its date.
 * GibBehandlerZeitFürDatumFünfMinSchritte first takes the per-minute maximum over all strings of
 * the date, then reduces every five consecutive minutes to their minimum, giving 288 characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace de.syriRia.Terminplaner.TerMed
{
    /// <summary>
    /// eine freie Zeit pro Tag und pro Fünf-Minuten-Schritt innerhalb des Tages
    /// </summary>
    public class BehandlerZeitenProMethode : Dictionary<int, List<string>>
    {
        /// <summary>
        /// fügt die Fünf-Minuten-Verfügbarkeit pro Tag der List pro Datum hinzu
        /// </summary>
        public void AddItem(int bezugsDatum, string freieZeitMinutenSchritte)
        {
            // The list for a date is created on its first use, so repeated calls for the same date
            // append to one list.
            if (!ContainsKey(bezugsDatum))
            {
                Add(bezugsDatum, new List<string>());
            }

            this[bezugsDatum].Add(freieZeitMinutenSchritte);
        }

        public string GibBehandlerZeitFürDatumFünfMinSchritte(int datum)
        {
            string s = "";

            // An unknown date yields an empty string rather than 288 characters.
            if (ContainsKey(datum))
            {
                s = Vereinigungsmenge(this[datum]);
                s = ToFünfMinString(s);
            }

            return s;
        }

        private static string Vereinigungsmenge(List<string> zeitenMinutenSchritte)
        {
            StringBuilder sb = new StringBuilder();

            /** 24Stunden a 1440 Minutenabschnitte pro Tag */
            const int MINUTES = 1440;

            // Every string in the list must have at least 1440 characters, or indexing throws. If
            // the list is empty, each position stays '\0'.
            for (int i = 0; i < MINUTES; i++)
            {
                char c = '\0';
                foreach (string s in zeitenMinutenSchritte)
                {
                    // A minute takes the highest character of any input. For example, '0' in one
                    // string and '1' in another at the same minute gives '1'.
                    c = (char)Math.Max(c, s[i]);
                }
                sb.Append(c);
            }

            return sb.ToString();
        }

        private static string ToFünfMinString(string zeitenMinutenSchritte)
        {
            StringBuilder sb = new StringBuilder();

            const int PAYLOADSIZE = 288; // 24 Stunden / 5 Minuten

            int c = 0;
            const int FIVEMINS = 5;
            // 288 blocks of 5 consume exactly 1440 characters, so the input must have at least
            // that length.
            for (int i = 0; i < PAYLOADSIZE; i++)
            {
                char ch = zeitenMinutenSchritte[c];
                for (int j = 1; j < FIVEMINS; j++)
                {
                    c++;

                    // A block keeps only its lowest character, so a single lower minute decides
                    // the block. For example, minutes "11101" give '0'.
                    ch = (char)Math.Min(ch, zeitenMinutenSchritte[c]);
                }
                c++;
                sb.Append(ch);
            }

            return sb.ToString();
        }
    }
}
