/*
 * Gives each combination of ComparePatientFlags a sort rank. A static table assigns ranks 0
 * through 8 to nine known combinations. Ordinal first masks its input with NonIstLeerFlagsMask,
 * then looks it up, so that bits outside the mask don't change the rank.
 */
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public static class ComparePatientFlagsOrder
    {
        private static Dictionary<ComparePatientFlags, int> mOrdinal;

        static ComparePatientFlagsOrder()
        {
            mOrdinal = new Dictionary<ComparePatientFlags, int>();
            mOrdinal[ComparePatientFlags.PNVG] = 0;
            mOrdinal[ComparePatientFlags.PNG] = 1;
            mOrdinal[ComparePatientFlags.PVG] = 2;
            mOrdinal[ComparePatientFlags.PNV] = 3;
            mOrdinal[ComparePatientFlags.PN] = 4;
            mOrdinal[ComparePatientFlags.ExterneIDGleich] = 5;
            mOrdinal[ComparePatientFlags.NVG] = 6;
            mOrdinal[ComparePatientFlags.NG] = 7;
            mOrdinal[ComparePatientFlags.NV] = 8;
        }

        public static int Ordinal(ComparePatientFlags flags)
        {
            //nicht benötigte irrelevanten Bits ausblenden umd unbekannte Kombinationen nach hinten zu sortieren
            flags &= ComparePatientFlags.NonIstLeerFlagsMask;

            if (mOrdinal.ContainsKey(flags))
            {
                return mOrdinal[flags];
            }
            else
            {
                // Any combination not in the table gets int.MaxValue, so it sorts after every
                // known one.
                return int.MaxValue;
            }
        }
    }
}
