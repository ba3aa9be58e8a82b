using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using de.syriRia.Settings.Terminland;
using de.syriRia.Terminplaner.Terminland.Helper;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner.Terminland
{
	/// <summary>
	/// Klasse zum Erzeugen der einzelnen XML-Elemente für verschiedene Zwecke<br>
	/// (kurz "Elementfabrik")<br>
	/// Kann zum Erzeugen von einzelnen CMD-Blöcken für Session Start, Slow Sync oder auch für User-Actions verwendet werden.<br>
	/// Die zurückgegebenen Objekte können zum Aufbau eines gesamten TL_UP_File verwendet werden.<br>
	/// </summary>
	public class ElementCreator
	{
        /// <summary>
        /// These header constants are written into every file through CreateHeader. The receiving
        /// side matches on the protocol and DTD versions.
        /// </summary>
        private const string TL_COMMUNICATION_SOURCE = "MEDorganizer";
        private const string TL_COMMUNICATION_TARGET = "Terminland.de";
        private const string VER_DTD = "2.01";
        private const string VER_PROTO = "SyncTL/2.01.5498";

        /// <summary>
        /// XML-Namespace für den TL-Up
        /// </summary>
        public const string TL_UP_XMLNS = "http://www.terminland.de/webservices/tlsync/xml/synctl.xsd";


        /// <summary>		
        /// XML-Namespace für den TL-Down ({0} = Client)
        /// </summary>
        public const string TL_DOWN_XMLNS = "https://www.terminland.de/{0}/tlsync/xml/syncTL.xsd";


        #region Konstanten, die Status-Texte betreffend
        private const string TXT_SLOWSYNC = "Slow Sync";
        private const string TXT_SESSIONSTART = "Session Start";
        public const string TXT_SESSIONEND = "Session End";
		#endregion

		/// <summary>
		/// Erzeugt ein Session-Start-File, welches beim Start einer neuen Session verwendet wird<br>
		/// Enthält Session ID und Message ID<br>
		/// </summary>
		public static TLUpDownFile CreateSessionStartFile(TerminlandSettings settings, SessionInfo session)
        {
			TLUpDownFile file = CreateEmptyFile(session);

			List<TLAlert> alerts = new List<TLAlert>();
			if (settings.SlowSync)
			{
				// A slow sync and a normal session start are mutually exclusive. Exactly one alert
				// is sent, with command ID 1 and the given alert code.
				TLAlert slowSync = new TLAlert(1, 201, TXT_SLOWSYNC);
				alerts.Add(slowSync);
			}
			else
			{
				TLAlert sessionStart = new TLAlert(1, 206, TXT_SESSIONSTART);
				alerts.Add(sessionStart);
			}
			file.Body.Alert = alerts.ToArray();

			return file;
		}

		/// <summary>
		/// Erzeugt einen File zum Export der online Termine zu Terminland<br>
		/// (Bestätigung, Stornierung und Verlegung)
		/// </summary>
		public static TLUpDownFile CreateOnlineTermineAbgleichenFile(SessionInfo session, OnlineTermineAbgleichenContainer termineContainer, CommandExpectation commandExpectation)
		{
            TLUpDownFile file = CreateEmptyFile(session);

            // -> TLStatus
            List<TLStatus> statusList = new List<TLStatus>();				// Status Rückmeldung an TL für letzte Addressierung des upfiles
            List<TLMap> mapList = new List<TLMap>();						// Mapping der von TL verschickten Termine
            List<TLReplace> replaceList = new List<TLReplace>();			// Änderungen an TL-Termine zurück melden
            // Command IDs are numbered from 1 without gaps across the status, map and replace
            // blocks. The order is all status and map entries for additions first, then
            // cancellations, then moves.
            int cmdID = 1;													// erste CmdID ist immer 1

            foreach (TLAdd addAppointment in commandExpectation.AddedOnlineTermine)
			{
                string extID = addAppointment.VEvent.Source;

                // Status-Block erzeugen
                TLStatus status = StatusErzeugen(cmdID++, TLStatusCmd.Add, addAppointment.CmdID,
                                                    session.LastUpDownFile.Header.MsgID, TLStatusCode.SatzHinzugefügt);
                statusList.Add(status);

                // setzen von Online-Termin wird geprüft
                int iDTerminlandDbo;
                // The pending-appointment check comes first. The request check runs only if the
                // first one fails, so both flags are never true together.
                bool liegtTerminlandTerminInWartestatus = termineContainer.IstTerminZuBestätigen(extID, out iDTerminlandDbo);
                bool liegtTerminlandAnfrageInWartestatus = false;
                if (!liegtTerminlandTerminInWartestatus)
				{
                    liegtTerminlandAnfrageInWartestatus = termineContainer.KannTerminAnfrageBestätigtWerden(extID, out iDTerminlandDbo);
                }
                if (liegtTerminlandTerminInWartestatus || liegtTerminlandAnfrageInWartestatus)
				{
                    // Map-Block erzeugen (signalisiert Verknüpfung unserer ID mit Terminland-ID)
                    TLMap map = new TLMap();
                    map.CmdID = cmdID++;
                    map.VEvent = new TLVEvent();
                    // Source is our database ID and Target is the TL ID. Mapping them links the
                    // two records.
                    map.VEvent.Source = iDTerminlandDbo.ToString();
                    map.VEvent.Target = extID;
                    mapList.Add(map);

                    if (liegtTerminlandAnfrageInWartestatus)
                    {
                        // Replace-Block erzeugen (setzt TL-Termin von Status From-TL auf From-User)
                        TLReplace replace = new TLReplace();
                        replace.CmdID = cmdID++;
                        replace.VEvent = new TLVEvent();
                        replace.VEvent.Source = iDTerminlandDbo.ToString();
                        replace.VEvent.Target = extID;
                        replace.VEvent.Status = TLTerminStatus.Aktiv.ToString();		// TL-Termin wird von Status From-TL auf From-User gesetzt
                        replaceList.Add(replace);

                        TLLog.LogIf("MO -> TL: Die Online-Terminanfrage für Terminland PK {0} wird von MEDorganizer bestätigt.", extID);
                    }
                    else
					{
                        // kein Replace-Block ist hier nötig weil Statuswechsel von From-TL auf From-User nur bei Anfragen und nicht bei Termimen vonnöten ist

                        TLLog.LogIf("MO -> TL: Der Online Termin mit Terminland PK {0} wird von MEDorganizer bestätigt.", extID);
                    }

                }
            }

            // stornierte Termine
            foreach (string terminlandTerminIDDerZuStornierenden in termineContainer.ZuStornierendeOnlineTermine)
            {
                TLReplace replace = new TLReplace();
                replace.CmdID = cmdID++;
                replace.VEvent = new TLVEvent();
                // A cancellation sets only Target, the TL ID, and leaves Source empty.
                replace.VEvent.Target = terminlandTerminIDDerZuStornierenden;
                replace.VEvent.Status = TLTerminStatus.Storniert.ToString();
                replaceList.Add(replace);
            }


			// verlegte Termine
			foreach (OnlineTerminVerlegenContainer verlegen in termineContainer.ZuVerlegendeTermine)
			{
				TLReplace replace = new TLReplace();
				replace.CmdID = cmdID++;
				replace.VEvent = new TLVEvent();
				// Start and end are built from the appointment date plus the times of day from
				// ZeitVon and ZeitBis. A ZeitBis earlier than ZeitVon would give an end before the
				// start on the same day.
				replace.VEvent.Source = verlegen.TL_MO_ID.IDMO.ToString();
				replace.VEvent.Target = verlegen.TL_MO_ID.IDTL;

				// DTStart und DTEnd berechnen
				DateTime terminDatum = DateTime.Parse(DB_BEN_Utility.GetUserDate(verlegen.Datum));

				DateTime verlegenAb = DB_BEN_Utility.GetUserUhrzeit(verlegen.ZeitVon);
				DateTime verlegenBis = DB_BEN_Utility.GetUserUhrzeit(verlegen.ZeitBis);
				DateTime dtStart = new DateTime(terminDatum.Year, terminDatum.Month, terminDatum.Day,
												verlegenAb.Hour, verlegenAb.Minute, verlegenAb.Second);
				DateTime dtEnd = new DateTime(terminDatum.Year, terminDatum.Month, terminDatum.Day,
												verlegenBis.Hour, verlegenBis.Minute, verlegenBis.Second);
				replace.VEvent.DTStart = TerminlandUtility.TerminlandDatumsStringErmitteln(dtStart);
				replace.VEvent.DTEnd = TerminlandUtility.TerminlandDatumsStringErmitteln(dtEnd);

				// Terminstatus setzen
				replace.VEvent.Status = TLTerminStatus.Aktiv.ToString();

				replaceList.Add(replace);
			}

			file.Body.Status = statusList.ToArray();
			file.Body.Map = mapList.ToArray();
			file.Body.Replace = replaceList.ToArray();
			return file;
		}


        /// <summary>
        /// Erzeugt einen File zum Export der Mapping-Ergebnisse an Terminland<br>
        /// (online Termine)
        /// </summary>
        public static TLUpDownFile CreateBestätigeOnlineMatchinFile(SessionInfo session, OnlineMatchingContainer matching)
        {
            TLUpDownFile file = CreateEmptyFile(session);
            // The matching container supplies complete status and map lists, so the command IDs
            // must already be numbered correctly there.
            file.Body.Status = matching.StatusList.ToArray();
            file.Body.Map = matching.MapList.ToArray();
            return file;
        }


        /// <summary>
        /// Erzeugt ein einzelnes "status"-XML-Element der Form<br>
        ///
        /// <pre><![CDATA[
        ///  <cmd...>
		/// 	<status>
		/// 		<cmd>MAP</cmd>
		/// 		<cmd_id>33</cmd_id>
		/// 		<cmd_ref>991</cmd_ref>
		/// 		<msg_ref>8</msg_ref>
		/// 		<data>205</data>
		/// 	</status>
		/// </cmd>
        /// ]]></pre>
        /// </summary>
        public static TLStatus StatusErzeugen(long cmdID, TLStatusCmd statusCmd, long cmdRef, long msgRef, TLStatusCode statusCode, string statusText = "")
		{
			TLStatus status = new TLStatus();
			status.Cmd = statusCmd.ToString();
			status.CmdID = cmdID;
			status.CmdRef = cmdRef;
			status.MsgRef = msgRef;
			status.Data = (int)statusCode;
			status.Text = statusText;

			return status;
		}

		/// <summary>
		/// Erzeugt einen Calendar-Block für die Übersetzung unserer ID in Terminland-ID<br>
		/// </summary>
		public static TLMap CalendarMapErzeugen(long cmdID_, long srcID, string extId)
		{
			TLMap calendarmap = new TLMap();
			calendarmap.CmdID = cmdID_;
			calendarmap.Calendar = new TLCalendar();
			calendarmap.Calendar.Source = srcID.ToString();
			calendarmap.Calendar.Target = extId;

			return calendarmap;
		}

		/// <summary>
		/// Builds a map entry for an attribute value with a title: srcID is the local ID and extID
		/// the external one.
		/// </summary>
		public static TLMap NewMethod(long cmdID, long srcID, string extID, string title)
		{
			TLMap map = new TLMap();
			map.CmdID = cmdID;
			map.Attribute_Value = new TLAttribute_Value();
			map.Attribute_Value.Source = srcID.ToString();
			map.Attribute_Value.Target = extID;
            map.Attribute_Value.Title = title;
            return map;
		}


		/// <summary>
		/// Erzeugt einen File zum Export der übermittelten freien Zeiten von MEDorganizer an Terminland<br>
		/// (Online-Terminimport)
		/// </summary>
        public static TLUpDownFile CreateFreieZeitenFile(SessionInfo session, List<TLBelegung> freieZeiten)
		{
            TLUpDownFile file = CreateEmptyFile(session);

			// freie Zeiten neu aufbereiten, so dass die entprechenden Replace-Elemente erzeugt werden können
			var freieZeitenAufbereitet = BelegungenAufbereiten(freieZeiten);
			
			// Replaces erzeugen
			List<TLReplace> replaces = new List<TLReplace>();
			// Each Behandler gets one Replace with its own CmdID counting from 1. Methods and days
			// are nested inside it rather than given IDs of their own.
			int numReplace = 1;
			foreach (var behandlerEntry in freieZeitenAufbereitet)
			{
				// Replace-Block erzeugen
				TLReplace replace = CreateReplace(behandlerEntry.Key, numReplace++);

				// Attribute_Values
				List<TLAttribute_Value> attrValueList = new List<TLAttribute_Value>(); 
				foreach (var methodEntry in behandlerEntry.Value)
				{
					// Attribute_Value-Block erzeugen
					TLAttribute_Value attrValue = CreateAttribute_Value(methodEntry.Key);
					
					// Days erstellen
					List<string> tagList = new List<string>();
					foreach (var belegungEntry in methodEntry.Value)
					{
						tagList.Add(GetDayString(belegungEntry.Value));
					}

					attrValue.Day = tagList.ToArray();
					attrValueList.Add(attrValue);
				}

				// Blöcke miteinander verknüpfen
				replace.OpeningTime.Attribute_Value = attrValueList.ToArray();
				replaces.Add(replace);
			}
			file.Body.Replace = replaces.ToArray();
			return file;
		}

		/// <summary>
		/// Reorganisiert die freien Zeiten<br>
		/// Belegungen für ein Tag werden nach Behandler/Methode gruppiert.
		/// </summary>
		private static SortedDictionary<string, SortedDictionary<string, SortedList<string, TLBelegung>>> BelegungenAufbereiten(List<TLBelegung> freieZeiten)
		{
			SortedDictionary<string, SortedDictionary<string, SortedList<string, TLBelegung>>> result
				= new SortedDictionary<string, SortedDictionary<string, SortedList<string, TLBelegung>>>();

			foreach (var freieZeit in freieZeiten)
			{
				// The external and local IDs are joined with '#' and split again in CreateReplace
				// and CreateAttribute_Value. An ID that contains '#' would therefore be split in
				// the wrong place.
				string behandlerKey = String.Format("{0}#{1}", freieZeit.BehandlerIDext, freieZeit.BehandlerID);
				string methodeKey = String.Format("{0}#{1}", freieZeit.MethodeIDext, freieZeit.MethodeID);
				// The yyyyMMdd key sorts chronologically, so days go out in date order. For
				// example, 2013-12-20 becomes "20131220".
				string tagKey = String.Format("{0}{1}{2}",
					freieZeit.Datum.Year.ToString().PadLeft(4, '0'), freieZeit.Datum.Month.ToString().PadLeft(2, '0'), freieZeit.Datum.Day.ToString().PadLeft(2, '0')
					);

				if ( ! result.ContainsKey(behandlerKey))
				{
					result.Add(behandlerKey, new SortedDictionary<string, SortedList<string, TLBelegung>>());
				}
				var behandlerValue = result[behandlerKey];

				if ( ! behandlerValue.ContainsKey(methodeKey))
				{
					behandlerValue.Add(methodeKey, new SortedList<string, TLBelegung>());
				}
				var methodeValue = behandlerValue[methodeKey];

				// Only the first entry for a Behandler, method and day is kept. Later duplicates
				// are logged and dropped.
				if (methodeValue.ContainsKey(tagKey))
				{
					TLLog.LogIf("BelegungenAufbereiten: für Behandler {0}, Methode {1} und Tag {2} wurden mehrere Belegungen geliefert!",
						behandlerKey, methodeKey, tagKey);
				}
				else
				{
					methodeValue.Add(tagKey, freieZeit);
				}
			}
			return result;
		}

		/// <summary>
		/// Erzeugt ein Replace-Element zum Export der freien Zeiten<br>
		/// (Online-Terminimport)
		/// </summary>
		private static TLReplace CreateReplace(string complexBehandlerKey, int cmdID)
		{
			TLReplace replace = new TLReplace();

			// complexKey de-codieren
			var teile = complexBehandlerKey.Split('#');
			string sourceID = teile[0];			// SourceID ist die eindeutige ID für einen Behandler beim Anbieter
			string targetID = teile[1];			// TargetID ist die MEDorganizer Behandler ID

			replace.CmdID = cmdID;
			replace.OpeningTime = new TLOpeningTime();
			replace.OpeningTime.Calendar = new TLCalendar();
			// Source and target are swapped compared with the method entry: the calendar goes out
			// with our Behandler ID as Source.
			replace.OpeningTime.Calendar.Source = targetID;		// hier wird die MEDorganizer Behandler ID verwendet; da die Mappings bereits in TL liegen
			replace.OpeningTime.Calendar.Target = sourceID;

			return replace;
		}

		/// <summary>
		/// Erzeugt einen Attribute_Value-Block aus dem zusammengesetzten Methoden-Schlüssel<br>
		/// </summary>
		private static TLAttribute_Value CreateAttribute_Value(string complexMethodkey)
		{
			TLAttribute_Value attr_val = new TLAttribute_Value();
			string[] teile = complexMethodkey.Split('#');
			attr_val.Target = teile[0];				// Target ist die eindeutige ID für eine Methode beim Anbieter (TerminLand
			attr_val.Source = teile[1];				// Source ist die MEDorganizer Methoden-ID
			return attr_val;
		}

		/// <summary>
		/// Setzt die freien Zeiten zusammen, z.B.:<br>
		/// "20131220T08003003400720016009800"
		/// </summary>
		private static string GetDayString(TLBelegung belegung)
		{
			// Als Start wird immer 08:00 Uhr verwendet.
			// Dieser Start-Zeitpunkt wird verwendet, um das Datum anzugeben, z.B. "20131220"
			DateTime startTime = DateTimeUtility.InTerminlandZeitUmwandeln(new DateTime(belegung.Datum.Year, belegung.Datum.Month, belegung.Datum.Day, 8, 0, 0));

			List<string> zeitenListe = new List<string>();
			foreach(var zeit in belegung.Zeiten)
			{
				// Es werden alle Zeiten übertragen, auch die bereits belegten, um eine Terminlücke zu überbrücken
                    DateTime einzelStartTime = DateTimeUtility.InTerminlandZeitUmwandeln(new DateTime(belegung.Datum.Year, belegung.Datum.Month, belegung.Datum.Day, zeit.StartZeit.Hour, zeit.StartZeit.Minute, 0));
					// Each slot is written as HHmm in TL time, followed directly by the duration
					// with no separator. For example, 08:00 with duration 30 gives "080030".
					zeitenListe.Add(string.Format("{0}{1}{2}", einzelStartTime.Hour.ToString().PadLeft(2, '0'), einzelStartTime.Minute.ToString().PadLeft(2, '0'), zeit.Dauer));
			}

			// Zeiten aneinanderreihen, z.B. "1014;1218;1509"
			string zeiten = "";
			// If a day has no slots, the string ends right after the "T", for example "20131220T".
			if (zeitenListe.Count > 0)
			{
				zeiten = String.Join(";", zeitenListe.ToArray());
			}

			// Datum umwandeln in das gewünschte Format, z.B. "20131220"
			string day = string.Format("{0}{1}{2}", startTime.Year.ToString().PadLeft(4, '0'), startTime.Month.ToString().PadLeft(2, '0'), startTime.Day.ToString().PadLeft(2, '0'));

			// Tag T Zeiten zurückgeben, z.B. "20131220T08003003400720016009800"
			return String.Format("{0}T{1}", day, zeiten);
		}


		public static TLUpDownFile CreateSessionCloseFile(TerminlandSettings settings, SessionInfo session)
		{
			return CreateSessionCloseFile(settings, session, null);
		}

		/// <summary>
		/// Erzeugt den Session-Close File
		/// </summary>
		/// <param name="settings"></param>
		/// <param name="session"></param>
		/// <param name="termineContainerFürAbschließendeStatusInfos">Ist dieser Parameter nicht null, dann wird geprüft ob bestätigenswerte TLStornos (=Stornos von Terminen in Richtung Termiland)
		/// oder auch TLLöschungen (= Löschungen von OnlineTerminen von Terminland's Online-Terminbuch) vorliegen. Wenn solche Werte vorliegen, dann werden diese hier bestätigt,
		/// indem genau diese Tl'Storno/-Löschung (MEDorganizer: "Abstimmung" am Ende der Session) in den CLose-File geschrieben wird</param>
		/// <returns></returns>
		public static TLUpDownFile CreateSessionCloseFile(TerminlandSettings settings, SessionInfo session, OnlineTermineAbgleichenContainer termineContainerFürAbschließendeStatusInfos)
		{
            TLUpDownFile file = CreateEmptyFile(session);

			List<TLStatus> statusList = new List<TLStatus>();
			int cmdID = 1;

            // Acknowledging TL cancellations and deletions marks the container entries as
            // confirmed, so the caller can tell what has been acknowledged.
            if (termineContainerFürAbschließendeStatusInfos != null)
            {
                if (termineContainerFürAbschließendeStatusInfos.GibtEsZuBestätigendeTLStornos)
                {
                    foreach (var ts in termineContainerFürAbschließendeStatusInfos.VonTerminlandStornierteTermine)
                    {
                        TLStatus statusTL_Storno = StatusErzeugen(cmdID++, TLStatusCmd.Replace, ts.OriginalCmdID, ts.OriginalMsgID, TLStatusCode.CommandErfolgreichAusgeführt);
                        statusList.Add(statusTL_Storno);

                        ts.StornoOderLöschungWurdeDurchMOBestätigt = true;
                    }
                }


                if (termineContainerFürAbschließendeStatusInfos.GibtEsZuBestätigendeTLLöschungen)
                {
                    foreach (var tl_loeschung in termineContainerFürAbschließendeStatusInfos.VonTerminlandGelöschteTermine)
                    {
                        TLStatus statusTL_Loeschung = StatusErzeugen(cmdID++, TLStatusCmd.Delete, tl_loeschung.OriginalCmdID, tl_loeschung.OriginalMsgID, TLStatusCode.CommandErfolgreichAusgeführt);
                        statusList.Add(statusTL_Loeschung);

                        tl_loeschung.StornoOderLöschungWurdeDurchMOBestätigt = true;
                    }
                }
            }

            // Session End
            TLStatus statusEnd = StatusErzeugen(cmdID++, TLStatusCmd.SyncHdr, 0, session.LastUpDownFile.Header.MsgID, TLStatusCode.CommandErfolgreichAusgeführt, TXT_SESSIONEND);
			statusList.Add(statusEnd);


			file.Body.Status = statusList.ToArray();
			return file;
		}

        /// <summary>
        /// Erzeugt ein leeres File mit Header und Body
        /// </summary>
        /// <param name="session"></param>
        /// <returns>TLUpDownFile</returns>
        private static TLUpDownFile CreateEmptyFile( SessionInfo session )
		{
            return new TLUpDownFile() { Header = CreateHeader(session), Body = new TLSyncBody() };
		}

        /// <summary>
        /// Header aufbauen
        /// </summary>
        /// <param name="session"></param>
        /// <returns>TLSyncHeader</returns>
		private static TLSyncHeader CreateHeader(SessionInfo session)
		{
            // Source and Target are set with nested initialisers, which assume TLSyncHeader
            // already creates both objects.
            return new TLSyncHeader()
            {
                MsgID = session.MessageID,
                SessionID = session.SessionID,
                Source = { LocName = TL_COMMUNICATION_SOURCE },
                Target = { LocName = TL_COMMUNICATION_TARGET },
                VerDTD = VER_DTD,
                VerProto = VER_PROTO
            };
        }


    }
}
