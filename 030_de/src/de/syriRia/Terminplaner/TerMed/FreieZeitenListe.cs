/*
 * Turns a day's run of five-minute slot indexes into free time ranges. The first Set opens a
 * range, and the next AddIf closes it at the start of its slot and stores it. A range still open
 * when calls stop is never added. For example, Set(d,96), Set(d,97), AddIf(d,98) stores
 * 08:00–08:10.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed.MOTerminBereiche;
using System;
using System.Collections.Generic;

namespace de.syriRia.Terminplaner.TerMed
{
    public class FreieZeitenListe
    {
        /// <summary>
        /// 5 Minuten
        /// </summary>
        private const int BLOCK_LENGTH_MINUTES = 5;
        private bool BlockStart { get; set; }
        private DateTime DtStart { get; set; }
        private DateTime DtEnd { get; set; }

        public List<Zeitabschnitt> FreieZeiten { get; private set; }

        public FreieZeitenListe()
        {
            FreieZeiten = new List<Zeitabschnitt>();
        }

        public void Set(int datum, int i)
        {
            if (BlockStart)
            {
                // While a range is open, further Set calls only move DtEnd; AddIf overwrites it
                // anyway.
                DtEnd = GetStartDate(datum, i);
            }
            else
            {
                BlockStart = true;
                DtStart = GetStartDate(datum, i);
            }
        }

        public void AddIf(int datum, int i)
        {
            // AddIf without an open range does nothing, so consecutive non-free slots add no empty
            // ranges.
            if (BlockStart)
            {
                BlockStart = false;
                DtEnd = GetStartDate(datum, i);
                FreieZeiten.Add(new Zeitabschnitt(DtStart, DtEnd));
            }
        }

        private static DateTime GetStartDate(int datum, int i)
        {
            DateTime dtDate = DateTime.Parse(DB_BEN_Utility.GetUserDate(datum));
            // Slot i starts at minute i*5. For example, i = 98 gives 490 minutes, or 08:10. i must
            // stay below 288, because 288 gives hour 24, which DateTime rejects.
            int minutes = i * BLOCK_LENGTH_MINUTES;
            int hour = minutes / 60;
            int min = minutes % 60;
            return new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, hour, min, 0);
        }
    }
}
