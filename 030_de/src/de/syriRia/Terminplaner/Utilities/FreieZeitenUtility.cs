using dalvoTo;
using System;
using System.Collections.Generic;
using de.syriRia.Settings.TerMed.MOTerminBereiche;
using de.syriRia.Terminplaner.Terminland;

namespace de.syriRia.Terminplaner.Utilities
{
    public static partial class FreieZeitenUtility
    {
        /// <summary>
        /// Free is '2' in day occupancy strings but '1' in AdminTool output; the two encodings must
        /// not be mixed.
        /// </summary>
        const char FREI = '2';
        const char FREI_ADMINTOOL = '1';
        const ushort BLOCKLENGTH_MINUTES = 5;
        /// <summary>
        /// 1440 is minutes per day, not the number of 5-minute blocks (288).
        /// </summary>
        const ushort BLOCKS_PER_DAY = 24 * 60;

        public static Array GibFreieZeiten(clAdminTool adminTool, int methodeID, int tagVon, int tagBis, out VBA.Collection colPersonen) {
            colPersonen = adminTool.CreateVBACollection();
            Array freieTermine = new string[1, 1];
            Array idsAccessProz = new object[1];

            adminTool.GibFreieTermineFuerMethodePersonenFuerDatum(ref methodeID, ref colPersonen, ref idsAccessProz,
                                                 ref freieTermine, ref tagVon, ref tagBis);
            return freieTermine;
        }

    
        /// <summary>
        /// Prüft, in welchem Zeitraum ein Behandler eine Untersuchungsmethode ausführt
        /// </summary>
        /// <param name="adminTool"></param>
        /// <param name="behandlerIdMO">syriRia-Behandler-ID</param>
        /// <param name="onlineMatching">Zuordnung von Behandler- und Locationbezeichnungen der externen zur syriRia-Datenbank</param>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <returns>Key: Datum in .NET-Tagen (Tage seit dem 1.1.1753)
        /// Value: Behandlerzeiten, "1" steht für Frei; Je Zeichen 5 min; beginnend bei 00:00 Uhr</returns>
        public static Dictionary<int, string> GibBehandlerZeiten(claaTerminvergabe masterDatabase, clAdminTool adminTool, int behandlerIdMO, OnlineMatchingCFG onlineMatching, int von, int bis) {
            Dictionary<int, string> behandlerZeiten = new Dictionary<int, string>();

            TerMed.BehandlerZeitenProMethode behandlerZeitenTermed = new TerMed.BehandlerZeitenProMethode();
            
            foreach (var kiKeyAndValue in onlineMatching.Matching) {
                VBA.Collection personen;

                int syriRiaMethodeId = kiKeyAndValue.Value.ID;

                // Splits the range into 7-day requests, e.g. 10 days give 2 requests: days 0 to 6
                // and 7 to 9.
                int gesamtTage = bis - von + 1;
                int restTageEinfügen = gesamtTage % 7 > 0 ? 1 : 0;
                int wiederholungen = gesamtTage / 7 + restTageEinfügen;

                // Make 7-day-requests (AdminTool only allowes requests up to 7 days)
                for (int i = 0; i < wiederholungen; i++) {
                    int startTag = von + i * 7;
                    // Offset of the last day in this chunk, 0 to 6, so a short final chunk asks
                    // only for the remaining days.
                    int einträgeJeTagX5 = Math.Min(7, bis - startTag + 1) - 1;
                    Array belegteZeiten = GibFreieZeiten(adminTool, syriRiaMethodeId, startTag, startTag + einträgeJeTagX5, out personen);


                    // Verarbeite jeden Tag von 0:00 bis 23:55 Uhr
                    for (int j = 0; j < personen.Count(); j++) {
                        // The person collection is 1-based and its index matches the row index of
                        // the result array.
                        int methodeMeinerAnzeige = (int)personen.Item(j + 1);

                        // Nur die aktuell im TermedControl angezeigte Behandler-Methoden-Kombination raussuchen.
                        // Z.B. Arzt Buch - Sono Bauch, nicht 2. Arzt Buch - Sono Bauch
                        if (behandlerIdMO == methodeMeinerAnzeige) {

                            // Berücksichtige Tagesanzahl
                            for (int k = 0; k <= einträgeJeTagX5; k++) {
                                int datum = startTag + k;
                                // Row j+1 belongs to the person; column k is the day offset within
                                // the chunk.
                                string s = (string)belegteZeiten.GetValue(j + 1, k);

                                behandlerZeitenTermed.AddItem(datum, s);
                            }
                        }
                    }
                }
            }

            // Kurz testen, ob der übergebene Behandler auch im Beispiel drin ist
            GetPerson(masterDatabase, behandlerIdMO);

            // Baue den string zusammen
            for (int zuBehandeltesDatum = von; zuBehandeltesDatum <= bis; zuBehandeltesDatum++) {
                string s = behandlerZeitenTermed.GibBehandlerZeitFürDatumFünfMinSchritte(zuBehandeltesDatum);
                behandlerZeiten.Add(zuBehandeltesDatum, s);
            }

            return behandlerZeiten;
        }

        /// <summary>
        /// Prüft, ob die gegebene Belegung vollständig belegt ist
        /// </summary>
        /// <param name="belegung">Belegung ohne Offset</param>
        /// <returns></returns>
        public static bool ZeitIstVollständigBelegt(char[] belegung) {
            bool zeitIstVollständigBelegt = true;

            for (int i = 0; i < belegung.Length; i++)
                if (belegung[i] == FREI) {
                    zeitIstVollständigBelegt = false;
                    break;
                }
                    
            return zeitIstVollständigBelegt;
        }

        /// <summary>
        /// Marks each free 5-minute block; an occupied block closes any open range, and the final
        /// AddIf closes a range that runs to the end of the day.
        /// </summary>
        public static TerMed.FreieZeitenListe GibFreieZeitenListe(int datum, string behandlerZeiten) {
            TerMed.FreieZeitenListe result = new TerMed.FreieZeitenListe();

            int i = 0;
            for (i = 0; i < behandlerZeiten.Length; i++) {
                if (IstFünfMinutenBlockFrei(behandlerZeiten[i])) {
                    result.Set(datum, i);
                }
                else
                    // Damit gültige Bereiche vorher angefügt werden können.
                    result.AddIf(datum, i);
            }

            // Evtl. letzen Zeit einfügen
            result.AddIf(datum, i);
            return result;
        }

        public static bool IstFünfMinutenBlockFrei(char belegung) {
            return belegung == FREI_ADMINTOOL;
        }

        public static List<MOTerminbereichFürTerMed> GibBelegteZeiten(int datum, char[] tagesBelegung) {
            List<MOTerminbereichFürTerMed> result = new List<MOTerminbereichFürTerMed>();
            
            int von = 0, bis = 0;

            for (int i = 0; i < tagesBelegung.Length; i++) {
                if (IstBlockBelegt(tagesBelegung[i])) {
                    // Ranges are 1-based minutes, e.g. blocks 0 and 1 occupied give from 1 to 10.
                    von = i * 5 + 1;
                    bis = von + 5 - 1;

                    while ((++i < tagesBelegung.Length) && IstBlockBelegt(tagesBelegung[i]))
                        bis += 5;
                    
                    result.Add(new MOTerminbereichFürTerMed(0, datum, von, bis));
                    // Undoes the extra increment from the inner loop so the outer loop does not
                    // skip the first free block after the range.
                    i--;
                }
            }
            return result;
        }

        static bool IstBlockBelegt(char fünfMinutenBlock) {
            return fünfMinutenBlock != FREI;
        }
        
    }
}
