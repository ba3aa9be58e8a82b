/*
 * Runs sync sessions with Terminland by exchanging XML files: each request is written to the
 * upload folder as SessionID_MessageID.xml, and the reply is awaited in the download folder. A
 * FileSystemWatcher filtered on the expected reply name hands each new file to DownFileHandler,
 * which checks it against the current CommandExpectation. The handler then signals one of two
 * AutoResetEvents, and WarteAufDownFile blocks on these with a timeout. Every public session
 * method follows the same order: prepare, start the session, wait, optionally confirm the calendar
 * matching and send free times, then in finally stop the watcher and write the close file.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace de.syriRia.Terminplaner.Terminland
{
	public class TerminlandCommunicator
	{
		/// <summary>
		/// Raised from the watcher's callback thread when a reply carries online appointments, so
		/// subscribers run on that thread rather than the caller's.
		/// </summary>
		public event EventHandler<OnlineTermineEventArgs> OnlineTermine;
		public event EventHandler<TerminStatusAktualisierenEventArgs> TerminlandTermineStatusAktualisieren;
		public event EventHandler<OnlineMatchingStatusAktualisierenEventArgs> OnlineMatchingStatusAktualisieren;
		public event EventHandler<TLSyncProgressEventArgs> TLSyncProgress;
		/// <summary>
		/// Handlers fill the list passed in the event args; FreieZeitenErmitteln raises it without
		/// a null check, so the free times come only from what subscribers add.
		/// </summary>
		public event EventHandler<TLFreieZeitenEventArgs> AnfrageFreieZeiten;

		private TLSettingsPack SettingsPack { get; set; }
		private TerminlandSettings Settings { get { return SettingsPack.TLSettings; } }
		private OnlineTerminOptions OnlineTerminvergabeSettings { get { return SettingsPack.OnlineTerminvergabeSettings; } }
		private TerminlandCFG TerminlandCFG { get; set; }
		private FileSystemWatcher TLDownFileWatcher { get; set; }

		/// <summary>
		/// Describes what the next reply must contain; SessionStart replaces it and the later steps
		/// overwrite its TerminlandCommand before each request.
		/// </summary>
		private CommandExpectation mCommandExpectation;
		/// <summary>
		/// Both events are recreated by InitializeOrUpdateFileWatcher, so a signal left from an
		/// earlier reply cannot satisfy a later wait.
		/// </summary>
		private AutoResetEvent ResetEventAntwortPasst { get; set; }
		private AutoResetEvent ResetEventAntwortFalsch { get; set; }
		/// <summary>
		/// Converts the configured seconds to milliseconds, using 30 s when the setting is zero or
		/// negative: 0 gives 30000 and 45 gives 45000.
		/// </summary>
		private int TLTimeoutMilliseconds { get { return (this.Settings.TimeoutSeconds <= 0 ? 30 : this.Settings.TimeoutSeconds) * 1000; } }
		private SessionInfo SessionInfo { get; set; }

		public TerminlandCommunicator(TLSettingsPack tlSettingsPack)
		{
			SettingsPack = tlSettingsPack;
			this.TerminlandCFG = tlSettingsPack.CFG;

			// The events are subscribed through the DownFileHandler type name, so each
			// communicator instance re-raises them with itself as sender.
			DownFileHandler.TerminlandTermineStatusAktualisieren += DownFileHandler_TerminlandTermineStatusAktualisieren;
			DownFileHandler.OnlineMatchingStatusAktualisieren += DownFileHandler_OnlineMatchingStatusAktualisieren;
		}

		/// <summary>
		/// Exceptions are caught here, logged and turned into Error, so callers only ever see a
		/// result code; the finally block ends the session and reports progress in every case.
		/// </summary>
		public TLCommandResult SessionStartMitAbfrageOnlineTerminen(TLSyncParams syncParams)
		{
			TLCommandResult tlCommandResult = TLCommandResult.Error;
			string ausnahmeMsg = "";
			try
			{
				SessionVorbereitung();
				TerminlandCommand Command = TerminlandCommand.SessionStart | TerminlandCommand.GibOnlineTermine;
				SessionStart(Command);
				tlCommandResult = WarteAufDownFile();
				if (tlCommandResult == TLCommandResult.Success)
				{
					// Matching is confirmed only when the start reply says it is complete; the
					// result of that second wait then gates the free-time upload.
					if (mCommandExpectation.OnlineMatchingIstVollständigUndKannBestätigtWerden)
					{
						BestätigeOnlineMatching();
						tlCommandResult = WarteAufDownFile();
					}
					// Free times are skipped when only appointments are to be fetched, and also
					// when any earlier wait returned Error.
					if (tlCommandResult == TLCommandResult.Success && !syncParams.NurTermineAbholen)
						tlCommandResult = FreieZeitenAnTerminlandSenden();
				}
			}
			catch (Exception ex)
			{
				ausnahmeMsg = ex.Message;
				tlCommandResult = TLCommandResult.Error;
			}
			finally
			{
				if (!string.IsNullOrEmpty(ausnahmeMsg))
					TLLog.LogIf(string.Format("Bei der Synchronisation mit Terminland ist ein Problem aufgetreten: {0}", ausnahmeMsg));
				SessionEndIf();
				// The action name lets progress listeners tell a test run apart from a real sync.
				string actionName = syncParams.NurTLSyncTesten ? "SessionStartMitAbfrageOnlineTerminen_Testen" : "SessionStartMitAbfrageOnlineTerminen";
				OnTLSyncProgress(new TLSyncProgressEventArgs("Synchronisation abgeschlossen", true, actionName, ausnahmeMsg));
			}
			return tlCommandResult;
		}

		/// <summary>
		/// Unlike the method above, exceptions are rethrown here after the finally block has closed
		/// the session and reported progress with the message.
		/// </summary>
		public TLCommandResult SessionMitSlowSync()
		{
			TLCommandResult tlCommandResult = TLCommandResult.Error;
			string ausnahmeMsg = "";
			try
			{
				SessionVorbereitung();
				// The flag is written to the shared settings object, so it stays set for later
				// sessions that use the same settings.
				this.Settings.SlowSync = true;
				TerminlandCommand Command = TerminlandCommand.SessionStart;
				SessionStart(Command);
				// This can only be set after SessionStart, because SessionStart creates a fresh
				// CommandExpectation.
				mCommandExpectation.SlowSync = true;
				tlCommandResult = WarteAufDownFile();
			}
			catch (Exception ex)
			{
				ausnahmeMsg = ex.Message;
				throw;
			}
			finally
			{
				SessionEndIf();
				OnTLSyncProgress(new TLSyncProgressEventArgs("Synchronisation abgeschlossen", true, "SessionMitSlowSync", ausnahmeMsg));
			}
			return tlCommandResult;
		}

		/// <summary>
		/// Confirms the online matching without checking whether the start reply marked it
		/// complete; the returned result comes from the matching confirmation wait, not from the
		/// free-time upload.
		/// </summary>
		public TLCommandResult SessionMitOnlineMapping()
		{
			TLCommandResult tlCommandResult = TLCommandResult.Error;
			string ausnahmeMsg = "";
			try
			{
				SessionVorbereitung();
				this.Settings.SlowSync = true;
				TerminlandCommand Command = TerminlandCommand.SessionStart;
				SessionStart(Command);
				tlCommandResult = WarteAufDownFile();
				if (tlCommandResult == TLCommandResult.Success)
				{
					BestätigeOnlineMatching();
					tlCommandResult = WarteAufDownFile();
					if (tlCommandResult == TLCommandResult.Success)
						FreieZeitenAnTerminlandSenden();
				}
			}
			catch (Exception ex)
			{
				ausnahmeMsg = ex.Message;
				throw;
			}
			finally
			{
				SessionEndIf();
				OnTLSyncProgress(new TLSyncProgressEventArgs("Synchronisation abgeschlossen", true, "SessionMitOnlineMapping", ausnahmeMsg));
			}
			return tlCommandResult;
		}

		/// <summary>
		/// Runs its own session to reconcile local changes with Terminland; passing the container
		/// to SessionEndIf lets the close file carry final status information and raise delete
		/// statuses.
		/// </summary>
		public TLCommandResult OnlineTermineAbgleichenEigeneSession(OnlineTermineAbgleichenContainer termineContainer)
		{
			TLCommandResult tlCommandResult = TLCommandResult.Error;
			try
			{
				SessionVorbereitung();

				TerminlandCommand Command = TerminlandCommand.SessionStart | TerminlandCommand.BestaetigeOnlineTermine;
				SessionStart(Command);
				tlCommandResult = WarteAufDownFile();
				if (tlCommandResult == TLCommandResult.Success)
				{
					if (mCommandExpectation.OnlineMatchingIstVollständigUndKannBestätigtWerden)
					{
						BestätigeOnlineMatching();
						tlCommandResult = WarteAufDownFile();
					}
					if (tlCommandResult == TLCommandResult.Success)
					{
						// Re-arms the watcher and events before the reconcile file is written, so
						// the reply to that file is caught.
						InitializeOrUpdateFileWatcher();
						// Removes invalid appointments from the container and entries that
						// Terminland did not report, so GibtEsAbzugleichendeTermine reflects only
						// what can actually be sent.
						PrüfeAbzugleichendeOnlineTermine(termineContainer);
						if (termineContainer.GibtEsAbzugleichendeTermine)
						{
							TLLog.LogIf(string.Format("BestaetigeOnlineTermineEigeneSession: {0} Termine werden bei Terminland bestätigt.", (termineContainer.ZuBestätigendeOnlineTermine.Count + termineContainer.ZuBestätigendeOnlineTermineAnfragen.Count)));
							TLLog.LogIf(string.Format("BestaetigeOnlineTermineEigeneSession: {0} Termine werden bei Terminland storniert.", (termineContainer.ZuStornierendeOnlineTermine.Count)));
							TLLog.LogIf(string.Format("BestaetigeOnlineTermineEigeneSession: {0} Termine werden bei Terminland verlegt.", (termineContainer.ZuVerlegendeTermine.Count)));

							// The reply counts as the reconcile result; free times follow only on
							// success and when the container asks for them.
							SchreibeUpFileOnlineTermineAbgleichen(termineContainer);
							tlCommandResult = WarteAufDownFile();
							if (tlCommandResult == TLCommandResult.Success && termineContainer.FreieZeitenImAnschlussÜbermitteln)
								FreieZeitenAnTerminlandSenden();
						}
						else
						{
							TLLog.LogIf(string.Format("BestaetigeOnlineTermineEigeneSession: keine Termine werden bei Terminland zu abzugleichen."));
						}
					}
				}
				else
				{
					TLLog.LogIf(string.Format("BestaetigeOnlineTermineEigeneSession - WarteAufDownFile lieferte Failure: {0}", tlCommandResult));
				}
			}
			catch
			{
			    throw;
			}
			finally
			{
				// Runs even after an exception, so the session is closed and confirmed
				// cancellations are reported.
				SessionEndIf(termineContainer);
			}
			return tlCommandResult;
		}

		/// <summary>
		/// Forwards the static handler event so subscribers of this instance receive it with this
		/// communicator as sender.
		/// </summary>
		private void DownFileHandler_OnlineMatchingStatusAktualisieren(object sender, OnlineMatchingStatusAktualisierenEventArgs e)
		{
			OnOnlineMatchingStatusAktualisieren(e);
		}

		private void DownFileHandler_TerminlandTermineStatusAktualisieren(object sender, TerminStatusAktualisierenEventArgs e)
		{
			OnTerminlandTermineStatusAktualisieren(e);
		}

		/// <summary>
		/// Builds the confirmation from the matching data that the previous reply stored in the
		/// expectation.
		/// </summary>
		private void BestätigeOnlineMatching()
		{
			Helper.OnlineMatchingContainer onlineMatchingCFG = mCommandExpectation.OnlineMatching;
			TLUpDownFile bestätigeOnlineMatchingFile = ElementCreator.CreateBestätigeOnlineMatchinFile(this.SessionInfo, onlineMatchingCFG);
			// The next reply must both return online appointments and confirm the calendar
			// attribute mapping.
			mCommandExpectation.TerminlandCommand = TerminlandCommand.GibOnlineTermine | TerminlandCommand.BestaetigeCalendarAttributeMapping;
			// Arming the watcher before writing the file avoids missing a fast reply.
			InitializeOrUpdateFileWatcher();
			SchreibeUpFile(bestätigeOnlineMatchingFile);
		}

		/// <summary>
		/// Free times are requested from event subscribers, written as a replace request, and the
		/// reply is awaited.
		/// </summary>
		private TLCommandResult FreieZeitenAnTerminlandSenden()
		{
			List<TLBelegung> freieZeiten = FreieZeitenErmitteln(this.SettingsPack);
			OnlineMatchingCFG onlineMatchingCFG = OnlineMatchingCFG.FromFile(TLLog.TerminlandConfigFolder);
			InitializeOrUpdateFileWatcher();
			SchreibeUpFileFreieZeitenAnTerminlandSenden(onlineMatchingCFG, freieZeiten);
			return WarteAufDownFile();
		}

		/// <summary>
		/// Clears old files from the upload and download folders first, so no leftover reply can
		/// match the new session's filter.
		/// </summary>
		private void SessionVorbereitung()
		{
			TLLog.LogIf("SessionVorbereitung - SlowSync: {0}, Timeout: {1} s.", this.Settings.SlowSync, TLTimeoutMilliseconds);

			TerminlandUtility.ClearUpDownFolder(this.Settings);
			ErzeugeSessionInfo();
			InitializeOrUpdateFileWatcher();
		}

		/// <summary>
		/// Writing with sessionStart true advances the stored session ID in the CFG after the start
		/// file is written.
		/// </summary>
		private void SessionStart(TerminlandCommand cmd)
		{
			TLLog.LogIf("Eröffnung von Session {0}.", this.SessionInfo.SessionID);
			TLUpDownFile sessionStart = ElementCreator.CreateSessionStartFile(this.Settings, this.SessionInfo);
			// The expectation is built from the start file itself so that later replies can be
			// checked against this session.
			mCommandExpectation = new CommandExpectation(SessionStartInfo.Create(sessionStart));
			mCommandExpectation.TerminlandCommand = cmd;
			SchreibeUpFile(sessionStart, true);
		}

		/// <summary>
		/// Filters the container in place against the appointments recorded in the current
		/// expectation.
		/// </summary>
		private void PrüfeAbzugleichendeOnlineTermine(OnlineTermineAbgleichenContainer termineContainer)
		{
			ListenHelper.EntferneUngueltigeTermineAusContainer(mCommandExpectation, termineContainer);
			ListenHelper.EntferneNichtEnthalteneTermineAusTerminlandListe(mCommandExpectation, termineContainer);
		}

		private void SchreibeUpFileOnlineTermineAbgleichen(OnlineTermineAbgleichenContainer termineContainer)
		{
			TLUpDownFile abgleichenFile = ElementCreator.CreateOnlineTermineAbgleichenFile(this.SessionInfo, termineContainer, mCommandExpectation);
			// The reply to the reconcile file must confirm the reconciliation.
			mCommandExpectation.TerminlandCommand = TerminlandCommand.BestaetigeAbgleich;
			SchreibeUpFile(abgleichenFile);
		}

		private void SchreibeUpFileFreieZeitenAnTerminlandSenden(OnlineMatchingCFG onlineMatching, List<TLBelegung> freieZeiten)
		{
			TLLog.LogIf("Die freien Zeiten werden für Terminland zusammengestellt.");
			TLUpDownFile freieZeitenFile = ElementCreator.CreateFreieZeitenFile(this.SessionInfo, freieZeiten);
			// The reply must confirm that Terminland replaced its free times.
			mCommandExpectation.TerminlandCommand = TerminlandCommand.BestaetigeReplace;
			SchreibeUpFile(freieZeitenFile);
		}

		private void SessionEndIf()
		{
			SessionEndIf(null);
		}

		/// <summary>
		/// Tears down the session: the watcher stops first, so any reply to the close file is not
		/// awaited.
		/// </summary>
		private void SessionEndIf(OnlineTermineAbgleichenContainer termineContainerFürAbschließendeStatusInfos)
		{
			StoppeFileWatcherIf();
			// A close file is written only when a session info exists; the status update below
			// runs either way.
			if (this.SessionInfo != null)
			{
				TLUpDownFile XSessionEnde = ElementCreator.CreateSessionCloseFile(this.Settings, this.SessionInfo, termineContainerFürAbschließendeStatusInfos);
				SchreibeUpFile(XSessionEnde);
				TLLog.LogIf("Die Session {0} wurde service-seitig beendet.\r\n", this.SessionInfo.SessionID);
			}

			StatusInDatenbankFürTLStornosUndLöschungenAktualisierenIf(termineContainerFürAbschließendeStatusInfos);
		}

		/// <summary>
		/// Collects every cancellation or deletion from Terminland that was confirmed locally and
		/// marks it gelöscht in one event; for example, 2 cancellations with 1 confirmed plus 1
		/// confirmed deletion give 2 entries. Nothing is raised for a null container or when
		/// nothing is confirmed.
		/// </summary>
		private void StatusInDatenbankFürTLStornosUndLöschungenAktualisierenIf(OnlineTermineAbgleichenContainer termineContainerFürAbschließendeStatusInfos)
		{
			if (termineContainerFürAbschließendeStatusInfos != null)
			{
				List<TLTerminStatusContainer> statusContainers = new List<TLTerminStatusContainer>();
				foreach (TLStornoUndLöschungsBestätigung item in termineContainerFürAbschließendeStatusInfos.VonTerminlandStornierteTermine)
				{
					if (item.StornoOderLöschungWurdeDurchMOBestätigt)
						statusContainers.Add(new TLTerminStatusContainer(item.IDMapping, TerminlandTerminStatus.gelöscht));
				}
				foreach (TLStornoUndLöschungsBestätigung item in termineContainerFürAbschließendeStatusInfos.VonTerminlandGelöschteTermine)
				{
					if (item.StornoOderLöschungWurdeDurchMOBestätigt)
						statusContainers.Add(new TLTerminStatusContainer(item.IDMapping, TerminlandTerminStatus.gelöscht));
				}
				if (statusContainers.Count > 0)
				{
					OnTerminlandTermineStatusAktualisieren(new TerminStatusAktualisierenEventArgs(statusContainers));
				}
			}
		}

		/// <summary>
		/// Blocks the calling thread until the watcher callback signals; a timeout throws instead
		/// of returning, so callers only receive Success or Error.
		/// </summary>
		private TLCommandResult WarteAufDownFile()
		{
			TLCommandResult tlCommandResult = TLCommandResult.Error;
			// Index 0 means the reply matched the expectation, index 1 means it did not;
			// WaitTimeout means neither event was set in time.
			int handleIndex = WaitHandle.WaitAny(new WaitHandle[] { ResetEventAntwortPasst, ResetEventAntwortFalsch }, TLTimeoutMilliseconds);
			if (handleIndex == WaitHandle.WaitTimeout)
			{
				tlCommandResult = TLCommandResult.Timeout;
				int timeoutSek = TLTimeoutMilliseconds / 1000;
				throw new InvalidOperationException($"Der TLSync-Agent hat in der vorgegebenen Zeitspanne nicht reagiert: das Timeout von {timeoutSek} s wurde überschritten.");
			}
			if (handleIndex == 0)
			{
				tlCommandResult = TLCommandResult.Success;
				TLLog.LogIf("Die Antwort-Datei von Terminland wurde erfolgreich eingelesen.");
			}
			else
			{
				tlCommandResult = TLCommandResult.Error;
				TLLog.LogIf("Die Antwort-Datei von Terminland entsprach nicht dem Synchronisations-Protokoll.");
			}

			return tlCommandResult;
		}

		/// <summary>
		/// The session ID is the configured prefix followed by the CFG's current session ID, for
		/// example "AB" and 17 give "AB17", and message numbering starts at 1.
		/// </summary>
		private void ErzeugeSessionInfo()
		{
			string sessionID = $"{Settings.Praefix}{TerminlandCFG.CurrentSessionID}";
			this.SessionInfo = new SessionInfo(sessionID, 1L);
		}

		/// <summary>
		/// The watcher is created once per session and reused; each call only replaces both events
		/// and narrows the filter to the next expected reply name, for example "AB17_2.xml".
		/// </summary>
		private void InitializeOrUpdateFileWatcher()
		{
			ResetEventAntwortPasst = new AutoResetEvent(initialState: false);
			ResetEventAntwortFalsch = new AutoResetEvent(initialState: false);

			if (TLDownFileWatcher == null)
			{
				TLDownFileWatcher = new FileSystemWatcher(Settings.Download);
				TLDownFileWatcher.Created += TLDownFileWatcher_Created;
			}

			string antwortDateinameFilter = $"{SessionInfo.SessionID}_{SessionInfo.ExpectedNextMsgID}.xml";
			TLDownFileWatcher.Filter = antwortDateinameFilter;

			// Raising events is switched on again each time, in case it was off.
			TLDownFileWatcher.EnableRaisingEvents = true;
		}

		/// <summary>
		/// Disposes the watcher and sets it to null so that the next session creates a new one for
		/// the current download folder.
		/// </summary>
		private void StoppeFileWatcherIf()
		{
			if (TLDownFileWatcher != null)
			{
				TLDownFileWatcher.EnableRaisingEvents = false;
				TLDownFileWatcher.Created -= TLDownFileWatcher_Created;
				TLDownFileWatcher.Dispose();
				TLDownFileWatcher = null;
			}
		}

		private void SchreibeUpFile(TLUpDownFile upFile)
		{
			SchreibeUpFile(upFile, false);
		}

		/// <summary>
		/// The file name uses the current message ID, for example "AB17_1.xml" in the upload
		/// folder; the written file is stored in the session info as the last file sent.
		/// </summary>
		private void SchreibeUpFile(TLUpDownFile upFile, bool sessionStart)
		{
			TLLog.LogIf("SchreibeUpFile: MsgID = {0}", SessionInfo.MessageID);
			string filename = $"{SessionInfo.SessionID}_{SessionInfo.MessageID}.xml";
			string fullPath = Path.Combine(Settings.Upload, filename);
			XmlHelper.ToFile(upFile, fullPath, "http://www.terminland.de/webservices/tlsync/xml/synctl.xsd");
			this.SessionInfo.LastUpDownFile = upFile;
			if (sessionStart)
				this.TerminlandCFG.UpdateLastSessionID();
		}
		/// <summary>
		/// Releases the thread waiting in WarteAufDownFile, choosing the event by whether the reply
		/// matched the expectation.
		/// </summary>
		private void OeffneSchranke(AntwortAuswertung auswertung)
		{
			if (auswertung.AntwortEntsprichtErwartung)
				ResetEventAntwortPasst.Set();
			else
				ResetEventAntwortFalsch.Set();
		}

		/// <summary>
		/// Runs on a watcher thread for each file that matches the filter; it evaluates the reply,
		/// raises events, and only then releases the waiting thread.
		/// </summary>
		private void TLDownFileWatcher_Created(object sender, FileSystemEventArgs e)
		{
			AntwortAuswertung auswertung = DownFileHandler.BehandleTLDownFile(e.FullPath, Settings, TerminlandCFG, SessionInfo, mCommandExpectation);
			BehandleAuswertung(auswertung);
			// Signalling last ensures that subscribers have handled the online appointments before
			// the session continues.
			OeffneSchranke(auswertung);
		}

		private void BehandleAuswertung(AntwortAuswertung auswertung)
		{
			if (auswertung.OnlineTermine != null)
				OnOnlineTermine(auswertung.OnlineTermine);
		}

		/// <summary>
		/// The On methods raise their event only when at least one handler is attached.
		/// </summary>
		protected void OnOnlineTermine(List<TLVEvent> onlineTermine)
		{
			if (OnlineTermine != null)
				OnlineTermine(this, new OnlineTermineEventArgs(onlineTermine));
		}

		protected void OnTerminlandTermineStatusAktualisieren(TerminStatusAktualisierenEventArgs e)
		{
			if (TerminlandTermineStatusAktualisieren != null)
				TerminlandTermineStatusAktualisieren(this, e);
		}

		protected void OnOnlineMatchingStatusAktualisieren(OnlineMatchingStatusAktualisierenEventArgs e)
		{
			if (OnlineMatchingStatusAktualisieren != null)
				OnlineMatchingStatusAktualisieren(this, e);
		}

		protected void OnTLSyncProgress(TLSyncProgressEventArgs e)
		{
			if (TLSyncProgress != null)
				TLSyncProgress(this, e);
		}

		/// <summary>
		/// The list is handed to subscribers through the event args and returned after all of them
		/// have run, because the event is raised synchronously.
		/// </summary>
		private List<TLBelegung> FreieZeitenErmitteln(TLSettingsPack tlSettings)
		{
			List<TLBelegung> freieZeiten = new List<TLBelegung>();
			AnfrageFreieZeiten("TerminlandCommunicator", new TLFreieZeitenEventArgs(tlSettings, freieZeiten));
			return freieZeiten;
		}
	}
}
