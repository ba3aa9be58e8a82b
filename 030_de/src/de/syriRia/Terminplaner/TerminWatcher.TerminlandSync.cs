using System;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Collections.Generic;
using dalvoTo;
using System.Xml.Serialization;
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;
using de.syriRia.Terminplaner;
using de.syriRia.Terminplaner.Terminland;
using de.syriRia.Terminplaner.TerMed;
using de.syriRia.TerminService.SelfHost;
using de.syriRia.Settings.Interfaces;
using System.Net.Http;
using de.syriRia.Settings.Terminland;
using de.syriRia.Net;

#if DEBUG
using System.Windows.Forms;
using de.syriRia.ServiceProviderCore;
#endif


namespace de.syriRia.Terminplaner
{
    #region TerminWatcher

    public partial class TerminWatcher : IDisposable, IServiceProviderWrapperProperties, ITerminService
    {
        private void TryFreieZeitenLöschenUndNeuÜbermitteln()
        {
            try
            {
                using (var conn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    conn.Open();
                    OnlineTerminOptions settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(conn, true);
                    if (settings.OnlineTerminModusInt == OnlineTerminModus.TerMed)
                    {
                        OnlineMatchingCFG onlineMatchingCFG = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                        TerMedAccessParams termedParams = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());

                        if (onlineMatchingCFG.IstMethodenMatchingVollständig)
                        {
                            TerMedHelper.AlleFreienZeitenBeiTerMedNachWizardLöschen(conn, settings.OnlineTerminBelegungWochen, onlineMatchingCFG, termedParams.Pwd, termedParams.TimeoutInSekunden);
                            ÜbermittleFreieZeitenIf(conn, settings, onlineMatchingCFG, termedParams.Pwd, termedParams.TimeoutInSekunden);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TerMedLog.LogException(ex);
            }
        }

        private void DoTryAusnahmeAnTerMedÜbermitteln(int behandlerIdMO, int datumVon, int datumBis, char[] mUhrzeit)
        {
            object paramsObj = new AusnahmeBeiTerMedÜbermittelnThreadParams(behandlerIdMO, datumVon, datumBis, mUhrzeit);
            Thread thr = TerminlandUtility.CreateThread(new ParameterizedThreadStart(TryAusnahmeAnTerMedÜbermitteln), "TryAusnahmeAnTerMedÜbermitteln");
            thr.Start(paramsObj);
        }

        private void TryAusnahmeAnTerMedÜbermitteln(object parameters)
        {
            try
            {
                AusnahmeBeiTerMedÜbermittelnThreadParams threadParams = (AusnahmeBeiTerMedÜbermittelnThreadParams)parameters;
                using (var conn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    conn.Open();
                    OnlineTerminOptions settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(conn, true);
                    if (settings.OnlineTerminModusInt == OnlineTerminModus.TerMed)
                    {
                        OnlineMatchingCFG onlineMatchingCFG = OnlineMatchingCFG.FromFile(TerMedLog.Folder);
                        int terMedBehandlerId = onlineMatchingCFG.GibTerMedBehandlerIdIf(threadParams.BehandlerIdMO);
                        if (terMedBehandlerId > 0)
                        {
                            TerMedSyncSettings tmSettings = TerMedDBHelper.ReadSyncSettings(conn, terMedBehandlerId);
                            TerMedAccessParams termedParams = TerMedAccessParams.Decrypt(TerMedAccount.ReadAndApply());
							using (HttpClient termedClient = TerMedSyncronisation.GetHttpClient(terMedBehandlerId, termedParams.Pwd, termedParams.TimeoutInSekunden))
							{
								TerMedHelper.AusnahmeAnTerMedÜbermittelnIf(termedClient, threadParams.DatumVon, threadParams.DatumBis, threadParams.Belegung, tmSettings, terMedBehandlerId, termedParams.Pwd);
							}
						}
                    }
                }
            }
            catch (Exception ex)
            {
                TerMedLog.LogException(ex);
            }
        }

        private void DoTryFreieZeitenNachAusnahmeLöschenAnTerMedÜbermitteln(int behandlerIdMO, int datumVon, int datumBis, char[] belegung)
        {
            object paramsObj = new AusnahmeBeiTerMedÜbermittelnThreadParams(behandlerIdMO, datumVon, datumBis, belegung);
            Thread thr = TerminlandUtility.CreateThread(new ParameterizedThreadStart(TryFreieZeitenNachAusnahmeLöschenAnTerMedÜbermitteln), "TryFreieZeitenNachAusnahmeLöschenAnTerMedÜbermitteln");
            thr.Start(paramsObj);
        }

        private void TryFreieZeitenNachAusnahmeLöschenAnTerMedÜbermitteln(object parameters)
        {
            try
            {
                AusnahmeBeiTerMedÜbermittelnThreadParams threadParams = (AusnahmeBeiTerMedÜbermittelnThreadParams)parameters;
                using (var conn = new SqlConnection(mProviderString.NonADODBConnectionString))
                {
                    conn.Open();
                    OnlineTerminOptions settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(conn, true);
                    TerMedHelper.ÜbermittleFreieZeitenVonBisDatumIf(threadParams.DatumVon, threadParams.DatumBis, threadParams.BehandlerIdMO, settings, conn, mMyMasterDatabase, mclAdminTool);
                }
            }
            catch (Exception ex)
            {
                TerMedLog.LogException(ex);
            }
        }

        private void TryTesteTerMedEinstellungen(object parameter)
        {
	        TerMedStatusFürClients tmStatus = TerMedStatusFürClients.ERROR;
	        string origin = nameof(TryTesteTerMedEinstellungen);
	        string errorText = "";

			TestTerMedEinstellungenThreadParams threadParams = null;

			try
	        {
		        TerMedLog.Log("Die TerMed-Einstellungen werden getestet...");
		        threadParams = (TestTerMedEinstellungenThreadParams)parameter;
		        WebRequestUtil.TimeoutInSekunden = threadParams.TerMedSettings.TimeoutInSekunden;
				TerMedAccessParams termedParams = TerMedAccessParams.Decrypt(threadParams.TerMedSettings);
	            using (HttpClient httpClient = TerMedSyncronisation.GetHttpClient(termedParams.UserId, termedParams.Pwd, termedParams.TimeoutInSekunden))
	            {
		            TerMedSyncronisation.GetÄrzte(httpClient, termedParams);
	            }

	            tmStatus = TerMedStatusFürClients.OK;
		        errorText = "Die TerMed-Einstellungen wurden erfolgreich getestet.";
		        TerMedLog.Log(errorText);
	        }
	        catch (Exception ex)
	        {
				tmStatus = TerMedStatusFürClients.ERROR;
				errorText = ex.Message;
		        TerMedLog.LogException(ex);
			}
			finally
			{
				TerMedStatusFürClientsContainer cnt = new TerMedStatusFürClientsContainer(tmStatus, origin, errorText);
				SendToClient(EnmServerToClientAction.TestTerMedEinstellungenResult, cnt.GibZeilen(), threadParams == null ? null : threadParams.conn);
			}
		}

        #region TerminlandService

        /// <summary>
        /// Initialisiert die Koordination für die TL-Synchronisation: Instanziiert / initialisiert wird der
        /// Coordinator sowie der Timer, der auf Ticks die Synchronisation einleitet
        /// </summary>
        /// <remarks>Diese Methode liest in der Datenbank nach, ob, z.B. nach einem Neustart des Dienstes, die Synchronisation ausgeführt werden soll (Variable: OnlineTermineSettings.OnlineTerminModus) und
        /// bereitet ggfs. die Ausführung vor (s. InitOnlineTermineSyncObjectsIf)</remarks>
        private void InitOnlineTermineSyncIf()
        {
			try
			{
				mTerminlandSyncTimer = new OnlineTermineSyncTimer(TerminlandSyncTimer_Tick, mMyMasterDatabase.SchreibeSystemReport, "Terminland");
                mTerMedSyncTimer = new OnlineTermineSyncTimer(TerMedTimer_Tick, mMyMasterDatabase.SchreibeSystemReport, "TerMed");

				using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mProviderString.NonADODBConnectionString))
				{
					conn.Open();

					TerminlandInfo ausloeser = TerminlandInfo.LiesSyncAusloeser(conn, mMyMasterDatabase);
					// Ein eventuell nach einem Abbruch vergessener Terminland-Sync-Blockierer wird zurückgenommen, so dass killzeitpunkt des Sync vor dem Startzeitpunkt liegt
					// Die Reaktion auf das Ereignis Datenbankobjekteändern in def der KlasseBenutzerrechte wird somit blockiert
					LöscheBlockierendenBenutzer(conn, ausloeser);

					if (ausloeser.ServiceSeitig)
					{
						OnlineTerminOptions settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(conn, false);

						if (settings != null)
							TLLog.OnlineTerminModus = settings.OnlineTerminModusInt;

                        // Löscht ggf. alter TL-Termine
						AlteTerminlandTermineLöschen(conn);

                        // settings can be null here
						if (settings == null)
							mMyMasterDatabase.SchreibeSystemReport("Keine Online-Terminvergabe-Einstellungen konfiguriert.", true, false);
						else
						    InitOnlineTermineSyncObjectsIf(settings, ausloeser);
					}
					else
					{
						OnlineTerminOptions settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(conn, false);
						if (settings != null && settings.OnlineTerminModusInt == OnlineTerminModus.TerMed)
							InitOnlineTermineSyncObjectsIf(settings, ausloeser);
						else
							TerMedLog.Log("Kein TerMed konfiguriert.");
					}
				}
			}
			catch (Exception ex)
			{
				mMyMasterDatabase.SchreibeSystemReport(ex.ToString(), true, false);
			}
		}

		private void AlteTerminlandTermineLöschen(SqlConnection conn)
		{
			bool old = TLLog.Enabled;
			try
			{
				TLLog.Enabled = true;
				int tageReserve = 1;
				string dd = System.DateTime.Today.ToShortDateString();
				int now = Settings.DB_BEN_Utility.GetDBDate(dd) - tageReserve;

				string cmdStr = string.Format("delete from TerminlandTermine where Datum<{0} And (StatusMO='{1}' Or StatusMO='{2}')",
					now, (int)TerminlandTerminStatus.TerminBeiMedPraxisBestätigtOnlineFrnApp, (int)TerminlandTerminStatus.TerminBeiMedPraxisStorniert);

				using (SqlCommand cmd = new SqlCommand(cmdStr, conn))
				{
					int anzGelöscht = cmd.ExecuteNonQuery();

					TLLog.LogIf("Ältere, bereits bestätigte Terminland-Objekte wurden aus Tabelle 'TerminlandTermine' entfernt: {0} Datensätze wurden gelöscht.", anzGelöscht);
				}
			}
			catch (Exception ex)
			{
				TLLog.LogIf("Beim Versuch, ältere, bereits bestätigte Terminland-Objekte aus der DB zu entfernen, ist ein Problem aufgetreten: {0}", ex.ToString());
			}
			finally
			{
				TLLog.Enabled = old;
			}
		}

		// Ermittelt die Anzahl der zu bestätigenden Online-Termine.
		// Kann 0 zurückgeben
		private int AnzahlZuBestätigenderOnlineTermineBestimmen()
		{
			int onlineTermine = 0;
			try
			{
				using(SqlConnection conn = new SqlConnection(mProviderString.NonADODBConnectionString))
				{
					conn.Open();

					string termSql = string.Format("SELECT COUNT(ID) AS termine FROM TerminlandTermine WHERE StatusMO='{0}'", TerminlandTerminStatus.OnlineTerminZuBestätigen);
					using (SqlCommand sqlCommandTermine = new SqlCommand(termSql, conn))
					{
						using (SqlDataReader readerTermine = sqlCommandTermine.ExecuteReader())
						{
							if (readerTermine.HasRows)
							{
								readerTermine.Read();
								if (!readerTermine.IsDBNull(0))
								{
									onlineTermine = readerTermine.GetInt32(0);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				TLLog.LogIf($"Beim Versuch, die Anzahl zu bestätigender Termine zu bestimmen ist ein Fehler aufgetreten: {ex.Message}");
			}
			return onlineTermine;
		}

		private void LöscheTerminlandSperre()
		{
			using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mProviderString.NonADODBConnectionString))
			{
				conn.Open();

				TerminlandInfo ausloeser = TerminlandInfo.LiesSyncAusloeser(conn, mMyMasterDatabase);

				LöscheBlockierendenBenutzer(conn, ausloeser);

				mMyMasterDatabase.SchreibeSystemReport("Die Terminland-Aktionen wurden freigegeben.", false, false);
			}
		}

		/// <summary>
		/// Löscht den letzen Blockierer aller Terminland-Aktionen
		/// </summary>
		/// <param name="conn"></param>
		/// <param name="ausloeser"></param>
		private static void LöscheBlockierendenBenutzer(System.Data.SqlClient.SqlConnection conn, TerminlandInfo ausloeser)
		{
			if (ausloeser != null)
			{
				// Ein eventuell nach einem Abbruch vergessener Terminland-Sync-Blockierer wird zurückgenommen, so dass killzeitpunkt des Sync vor dem Startzeitpunkt liegt
				// Die Reaktion auf das Ereignis Datenbankobjekteändern in def der KlasseBenutzerrechte wird somit blockiert
				ausloeser.BenutzerBlockiertTerminlandAktionen = new BenutzerUndRechner();
				ausloeser.BlockierAktion = TerminlandBlockierAktion.Nicht_Blockiert;
				ausloeser.SpeichereMitVorhandenerConn(conn);
			}
		}

		/// <summary>
		/// Instanziiert und startet anhand der übergebenen Einstellungen alle nötigen Objekte für den TL-Sync
		/// </summary>
		/// <param name="settings"></param>
		private void InitOnlineTermineSyncObjectsIf(OnlineTerminOptions settings, TerminlandInfo auslöser)
		{
			if (settings.OnlineTerminModusInt == OnlineTerminModus.Terminland)
			{
				DisposeTerminlandSyncObjects();

				if (auslöser.ServiceSeitig)
				{
					InitTLSyncCoordinator();
					mTerminlandSyncTimer.Start(settings);
				}
			}
			else if (settings.OnlineTerminModusInt == OnlineTerminModus.TerMed)
			{
				mTerMedSyncTimer.Start(settings);
			}
		}

		private void DisposeTerminlandSyncObjects()
		{
			mTerminlandSyncTimer.Stop();
			UninitTLSyncCoordinator();
		}

		private TLSyncCoordinator TLSyncCoordinator { get; set; }

		private void InitTLSyncCoordinator()
		{
			TLSyncCoordinator = new TLSyncCoordinator();
			TLSyncCoordinator.OnlineTermine += TLSyncCoordinator_OnlineTermine;
			TLSyncCoordinator.OnlineMatchingStatusAktualisieren += TLSyncCoordinator_OnlineMatchingStatusAktualisieren;
			TLSyncCoordinator.TLSyncProgress += TLSyncCoordinator_TLSyncProgress;
			TLSyncCoordinator.TerminlandTermineStatusAktualisieren += TLSyncCoordinator_TerminlandTermineStatusAktualisieren;
			TLSyncCoordinator.AnfrageFreieZeiten += TLSyncCoordinator_AnfrageFreieZeiten;
		}

		private void TLSyncCoordinator_TLSyncProgress(object sender, TLSyncProgressEventArgs e)
		{
			if (e.Origin.CompareTo("SessionStartMitAbfrageOnlineTerminen") == 0)
			{
				// Es wurden sämtliche Online-Termine abgeholt: Verarbeitung der Info von TL
				TLSyncAbschließen();
			}

			string statusIsRunning = e.SyncCompleted ? "" : "Running";
			SendToClient(EnmServerToClientAction.TLSyncProgressResult, new string[] { e.Status, statusIsRunning, e.Origin, e.Error }, null);
		}

		private void TLSyncCoordinator_OnlineMatchingStatusAktualisieren(object sender, OnlineMatchingStatusAktualisierenEventArgs e)
		{
			using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mProviderString.NonADODBConnectionString))
			{
				conn.Open();
				SyncStatus.UpdateMatchingStatus(conn, mMyMasterDatabase, e.Status);
			}
		}

		private void UninitTLSyncCoordinator()
		{
			if (TLSyncCoordinator != null)
			{
				TLSyncCoordinator.OnlineTermine -= TLSyncCoordinator_OnlineTermine;
				TLSyncCoordinator.OnlineMatchingStatusAktualisieren -= TLSyncCoordinator_OnlineMatchingStatusAktualisieren;
				TLSyncCoordinator.TLSyncProgress -= TLSyncCoordinator_TLSyncProgress;
				TLSyncCoordinator.TerminlandTermineStatusAktualisieren -= TLSyncCoordinator_TerminlandTermineStatusAktualisieren;
				TLSyncCoordinator.AnfrageFreieZeiten -= TLSyncCoordinator_AnfrageFreieZeiten;
				TLSyncCoordinator = null;
			}
		}

		private void TLSyncCoordinator_OnlineTermine(object sender, OnlineTermineEventArgs e)
		{
			DBHelper.SpeichereOnlineTermine(mProviderString.NonADODBConnectionString, e.OnlineTermine, SendToClient);
		}

		/// <summary>
		/// Ereignisbehandler für die Initiierung des Syncs
		/// </summary>
		/// <param name="parameter"></param>
		private void TerminlandSyncTimer_Tick(object parameter)
		{
			if (TLSyncAusführen() == TLSyncErgebnis.TLSyncBlockiert)
			{
				TLLog.LogIf(string.Format("Die Synchronisation mit Terminland kann im Moment nicht durchgeführt werden, da gerade von anderer Seite eine Synchronisation durchgeführt wird. Die Synchronisation wird zum nächsten Synchronisationszeitpunkt fortgesetzt."));
			}
		}

		/// <summary>
		/// Mit der Koordionationsklasse wird die Terminland-Synchronisation ausgeführt
		/// </summary>
		private TLSyncErgebnis TLSyncAusführen()
		{
			TLSyncErgebnis ergebnis = TLSyncErgebnis.Ok;
			try
			{
				ergebnis = TLSyncCoordinator.TLSync(new TLSyncParams(mProviderString.NonADODBConnectionString, mMyMasterDatabase));
			}
			catch (Exception ex)
			{
				mMyMasterDatabase.SchreibeSystemReport(ex.ToString(), true, false);
			}
			return ergebnis;
		}

		/// <summary>
		/// Direktaufruf, wenn die vom Client angeforderte Abfrage der Online-Termine abgeschlossen ist
		/// </summary>
		private void TLSyncAbschließen()
		{
			TerminlandUtility
				.CreateThread(DoTLSyncAbschließen, "MEDorganizer Terminland-Sync abschließen")
				.Start();
		}

		private void DoTLSyncAbschließen(object parameter)
		{
			OnlineTermineAutomatischSpeichernIf();
			OnlineTermineBeiTerminlandBestätigenIf();
			OnlineTermineClientInfoAktualisieren(false);
		}

		#endregion

		/// <summary>
		/// convenience
		/// </summary>
		/// <param name="e"></param>
		private void StatusInDatenbankAktualisierenIfNoConnection(TerminStatusAktualisierenEventArgs e)
		{
			using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(mProviderString.NonADODBConnectionString))
			{
				conn.Open();

				StatusInDatenbankAktualisieren(e, conn);
			}
		}

		/// <summary>
		/// Aktualisiert die Terminland-Termine-Datentabelle wenn Status-Änderungen vorliegen
		/// </summary>
		/// <param name="e"></param>
		private static void StatusInDatenbankAktualisieren(TerminStatusAktualisierenEventArgs e, SqlConnection conn)
		{
			if (e.TerminePKs.Count > 0)
			{
				foreach (TLTerminStatusContainer tsc in e.TerminePKs)
				{
					DBHelper.UpdateStatus(conn, tsc);
				}
			}
		}

		#region DoTerminlandTermineStatusAktualisieren
		/// <summary>
		/// Übernimmt die vom Client übergebenen Status-Änderungen der Online-Termine in die Datenbank
		/// </summary>
		/// <param name="e"></param>
		/// <param name="conn"></param>
		/// <param name="connNr"></param>
		/// <param name="mData"></param>
		/// <returns></returns>
		private int DoOnlineTermineStatusAktualisieren(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
		{
			List<string> data = new List<string> { "OK", "0" }; // default

			try
			{
				// Zeilen lesen

				// Beginnt bei 2; erste 2 Zeilen: Status, Anz Zeichen, dann je Termin 4 Zeilen, davon gelesen: Status, TerminID, ArztID
				List<TLTerminStatusContainer> termine = new List<TLTerminStatusContainer>();

				for (int i = 2; i + 1 < e.State.ToDo.Count; i += 4)
				{
					TerminlandTerminStatus status = (TerminlandTerminStatus)int.Parse((string)e.State.ToDo[i]);
					string terminId = (string)e.State.ToDo[i + 1];
					int arztId = int.Parse((string)e.State.ToDo[i + 2]);

					TLTerminIDMapping mapping = new TLTerminIDMapping(terminId, arztId);
					termine.Add(new TLTerminStatusContainer(mapping, status));
				}

				TerminStatusAktualisierenEventArgs tea = new TerminStatusAktualisierenEventArgs(termine);

				StatusInDatenbankAktualisierenIfNoConnection(tea);
			}
			catch (Exception ex)
			{
				data = CreateErrorResult(ex);
				WatcherInfoOut(ex.Message);
			}

			data[1] = (data.Count - 2).ToString();
			mData = data.ToArray();
			return data.Count;
		}
		#endregion

		#region CheckForTerminlandSyncIf

		private int DoTLSyncManual(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
		{
			List<string> data = new List<string> { "OK", "0" }; // default
			bool terMedSync = false;
			try
			{
				using (System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(mProviderString.NonADODBConnectionString))
				{
					sqlConn.Open();
					OnlineTerminOptions Settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn, true);
					if (Settings.OnlineTerminModusInt == OnlineTerminModus.Terminland)
					{
						mMyMasterDatabase.SchreibeSystemReport("Die Terminland-Synchronisation wurde durch einen Service-Befehl ausgelöst.", true, false);

						if (TLSyncCoordinator == null)
							InitTLSyncCoordinator();

						TLSyncErgebnis ergebnis = TLSyncCoordinator.TLSync(new TLSyncParams(mProviderString.NonADODBConnectionString, mMyMasterDatabase, true));
						CreateBlockiertErrorResultIf(ergebnis, data);
					}
					else
					{
						terMedSync = true;
						DoTerMedTermineAbholen(sqlConn);
					}
				}
			}
			catch (Exception ex)
			{
				data = CreateErrorResult(ex);
				WatcherInfoOut(ex.Message);
			}
			finally
			{
				if (terMedSync)
				{
					TerMedHelper.ClientÜberAbschlussVonTerMedSyncInformieren(SendToClient);
				}
			}
			data[1] = (data.Count - 2).ToString();
			mData = data.ToArray();
			return data.Count;
		}

		/// <summary>
		/// Ersetzt - bei negativem TLSyncErgebnis - die Fehlermeldung
		/// </summary>
		/// <param name="ergebnis"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		private static List<string> CreateBlockiertErrorResultIf(TLSyncErgebnis ergebnis, List<string> data)
		{
			if (ergebnis == TLSyncErgebnis.TLSyncBlockiert)
			{
				TLLog.LogIf("Die Terminland-Synchronisation ist momentan blockiert, das sie gerade von einem anderen Aufrufer ausgeführt wird.");
				List<string> fehlerdaten = CreateErrorResult(ergebnis.ToString());
				data.Clear();
				data.AddRange(fehlerdaten);
			}

			return data;
		}

		private int DoTLSyncManualTesten(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
		{
			List<string> data = new List<string> { "OK", "0" }; // default
			try
			{
				mMyMasterDatabase.SchreibeSystemReport("Die Terminland-Synchronisation wird getestet.", true, false);

				OnlineTerminOptions optionen = new OnlineTerminOptions();
				TerminlandSettings testSettings = new TerminlandSettings();
				TerminlandCFG cfg = TerminlandCFG.FromFile();
				TLSettingsPack pack = new TLSettingsPack(optionen, testSettings, cfg);

				testSettings.Upload = (string)e.State.ToDo[2];
				testSettings.Download = (string)e.State.ToDo[3];
				testSettings.Ablage = (string)e.State.ToDo[4];
				testSettings.Praefix = (string)e.State.ToDo[5];
				testSettings.Systemname = (string)e.State.ToDo[6];
				int to = 30;
				if (!int.TryParse((string)e.State.ToDo[7], out to))
					to = 30;
				testSettings.TimeoutSeconds = to;

				TLSyncParams arg = new TLSyncParams(mProviderString.NonADODBConnectionString, mMyMasterDatabase, true);
				arg.SettingsNurZumTesten = pack;
				
				if (TLSyncCoordinator == null)
					InitTLSyncCoordinator();

				TLSyncErgebnis ergebnis = TLSyncCoordinator.TLSyncTesten(arg);
				CreateBlockiertErrorResultIf(ergebnis, data);
			}
			catch (Exception ex)
			{
				data = CreateErrorResult(ex);
				WatcherInfoOut(ex.Message);
			}

			data[1] = (data.Count - 2).ToString();
			mData = data.ToArray();
			return data.Count;
		}

		private int DoTLSyncSlowSync(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
		{
			List<string> data = new List<string> { "OK", "0" }; // default
			try
			{
				TLSyncErgebnis ergebnis = TLSyncCoordinator.TLSyncSlowSync(mProviderString.NonADODBConnectionString);
				CreateBlockiertErrorResultIf(ergebnis, data);
			}
			catch (Exception ex)
			{
				data = CreateErrorResult(ex);
				WatcherInfoOut(ex.Message);
			}

			data[1] = (data.Count - 2).ToString();
			mData = data.ToArray();
			return data.Count;
		}

		private int DoTLOnlineMappingDurchführen(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
		{
			List<string> data = new List<string> { "OK", "0" }; // default
			try
			{
				TLSyncErgebnis ergebnis = TLSyncCoordinator.TLOnlineMappingDurchführen(mProviderString.NonADODBConnectionString);
				CreateBlockiertErrorResultIf(ergebnis, data);
			}
			catch (Exception ex)
			{
				data = CreateErrorResult(ex);
				WatcherInfoOut(ex.Message);
			}

			data[1] = (data.Count - 2).ToString();
			mData = data.ToArray();
			return data.Count;
		}

		private int DoGibOnlineTerminSyncSyncServiceSeitig(StateChangedArgs e, Connection conn, int connNr, out string[] mData)
		{
			List<string> data = new List<string> { "OK", "0" }; // default
			try
			{
				bool isServiceSeitig = false;

				using (System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(mProviderString.NonADODBConnectionString))
				{
					sqlConn.Open();

					OnlineTerminOptions Settings = OnlineTerminvergabeSettingsHelper.ReadOnlineTerminvergabeSettingsOrSetDefault(sqlConn, false);
					if (Settings == null)
					{
						isServiceSeitig = false;
					}
					else if (Settings.OnlineTerminModusInt == OnlineTerminModus.Terminland)
					{
						isServiceSeitig = TerminlandInfo.LiesSyncAusloeser(sqlConn, mMyMasterDatabase).ServiceSeitig;
					}
					else if (Settings.OnlineTerminModusInt == OnlineTerminModus.TerMed)
					{
						isServiceSeitig = true;
					}
				}

				data.Add(OnlineTerminvergabeSettingsHelper.BoolToString(isServiceSeitig));
			}
			catch (Exception ex)
			{
				data = CreateErrorResult(ex);
				WatcherInfoOut(ex.Message);
			}

			data[1] = (data.Count - 2).ToString();
			mData = data.ToArray();
			return data.Count;
		}
		#endregion
	}
	#endregion
}
