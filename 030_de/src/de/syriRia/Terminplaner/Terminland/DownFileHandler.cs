/*
 * Processes one response file from the remote scheduling side. It parses the file against a
 * schema, archives it, and checks its session and message IDs against the session state. It then
 * evaluates the file's status and content records according to the commands the caller flagged in
 * a CommandExpectation. Confirmations are checked against the previous file held in
 * SessionInfo.LastUpDownFile, which is replaced by the current file only at the very end; the
 * message counter is also advanced there. Calendar and attribute entries feed a matching
 * configuration file and a container of status and map replies, and progress is published through
 * two static events. Reported appointments go back in the AntwortAuswertung and are stored on the
 * expectation so ListenHelper can filter user confirmations against them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using System.Security.Cryptography;
using de.syriRia.Terminplaner.Terminland;
using de.syriRia.Terminplaner.Terminland.Helper;

namespace de.syriRia.Terminplaner.Terminland
{
    /// <summary>
    /// Holds no state apart from its two static events. All per-session state lives in the
    /// SessionInfo and CommandExpectation objects that callers pass in, so the same objects carry
    /// results from one response to the next.
    /// </summary>
    public static class DownFileHandler
    {
        /// <summary>
        /// Wird aufgerufen, wenn Terminland den Online-Status der Termine mitgeteilt hat bzw. 
        /// mitteilt.
        /// </summary>
        public static event EventHandler<TerminStatusAktualisierenEventArgs> TerminlandTermineStatusAktualisieren;
        /// <summary>
        /// Raised with Required when a response carries calendar or attribute entries, and with
        /// Complete when it carries none or when all map commands were confirmed. Handlers receive
        /// the string "DownFileHandler" as sender.
        /// </summary>
        public static event EventHandler<OnlineMatchingStatusAktualisierenEventArgs> OnlineMatchingStatusAktualisieren;

        /// <summary>
        /// Runs the checks in a fixed order: identity, unexpected session end, session start,
        /// mapping confirmation, matching preparation and, only once matching is complete, the
        /// appointment steps. The success flag becomes true as soon as the session start is
        /// confirmed or was not requested, and later steps do not reset it unless they throw. Any
        /// exception is logged and turns the result into failure.
        /// </summary>
        public static AntwortAuswertung BehandleTLDownFile(string path, TerminlandSettings settings, TerminlandCFG terminlandCFG, 
            SessionInfo sessionInfo, CommandExpectation expectation)
        {
            var inhaltsKontrolleErfolgreich = false;
            var sessionUnerwartetGeschlossen = false;
            // Declared outside the try so the finally block can store it even when parsing fails;
            // in that case it stays null.
            TLUpDownFile down = null;
            List<TLVEvent> gemeldeteTermine = null;
            try
            {
                // Daten auslesen
                down = LiesDownFileUndKopiereInAblage(path, settings);

                // Identifikation
                bool wurdeErwarteteAntwortGepollt = AntwortHeaderEntsprichtErwartung(path, down, sessionInfo);
                // A mismatched session or message ID skips all evaluation, so the result reports
                // failure without an unexpected close.
                if (wurdeErwarteteAntwortGepollt)
                {
                    // Die Überprüfung von Session-Beginn bzw. -Ende sollte zuallererst kommen,
                    // wenn diese Antwort SessionUndOnlineAbgleich angefragt hat
                    bool wurdeSessionSauberBeendet = true;
                    // A "Session End" status stops all further evaluation; the caller then sees
                    // failure together with the unexpected-close flag.
                    if (WurdeSessionUnerwartetBeendet(down, sessionInfo))
                    {
                        sessionUnerwartetGeschlossen = true;
                        wurdeSessionSauberBeendet = false;
                    }

                    // Datenauswertung
                    if (wurdeSessionSauberBeendet)
                    {
                        var sessionStartWurdeBestaetigt = true;
                        if (expectation.SessionStartRequested)
                        {
                            // Requires expectation.SessionStartInfo to be set, because its file
                            // number and command ID are compared with the status entries; the
                            // parameterless CommandExpectation constructor leaves it null.
                            sessionStartWurdeBestaetigt = CheckSessionStart(down, expectation);
                        }
                        if (sessionStartWurdeBestaetigt)
                        {
                            inhaltsKontrolleErfolgreich = true;

                            // Überprüfen, ob das Calendar-Attribute-Mapping erfolgreich bestätigt wurde 
                            // - wenn ja, OnlineMatching als vollständig markieren
                            if (expectation.BestaetigeCalendarAttributeMappingRequested)
                            {
                                // Runs before the preparation below replaces
                                // expectation.OnlineMatching. It therefore checks the map commands
                                // built while handling an earlier response, confirmed against the
                                // previous file's message ID.
                                ÜberprüfeBestätigungCalendarAttributeMapping(down, sessionInfo, expectation);
                            }

                            OnlineMatchingFallsErforderlichVorbereiten(down, terminlandCFG, expectation);

                            // Diese Methode muss nach der Vorbereitung des onlinematchings erfolgen, 
                            // damit die Warnung, ob das onlinematching daten enthält, bereits ermittelt wurde
                            if (expectation.OnlineMatchingVollständig)
                            {
                                if (expectation.GibOnlineTermineRequested)
                                {
                                    // Returned to the caller through
                                    // AntwortAuswertung.OnlineTermine; on every other path that
                                    // property stays null.
                                    gemeldeteTermine = GibUebermittelteOnlineTermine(down);
                                }

                                if (expectation.BestaetigeOnlineTermineRequested ||
                                    expectation.GibOnlineTermineRequested)
                                {
                                    // Termine für weitere Überprüfungsdurchgänge speichern
                                    // (die Terminliste wird bei Replaces und Deletes mehrfach übergeben)
                                    expectation.AddedOnlineTermine = new List<TLAdd>();
                                    // The lists are recreated on every qualifying response, so
                                    // entries from an older response never linger when the user's
                                    // confirmations are filtered later.
                                    if (down.Body.Add != null)
                                    {
                                        expectation.AddedOnlineTermine.AddRange(down.Body.Add);
                                    }
                                    // Created with this response's message ID. Replace and delete
                                    // commands are collected into this one container so they can
                                    // be looked up by source.
                                    expectation.ReplaceContainer = new TLReplaceDeleteList(down.Header.MsgID);
                                    if (down.Body.Replace != null)
                                    {
                                        expectation.ReplaceContainer.AddRange(down.Body.Replace);
                                    }
                                    if (down.Body.Delete != null)
                                    {
                                        expectation.ReplaceContainer.AddRange(down.Body.Delete);
                                    }
                                }

                                if (expectation.BestaetigeOnlineTerminAbgleichRequested)
                                {
                                    // Compares against sessionInfo.LastUpDownFile, which still
                                    // holds the previous file because the finally block replaces
                                    // it only after this point.
                                    UeberpruefeTLBestaetigungDerTermine(down, sessionInfo);
                                }

                                if (expectation.BestaetigeReplaceRequested)
                                {
                                    // Checks only the replace commands of the previous file; each
                                    // check writes its own log line.
                                    UeberpruefeTLBestaetigungDerReplaces(down, sessionInfo);
                                }


                            }

                            
                        }

                        
                    }


                }
            }
            catch (Exception ex)
            {
                inhaltsKontrolleErfolgreich = false;
                // Logs the full exception text, including the stack trace.
                TLLog.LogIf(ex.ToString());
            }
            finally
            {
                // MessageID erhöhen
                sessionInfo.MessageID++;

                // letztes Down-File behalten
                sessionInfo.LastUpDownFile = down;
            }

            // By this point MessageID has been raised in the finally block and, when the session
            // ID matched, once more in the header check. Starting at 4 with a matching session,
            // the file must carry MsgID 5, and the counter ends at 6.
            return new AntwortAuswertung(inhaltsKontrolleErfolgreich, sessionUnerwartetGeschlossen){OnlineTermine = gemeldeteTermine};
        }


        /// <summary>
        /// Decides whether the response needs calendar and attribute matching. If it does, the
        /// configuration file is updated first, because the matching step reads that same file
        /// back. Without such entries, matching counts as complete at once and
        /// expectation.OnlineMatching is left unchanged.
        /// </summary>
        private static void OnlineMatchingFallsErforderlichVorbereiten(TLUpDownFile down, TerminlandCFG terminlandCFG, 
            CommandExpectation expectation)
        {
            OnlineMatchingStatus onlineMatchingStatus = OnlineMatchingStatus.Complete;
            if (OnlineMatchingErforderlich(down))
            {
                MatchingCFGAnlegenOderAktualisieren(terminlandCFG, down);

                onlineMatchingStatus = OnlineMatchingStatus.Required;
                OnlineMatchingFallsMöglichDurchführen(down.Body.Add, down.Header.MsgID, terminlandCFG, expectation);
            }
            else
            {
                // Only this branch marks matching complete here. Otherwise completion waits for a
                // later confirmation of the map commands.
                expectation.OnlineMatchingVollständig = true;
            }

            OnOnlineMatchingStatusAktualisieren(onlineMatchingStatus);
        }


        /// <summary>
        /// Merges newly reported calendar sources and method values into the stored matching
        /// configuration. New entries get ID 0, which the matching step treats as not yet assigned.
        /// Existing entries are never overwritten, so IDs already chosen survive repeated
        /// responses.
        /// </summary>
        private static void MatchingCFGAnlegenOderAktualisieren(TerminlandCFG terminlandCFG, TLUpDownFile down)
        {
            OnlineMatchingCFG cfg = null;

            string onlineMatchingCFGFolder = TLLog.TerminlandConfigFolder;
            // Loads the existing file when present so earlier assignments are kept; otherwise
            // starts from an empty configuration.
            if (System.IO.File.Exists(OnlineMatchingCFG.GetCFGFile(onlineMatchingCFGFolder)))
            {
                cfg = OnlineMatchingCFG.FromFile(onlineMatchingCFGFolder);
            }
            else
            {
                cfg = new OnlineMatchingCFG();
            }

            if (down.Body.Add != null)
            {
                foreach (TLAdd a in down.Body.Add)
                {
                    if (a.Calendar != null)
                    {
                        if (!cfg.MatchingCalendar.ContainsKey(a.Calendar.Source))
                        {
                            cfg.MatchingCalendar.Add(a.Calendar.Source, new OnlineMatchingItem(0, a.Calendar.Source, a.Calendar.Title));
                        }
                    }
                    if (a.Attribute != null)
                    {
                        // Only the attribute whose title equals the configured method name,
                        // compared ignoring case, contributes values; other attributes are ignored
                        // here.
                        if (string.Compare(a.Attribute.Title, terminlandCFG.MethodenMatching, true) == 0)
                        {
                            foreach (TLValue v in a.Attribute.Value)
                            {
                                if (!cfg.Matching.ContainsKey(v.Source))
                                {
                                    cfg.Matching.Add(v.Source, new OnlineMatchingItem(0, v.Source, v.Title));
                                }
                            }
                        }
                    }
                }
            }

            if (cfg != null)
            {
                cfg.ToFile(onlineMatchingCFGFolder);
            }
        }


        /// <summary>
        /// Builds the status and map replies for every reported calendar and method value that
        /// already has an assigned ID above 0. A single unassigned or unknown source clears
        /// MatchingVollständig, which tells the caller that a user has to complete the matching.
        /// </summary>
        private static void OnlineMatchingFallsMöglichDurchführen(TLAdd[] addList, long msgID, TerminlandCFG terminlandCFG,
            CommandExpectation expectation)
        {
            OnlineMatchingContainer onlineMatchingContainer = new Helper.OnlineMatchingContainer();

            OnlineMatchingCFG cfg = OnlineMatchingCFG.FromFile(TLLog.TerminlandConfigFolder);
            bool onlineMatchingErforderlich = false;
            if (cfg != null)
            {
                // Vorbereitung für den TL-Map-Command
                var i = (long)1;
                onlineMatchingContainer.MatchingVollständig = true;
                // addList is non-null here, because this method is reached only after
                // OnlineMatchingErforderlich found an entry in it.
                foreach (TLAdd a in addList)
                {
                    // Because of the else-if, an entry with both a calendar and an attribute is
                    // handled only as a calendar.
                    if (a.Calendar != null)
                    {
                        onlineMatchingErforderlich = true;
                        if (cfg.MatchingCalendar.ContainsKey(a.Calendar.Source) && cfg.MatchingCalendar[a.Calendar.Source].ID > 0)
                        {
                            OnlineMatchingItem matchingItem = cfg.MatchingCalendar[a.Calendar.Source];

                            // antworten an Terminland
                            onlineMatchingContainer.StatusList.Add(ElementCreator.StatusErzeugen(i++, TLStatusCmd.Add, a.CmdID, msgID, TLStatusCode.SatzHinzugefügt, ""));
                            onlineMatchingContainer.MapList.Add(ElementCreator.CalendarMapErzeugen(i++, matchingItem.ID, matchingItem.IDExt));
                        }
                        else
                        {
                            onlineMatchingContainer.MatchingVollständig = false;
                        }
                    }
                    else if (a.Attribute != null)
                    {
                        // Any attribute marks matching as needed, even one whose title does not
                        // match and therefore adds no reply.
                        onlineMatchingErforderlich = true;

                        if (string.Compare(a.Attribute.Title, terminlandCFG.MethodenMatching, true) == 0)
                        {
                            // Each matched value adds its own status reply. One attribute command
                            // with three matched values thus produces three status entries that
                            // all reference the same CmdID.
                            foreach (TLValue v in a.Attribute.Value)
                            {
                                if (cfg.Matching.ContainsKey(v.Source) && cfg.Matching[v.Source].ID > 0)
                                {
                                    OnlineMatchingItem matchingItem = cfg.Matching[v.Source];

                                    // antworten an Terminland
                                    onlineMatchingContainer.StatusList.Add(ElementCreator.StatusErzeugen(i++, TLStatusCmd.Add, a.CmdID, msgID, TLStatusCode.SatzHinzugefügt, ""));
                                    onlineMatchingContainer.MapList.Add(ElementCreator.NewMethod(i++, matchingItem.ID, matchingItem.IDExt, matchingItem.OnlineTitle));
                                }
                                else
                                {
                                    onlineMatchingContainer.MatchingVollständig = false;
                                }

                            }
                        }
                    }
                }
            }

            // No container is kept when the entries contained no calendar or attribute, or when
            // the configuration could not be read.
            if (onlineMatchingErforderlich)
            {
                expectation.OnlineMatching = onlineMatchingContainer;
                if (onlineMatchingContainer.MatchingVollständig)
                {
                    TLLog.LogIf(string.Format("Das Online-Matching kann automatisch durchgeführt werden."));
                }
                else
                {
                    TLLog.LogIf(string.Format("Das Online-Matching muss vom Benutzer durchgeführt werden."));
                }
            }
            else
            {
                expectation.OnlineMatching = null;
            }

            // Copied in both branches. Together with a non-null container, it makes
            // OnlineMatchingIstVollständigUndKannBestätigtWerden true.
            expectation.OnlineMatchingVorbereitungVollständig = onlineMatchingContainer.MatchingVollständig;
        }

        /// <summary>
        /// Parst ein Down-File und überträgt die Antwort-Datei in die dazugehörige Ablage.
        /// </summary>
        /// <param name="path">Pfad des Down-Files.</param>
        /// <param name="settings">Einstellungen.</param>
        private static TLUpDownFile LiesDownFileUndKopiereInAblage(string path, TerminlandSettings settings)
        {
            // Datenauswertung
            TLLog.LogIf("LiesDownFile: {0}", path);

            // The schema location depends on the configured system name. Parsing comes before
            // copying, so if parsing throws, the file is not archived.
            string xsdPath = string.Format("https://www.terminland.de/{0}/tlsync/xml/syncTL.xsd", settings.Systemname);
            TLUpDownFile down = XmlHelper.FromFile(path, xsdPath);

            // In Ablage kopieren
            TerminlandUtility.KopiereInAblage(path, settings.Ablage);

            return down;
        }


        /// <summary>
        /// Accepts a response only when its session ID matches exactly (case-sensitive) and its
        /// message ID equals the stored counter plus one. The counter is raised only when the
        /// session ID matches, and it stays raised even when the message ID then differs.
        /// </summary>
        private static bool AntwortHeaderEntsprichtErwartung(string path, TLUpDownFile down, SessionInfo sessionInfo)
        {
            bool entsprichtErwartung = false;

            if (string.Compare(down.Header.SessionID, sessionInfo.SessionID) == 0)
            {
                sessionInfo.MessageID++;
                if (down.Header.MsgID == sessionInfo.MessageID)
                {
                    // alles OK
                    entsprichtErwartung = true;
                }
                else
                {
                    TLLog.LogIf("Unerwartete MsgID. Erhalten: {0}, erwartet: {1}. Datei: {2}",
                        down.Header.MsgID, sessionInfo.MessageID, Path.GetFileName(path));
                }

            }
            else
            {
                TLLog.LogIf("Unerwartete SessionID. Erhalten: {0}, erwartet: {1}. Datei: {2}",
                    down.Header.SessionID, sessionInfo.SessionID, Path.GetFileName(path));
            }

            return entsprichtErwartung;
        }


        /// <summary>
        /// Publishes only the commands that were confirmed; unconfirmed ones are just logged.
        /// </summary>
        private static void UeberpruefeTLBestaetigungDerTermine(TLUpDownFile down, SessionInfo sessionInfo)
        {
            OnTerminlandTermineStatusAktualisieren(UeberpruefeTLBestaetigungCommands(down, sessionInfo));
        }

        /// <summary>
        /// Uses the map and replace commands sent in the previous file as a to-do list. Each is
        /// checked against the status entries of the current response, which must reference that
        /// previous file's message ID.
        /// </summary>
        private static List<TLTerminStatusContainer> UeberpruefeTLBestaetigungCommands(TLUpDownFile down, SessionInfo sessionInfo)
        {
            var successfullyAcknowledgedCmds = new List<TLTerminStatusContainer>();
            var unacknowledgedCmds = new List<TLMapReplace>();

            // die to-Do-Liste bestimmen, die überwacht werden soll
            TLUpDownFile todo = sessionInfo.LastUpDownFile;
            var mapReplaceTodoList = new List<TLMapReplace>();
            // Missing Map or Replace arrays in the previous file are treated as empty.
            foreach (TLMap m in todo.Body.Map ?? new TLMap[0])
            {
                // Map commands always target the added status.
                mapReplaceTodoList.Add(new TLMapReplace(m.CmdID, m.VEvent, TerminlandCmd.Map, TerminlandTerminStatus.Hinzugefuegt));
            }
            foreach (TLReplace r in todo.Body.Replace ?? new TLReplace[0])
            {
                // A replace whose event status resolves to ACCEPTED targets the added status;
                // every other status, including unrecognized ones, targets the cancelled status.
                TerminlandTerminStatus terminStatus = TerminlandTerminStatus.Storniert;
                if (TerminlandUtility.TerminStatusErmitteln(r.VEvent.Status) == TLTerminStatus.ACCEPTED)
                {
                    terminStatus = TerminlandTerminStatus.Hinzugefuegt;
                }

                mapReplaceTodoList.Add(new TLMapReplace(r.CmdID, r.VEvent, TerminlandCmd.Replace, terminStatus));
            }


            foreach (TLMapReplace item in mapReplaceTodoList)
            {
                // To-do
                TLCommand cmd = new TLCommand(item.CmdID, item.Cmd);
                TLTerminIDMapping mapping = new TLTerminIDMapping(item.TLID, item.MOID);

                // wurde von Terminland bestätigt?
                if (WurdeCommandVonTerminlandBestaetigt(down, cmd, todo.Header.MsgID))
                {
                    // erledigt
                    successfullyAcknowledgedCmds.Add(new TLTerminStatusContainer(mapping, item.ZielStatus));
                }
                else
                {
                    // nicht bestätigt
                    unacknowledgedCmds.Add(item);
                }
            }

            if (unacknowledgedCmds.Count == 0)
            {
                TLLog.LogIf("Terminland hat alle von MEDorganizer durchgeführten Commands bestätigt.");
            }
            else
            {
                foreach (TLMapReplace item in unacknowledgedCmds)
                {
                    TLLog.LogIf("Terminland hat das von MEDorganizer durchgeführte {0}-Command für den Online-Termin {1} nicht bestätigt.",
                        item.Cmd, item.TLID);
                }
            }


            return successfullyAcknowledgedCmds;
        }


        /// <summary>
        /// Raises the event even for an empty list; nothing happens when no handler is attached.
        /// </summary>
        private static void OnTerminlandTermineStatusAktualisieren(List<TLTerminStatusContainer> termine)
        {
            if (TerminlandTermineStatusAktualisieren != null)
            {
                TerminlandTermineStatusAktualisieren(nameof(DownFileHandler), new TerminStatusAktualisierenEventArgs(termine));
            }
        }


        private static void OnOnlineMatchingStatusAktualisieren(OnlineMatchingStatus status)
        {
            if (OnlineMatchingStatusAktualisieren != null)
            {
                OnlineMatchingStatusAktualisieren(nameof(DownFileHandler), new OnlineMatchingStatusAktualisierenEventArgs(status));
            }
        }


        /// <summary>
        /// Returns false if any replace command of the previous file lacks a successful status in
        /// the current response; an empty or missing replace list yields true.
        /// </summary>
        private static bool UeberpruefeTLBestaetigungDerReplaces(TLUpDownFile down, SessionInfo sessionInfo)
        {
            bool erfolgreichBestätigt = true;
            // die to-Do-Liste bestimmen, die überwacht werden soll
            foreach (TLReplace r in sessionInfo.LastUpDownFile.Body.Replace ?? new TLReplace[0])
            {
                TLCommand cmd = new TLCommand(r.CmdID, TerminlandCmd.Replace);

                // wurde von Terminland bestätigt?
                if (!WurdeCommandVonTerminlandBestaetigt(down, cmd, sessionInfo.LastUpDownFile.Header.MsgID))
                {
                    // nicht bestätigt
                    erfolgreichBestätigt = false;
                }
            }


            return erfolgreichBestätigt;
        }


        /// <summary>
        /// Requires expectation.OnlineMatching from an earlier preparation step. When every map
        /// command in it was confirmed, matching becomes complete and Complete is published;
        /// otherwise nothing changes. An empty MapList counts as fully confirmed.
        /// </summary>
        private static bool ÜberprüfeBestätigungCalendarAttributeMapping(TLUpDownFile down, SessionInfo session, 
            CommandExpectation expectation)
        {
            bool vollständigBestätigt = true;

            foreach (TLMap m in expectation.OnlineMatching.MapList)
            {
                if (!WurdeCommandVonTerminlandBestaetigt(down, 
                    new TLCommand(m.CmdID, TerminlandCmd.Map), session.LastUpDownFile.Header.MsgID))
                {
                    vollständigBestätigt = false;
                }
            }

            if (vollständigBestätigt)
            {
                expectation.OnlineMatchingVollständig = true;
                OnOnlineMatchingStatusAktualisieren(OnlineMatchingStatus.Complete);
            }

            return vollständigBestätigt;
        }


        /// <summary>
        /// Searches the status entries for one that names the same command type (compared ignoring
        /// case) and has matching message and command references. An entry with the right
        /// references but a code other than 200 is logged and the search goes on, so a later
        /// successful duplicate still counts.
        /// </summary>
        private static bool WurdeCommandVonTerminlandBestaetigt(TLUpDownFile down, ITLCommand expected, long expectedMsgID)
        {
            bool wurdeMapCmdVonTerminlandBestätigt = false;
            foreach (TLStatus s in down.Body.Status)
            {
                if (GetCmd(s.Cmd) == expected.Cmd && s.MsgRef == expectedMsgID && s.CmdRef == expected.CmdID)
                {
                    if (WurdeCommandErfolgreichAusgefuehrt(s))
                    {
                        wurdeMapCmdVonTerminlandBestätigt = true;
                        break;
                    }
                }
            }

            // Status
            string nachricht = string.Format("Das {0} Command {1} (Msg {2} aus Session {3})",
                expected.Cmd, expected.CmdID, expectedMsgID, down.Header.SessionID);
            if (wurdeMapCmdVonTerminlandBestätigt)
            {
                TLLog.LogIf("TL -> MEDorg: {0} wurde von Terminland bestätigt.", nachricht);
            }
            else
            {
                TLLog.LogIf("TL -> MEDorg: {0} wurde von Terminland NICHT bestätigt.", nachricht);
            }

            return wurdeMapCmdVonTerminlandBestätigt;
        }


        /// <summary>
        /// Überprüft, ob das DownFile den Status "Session End" enthält.
        /// </summary>
        /// <param name="down">Das Down-File.</param>
        /// <param name="sessionInfo">Informationen zur Session.</param>
        /// <returns>Die Session wurde von Terminland beendet (true).</returns>
        private static bool WurdeSessionUnerwartetBeendet(TLUpDownFile down, SessionInfo sessionInfo)
        {
            // Looks for the text in any status entry regardless of command type, compared ignoring
            // case.
            bool sessionWurdeGeschlossen = false;
            foreach (TLStatus s in down.Body.Status)
            {
                if (string.Compare(s.Text, "Session End", true) == 0)
                {
                    TLLog.LogIf("Die Session {0} wurde von Terminland unerwartet beendet.", sessionInfo.SessionID);
                    sessionWurdeGeschlossen = true;

                    break;
                }
            }
            return sessionWurdeGeschlossen;
        }

        /// <summary>
        /// Der Status muss "OK" sein.
        /// </summary>
        /// <param name="status">Der Status.</param>
        /// <returns>Der Status ist 200 (Erfolgreiche Durchführung).</returns>
        public static bool WurdeCommandErfolgreichAusgefuehrt(TLStatus status)
        {
            bool wurdeErfolgreichDurchführt = false;

            // Only exactly 200 counts as success; any other value, even 201, is logged with its
            // text and yields false.
            const long StatusOkData = 200;
            if (status.Data == StatusOkData)
            {
                wurdeErfolgreichDurchführt = true;
            }
            else
            {
                TLLog.LogIf("Das Command wurde terminland-seitig nicht erfolgreich ausgeführt. Data: {0}, Text: {1}",
                    status.Data, status.Text);
            }

            return wurdeErfolgreichDurchführt;
        }


        /// <summary>
        /// Überprüft die Auswertungssatzantwort gegen die Session-Start-Info.
        /// </summary>
        public static bool CheckSessionStart(TLUpDownFile down, CommandExpectation expectation)
        {
            bool sessionWurdeGeöffnet = false;

            // Unlike WurdeCommandVonTerminlandBestaetigt, this loop stops at the first entry with
            // matching command and references. A failed first entry is therefore decisive even if
            // a successful duplicate follows.
            for (int s = 0; s < down.Body.Status.Length; s++)
            {
                TLStatus currentStatus = down.Body.Status[s];
                if (GetCmd(currentStatus.Cmd) == TerminlandCmd.SesStart &&
                    currentStatus.MsgRef == expectation.SessionStartInfo.NumberOfXMLFile &&
                    currentStatus.CmdRef == expectation.SessionStartInfo.CmdID)
                {
                    if (!WurdeCommandErfolgreichAusgefuehrt(currentStatus))
                    {
                        break;
                    }

                    sessionWurdeGeöffnet = true;
                    break;
                }
            }


            if (sessionWurdeGeöffnet)
            {
                TLLog.LogIf("CheckSessionStart - die Session {0} wurde geöffnet", down.Header.SessionID);
            }
            else
            {
                TLLog.LogIf("CheckSessionStart - das Antwort-Command enthielt keinen entsprechenden Status oder das Command wurde nicht erfolgreich ausgeführt. Das Starten der Session wurde von Terminland NICHT bestätigt.");
            }

            return sessionWurdeGeöffnet;
        }

        /// <summary>
        /// Überprüft, ob für den Import der Online-Termine das OnlineMatching ausgeführt werden muss.
        /// Wenn Terminland mindestens einen Calendar oder ein Attribute übermittelt hat, dann wird hier 
        /// true zurückgegeben.
        /// </summary>
        public static bool OnlineMatchingErforderlich(TLUpDownFile down)
        {
            // Stops at the first add command with a calendar or an attribute; a missing add list
            // yields false.
            bool erforderlich = false;
            if (down.Body.Add != null)
            {
                foreach (TLAdd a in down.Body.Add)
                {
                    if (a.Calendar != null || a.Attribute != null)
                    {
                        erforderlich = true;
                        TLLog.LogIf("Terminland hat mindestens einen Calendar/ein Attribute übermittelt.");
                        break;
                    }
                }
            }

            return erforderlich;
        }


        /// <summary>
        /// Collects events in the order adds, replaces, deletes. Add commands without an event are
        /// skipped, while replace and delete commands are read without a null check on their event.
        /// </summary>
        public static List<TLVEvent> GibUebermittelteOnlineTermine(TLUpDownFile down)
        {
            var termine = new List<TLVEvent>();

            // Hinzufügungen
            if (down.Body.Add != null)
            {
                foreach (TLAdd a in down.Body.Add)
                {
                    if (a.VEvent != null)
                    {
                        termine.Add(a.VEvent);
                        TLLog.LogIf("TL -> MEDorg: Terminland meldet einen Online-Termin mit PK {0}", a.VEvent.Source);
                    }
                }
            }

            if (down.Body.Replace != null)
            {
                foreach (TLReplace r in down.Body.Replace)
                {
                    termine.Add(r.VEvent);
                    TLLog.LogIf("TL -> MEDorg: Terminland meldet einen zu stornierenden Termin mit PK {0}", r.VEvent.Source);
                }
            }

            // Delete-Cmds müssen zu VEvents werden
            if (down.Body.Delete != null)
            {
                foreach (TLDelete d in down.Body.Delete)
                {
                    // Overwrites the status on the delete's own event object, so the change is
                    // also visible through the response file that is later kept as LastUpDownFile.
                    d.VEvent.Status = TLTerminStatus.Cancelled.ToString();
                    termine.Add(d.VEvent);
                    TLLog.LogIf("TL -> MEDorg: Terminland meldet eine Terminlöschung - Terminland-ID {0}, MEDorganizer-ID {1}",
                        d.VEvent.Source, d.VEvent.Target);
                }
            }

            return termine;
        }


        #region private

        /// <summary>
        /// Maps a command name to the enum by comparing it, ignoring case, with each member name.
        /// "sesstart" yields SesStart, and an unrecognized or null name yields Unknown.
        /// </summary>
        private static TerminlandCmd GetCmd(string cmd)
        {
            TerminlandCmd result = TerminlandCmd.Unknown;
            foreach (TerminlandCmd c in Enum.GetValues(typeof(TerminlandCmd)))
            {
                if (string.Compare(cmd, c.ToString(), true) == 0)
                {
                    result = c;
                    break;
                }
            }

            return result;
        }

        enum TerminlandAttribute
        {
            Unknown,
            Terminart,
            Versicherungsart,
            Behandlungsart,
            Behandler,
        }
        #endregion

    }

    /// <summary>
    /// Describes what the caller asked for in one request and carries results between consecutive
    /// responses. Its flags select the checks, and the handler fills in the appointment lists and
    /// the matching container for later steps.
    /// </summary>
    public class CommandExpectation
    {
        public SessionStartInfo SessionStartInfo;

        /// <summary>
        /// Bit flags; each Requested property below tests one bit, so several checks can be
        /// requested at once.
        /// </summary>
        public TerminlandCommand TerminlandCommand;

        /// <summary>
        /// Filled from the latest qualifying response and then narrowed by ListenHelper to the
        /// entries the user actually confirmed.
        /// </summary>
        public List<TLAdd> AddedOnlineTermine;
        public TLReplaceDeleteList ReplaceContainer;

        public OnlineMatchingContainer OnlineMatching;
        /// <summary>
        /// Copied from the container after each preparation; false when at least one reported
        /// source still lacks an assigned ID.
        /// </summary>
        public bool OnlineMatchingVorbereitungVollständig;
        /// <summary>
        /// Set when no matching is needed or when all map commands were confirmed; it gates the
        /// appointment steps in BehandleTLDownFile.
        /// </summary>
        public bool OnlineMatchingVollständig;
        /// <summary>
        /// True only when a matching container exists and its preparation found an assigned ID for
        /// every reported source.
        /// </summary>
        public bool OnlineMatchingIstVollständigUndKannBestätigtWerden
        {
            get
            {
                return OnlineMatching != null &&
                    OnlineMatchingVorbereitungVollständig;
            }
        }

        public bool SessionStartRequested
        {
            get { return (TerminlandCommand & TerminlandCommand.SessionStart) > 0; }
        }

        public bool GibOnlineTermineRequested
        {
            get { return (TerminlandCommand & TerminlandCommand.GibOnlineTermine) > 0; }
        }

        public bool BestaetigeOnlineTermineRequested
        {
            get { return (TerminlandCommand & TerminlandCommand.BestaetigeOnlineTermine) > 0; }
        }

        public bool BestaetigeOnlineTerminAbgleichRequested
        {
            get { return (TerminlandCommand & TerminlandCommand.BestaetigeAbgleich) > 0; }
        }

        public bool BestaetigeReplaceRequested
        {
            get { return (TerminlandCommand & TerminlandCommand.BestaetigeReplace) > 0; }
        }

        public bool BestaetigeCalendarAttributeMappingRequested
        {
            get { return (TerminlandCommand & TerminlandCommand.BestaetigeCalendarAttributeMapping) > 0; }
        }

        public bool SlowSync { get; set; }


        /// <summary>
        /// Leaves SessionStartInfo null, so this form suits only requests without the session-start
        /// flag.
        /// </summary>
        public CommandExpectation()
            : this(null)
        { }

        public CommandExpectation(SessionStartInfo startInfo)
        {
            this.SessionStartInfo = startInfo;
        }
    }

    public class OnlineTermineEventArgs : EventArgs
    {
        private List<TLVEvent> mOnlineTermine;
        public List<TLVEvent> OnlineTermine
        {
            get { return mOnlineTermine; }
            set { mOnlineTermine = value; }
        }

        /// <summary>
        /// Stores the list reference as passed; later changes to that list are visible through
        /// OnlineTermine.
        /// </summary>
        public OnlineTermineEventArgs(List<TLVEvent> onlineTermine)
        {
            this.OnlineTermine = onlineTermine;
        }
    }

    /// <summary>
    /// Immutable after construction. It pairs a command ID with its type so
    /// WurdeCommandVonTerminlandBestaetigt can match it against status references.
    /// </summary>
    public class TLCommand : ITLCommand
    {
        private long mCmdID;
        private TerminlandCmd mCmd;

        public long CmdID
        {
            get { return mCmdID; }
            private set { mCmdID = value; }
        }

        public TerminlandCmd Cmd
        {
            get { return mCmd; }
            private set { mCmd = value; }
        }

        public TLCommand(long cmdID, TerminlandCmd cmd)
        {
            this.CmdID = cmdID;
            this.Cmd = cmd;
        }
    }

}
