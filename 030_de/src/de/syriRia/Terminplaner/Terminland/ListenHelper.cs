using System.Collections.Generic;
using de.syriRia.Settings.Terminland;

namespace de.syriRia.Terminplaner.Terminland
{
    /// <summary>
    /// Aligns the user's confirmations with what the service actually sent in the last evaluated
    /// reply. Both methods need AddedOnlineTermine and ReplaceContainer, which BehandleTLDownFile
    /// fills.
    /// </summary>
    public static class ListenHelper
    {
        /// <summary>
        ///     Entfernt ungültige Termine aus einem Container, die in Terminland nicht existieren,
        ///     vom Benutzer aber vermeintlich bestätigt werden sollen.
        /// </summary>
        /// <param name="expectation">Gibt an, welche TL-Commands erwartet wurden.</param>
        /// <param name="termineContainer">Der Container, der Termine und deren Status enthält.</param>
        public static void EntferneUngueltigeTermineAusContainer(CommandExpectation expectation,
            OnlineTermineAbgleichenContainer termineContainer)
        {
            // ungültige Einträge
            List<TLTerminIDMapping> unnEntf1 = new List<TLTerminIDMapping>();
            List<TLTerminIDMapping> unnEntf2 = new List<TLTerminIDMapping>();
            // This one list collects invalid entries from both the cancellation list and the
            // deletion list.
            List<TLStornoUndLöschungsBestätigung> unnEntf5 = new List<TLStornoUndLöschungsBestätigung>();


            // den Online-Termin-Container nach Einträgen durchsuchen, die 
            // auf keinen vom TL-Protokoll übertragenen Termin-Eintrag zutreffen

            // Einträge mit Status "bestätigt" überprüfen
            foreach (TLTerminIDMapping map in termineContainer.ZuBestätigendeOnlineTermine)
            {
                // ist der zu bestätigende Termin in den vom TL-Protokoll übertragenen Terminen zu finden?
                bool entferneE1 = true;
                // Matching uses the event Source, compared ordinally and case-sensitively, with
                // the IDTL of the mapping.
                foreach (TLAdd a in expectation.AddedOnlineTermine)
                {
                    if (a.VEvent != null && string.Compare(a.VEvent.Source, map.IDTL) == 0)
                    {
                        entferneE1 = false;
                        break;
                    }
                }
                if (entferneE1)
                {
                    // Diesen Termin in die ungültigen Einträge übernehmen
                    TLLog.LogIf(
                        "MEDorganizer möchte einen Termin bestätigen, der von Terminland nicht übermittelt wurde: primary Key {0}. Dieser Termin kann bei Terminland nicht gebucht werden.",
                        map.IDTL);
                    // Entries are only collected here and removed after the loop, because removing
                    // them during the foreach would throw.
                    unnEntf1.Add(map);
                }
            }

            // Einträge der Anfragen mit Status "bestätigt" überprüfen
            foreach (TLTerminIDMapping map in termineContainer.ZuBestätigendeOnlineTermineAnfragen)
            {
                // ist der zu bestätigende Termin in den vom TL-Protokoll übertragenen Terminen zu finden?
                bool entferneE2 = true;
                foreach (TLAdd a in expectation.AddedOnlineTermine)
                {
                    if (a.VEvent != null && string.Compare(a.VEvent.Source, map.IDTL) == 0)
                    {
                        entferneE2 = false;
                        break;
                    }
                }
                if (entferneE2)
                {
                    // Diesen Termin in die ungültigen Einträge übernehmen
                    TLLog.LogIf(
                        "MEDorganizer möchte eine Online-Terminanfrage bei Terminland bestätigen, die von Terminland nicht übermittelt wurde: primary Key {0}. Diese Online-Terminanfrage kann bei Terminland nicht bestätigt werden.",
                        map.IDTL);
                    unnEntf2.Add(map);
                }
            }

            // Einträge mit den Status "storniert" und "gelöscht" in der Stornierungsbestätigungsliste und der Löschungsbestätigungsliste
            foreach (
                TLStornoUndLöschungsBestätigung sB in
                    termineContainer.VonTerminlandStornierteTermine)
            {
                // ist der zu bestätigende Termin in den vom TL-Protokoll übertragenen Terminen zu finden?
                bool entferneE5 = true;
                foreach (TLReplaceDelete delRep in expectation.ReplaceContainer.CmdElements)
                {
                    if (string.Compare(delRep.Source, sB.IDMapping.IDTL) == 0)
                    {
                        // A matching entry receives the message and command IDs of the original
                        // replace or delete, so that the confirmation can refer to them.
                        sB.OriginalMsgID = expectation.ReplaceContainer.OriginalMsgID;
                        sB.OriginalCmdID = delRep.CmdID;
                        entferneE5 = false;
                        break;
                    }
                }
                if (entferneE5)
                {
                    // Diesen Termin in die ungültigen Einträge übernehmen
                    TLLog.LogIf(
                        "MEDorganizer möchte für einen Online-Termin die Stornierung durch Terminland bestätigen. Dieser Termin wurde jedoch gar nicht übermittelt. TL-ID: {0}",
                        sB.IDMapping.IDTL);
                    unnEntf5.Add(sB);
                }
            }
            foreach (
                TLStornoUndLöschungsBestätigung sB in termineContainer.VonTerminlandGelöschteTermine)
            {
                // ist der zu bestätigende Termin in den vom TL-Protokoll übertragenen Terminen zu finden?
                bool entferneE5 = true;
                foreach (TLReplaceDelete delRep in expectation.ReplaceContainer.CmdElements)
                {
                    if (string.Compare(delRep.Source, sB.IDMapping.IDTL) == 0)
                    {
                        sB.OriginalMsgID = expectation.ReplaceContainer.OriginalMsgID;
                        sB.OriginalCmdID = delRep.CmdID;
                        entferneE5 = false;
                        break;
                    }
                }
                if (entferneE5)
                {
                    // Diesen Termin in die ungültigen Einträge übernehmen
                    TLLog.LogIf(
                        "MEDorganizer möchte für einen Online-Termin die Löschung durch Terminland bestätigen. Dieser Termin wurde jedoch gar nicht übermittelt. TL-ID: {0}",
                        sB.IDMapping.IDTL);
                    unnEntf5.Add(sB);
                }
            }

            // Ungültige Einträge aus den Containern entfernen.
            foreach (TLTerminIDMapping item in unnEntf1)
            {
                termineContainer.ZuBestätigendeOnlineTermine.Remove(item);
            }

            foreach (TLTerminIDMapping item in unnEntf2)
            {
                termineContainer.ZuBestätigendeOnlineTermineAnfragen.Remove(item);
            }

            // Entries from both source lists are removed from both VonTerminlandStornierteTermine
            // and VonTerminlandGelöschteTermine.
            foreach (TLStornoUndLöschungsBestätigung item in unnEntf5)
            {
                termineContainer.VonTerminlandStornierteTermine.Remove(item);
                termineContainer.VonTerminlandGelöschteTermine.Remove(item);
            }
        }

        /// <summary>
        ///     Entfernt nicht von Terminland übertragene Termine aus der Liste der von Terminland übermittelten Online-Termine.
        /// </summary>
        /// <param name="expectation">Gibt an, welche TL-Commands erwartet wurden.</param>
        /// <param name="termineContainer">Der Container, der Termine und deren Status enthält.</param>
        public static void EntferneNichtEnthalteneTermineAusTerminlandListe(CommandExpectation expectation,
            OnlineTermineAbgleichenContainer termineContainer)
        {
            // Inverse check: drops any added appointment the user has neither confirmed nor
            // cancelled, so that only handled appointments stay in the list.
            var ungültigeVonTerminlandÜbertagreneTermine = new List<TLAdd>();

            foreach (TLAdd a in expectation.AddedOnlineTermine)
            {
                // Despite its name, this flag is true when the appointment was found in one of the
                // user's lists.
                bool nichtÜberprüft = false;
                // This assumes every Add left in the list carries an event, and an Add without one
                // throws here.
                string pKVorgegebenFürTLAdd = a.VEvent.Source;

                // ist der zu bestätigende Termin in den vom TL-Protokoll übertragenen Terminen zu finden?
                foreach (TLTerminIDMapping map in termineContainer.ZuBestätigendeOnlineTermine)
                {
                    if (string.Compare(pKVorgegebenFürTLAdd, map.IDTL) == 0)
                    {
                        nichtÜberprüft = true;
                        break;
                    }
                }
                foreach (TLTerminIDMapping map in termineContainer.ZuBestätigendeOnlineTermineAnfragen)
                {
                    if (string.Compare(pKVorgegebenFürTLAdd, map.IDTL) == 0)
                    {
                        nichtÜberprüft = true;
                        break;
                    }
                }

                // Einträge mit den Status "storniert" überprüfen
                foreach (string pKTL in termineContainer.ZuStornierendeOnlineTermine)
                {
                    // ist der zu bestätigende Termin in den vom TL-Protokoll übertragenen Terminen zu finden?
                    if (string.Compare(pKVorgegebenFürTLAdd, pKTL) == 0)
                    {
                        nichtÜberprüft = true;
                        break;
                    }
                }

                if (!nichtÜberprüft)
                {
                    // Termin speichern, um ihn später aus der Liste der übertragenen Termine zu entfernen
                    ungültigeVonTerminlandÜbertagreneTermine.Add(a);
                }
            }


            // Eintrage aus der TL-mitgelieferten Liste entfernen
            foreach (TLAdd a in ungültigeVonTerminlandÜbertagreneTermine)
            {
                // The removal is deferred until after the loop, so the list is not changed while
                // it is being enumerated.
                expectation.AddedOnlineTermine.Remove(a);
            }
        }
    }
}
