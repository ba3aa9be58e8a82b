using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace de.syriRia.Terminplaner.Terminland
{
    /// <summary>
	/// Stellt eine zentrale Schnittstelle zu Terminland bereit.
	/// Der TL Sync kann hier synchron oder asyncron angestoßen werden.
	/// </summary>
	public class TLSyncCoordinator
    {
        /// <summary>
        /// Dieses Handle dient dazu, nicht mehr als einen TL Sync-Thread gleichzeitig starten zu können.
        /// </summary>
        private System.Threading.AutoResetEvent mTLSyncBlockieren = null;

        public event EventHandler<TLFreieZeitenEventArgs> AnfrageFreieZeiten;

        public event EventHandler<OnlineTermineEventArgs> OnlineTermine;

        public event EventHandler<TerminStatusAktualisierenEventArgs> TerminlandTermineStatusAktualisieren;

        public event EventHandler<OnlineMatchingStatusAktualisierenEventArgs> OnlineMatchingStatusAktualisieren;

        public event EventHandler<TLSyncProgressEventArgs> TLSyncProgress;

        public event EventHandler<OnlineTermineAutomatischSpeichernEventArgs> OnlineTermineAutomatischSpeichern;

        /// <summary>
        /// Erstellt einen TLSyncCoordinator<br>
        /// </summary>
        public TLSyncCoordinator()
        {
            // The event starts signalled, so the first WaitOne(0) succeeds; being an
            // AutoResetEvent, that same call resets it, and it stays reset until TLSyncFreigeben
            // calls Set.
            mTLSyncBlockieren = new System.Threading.AutoResetEvent(true);
        }

        /// <summary>
        /// Gibt an, ob ein TL Sync zur Zeit möglich ist<br>
        /// (Blockieren von mehreren gleichzeitigen Threads)<br>
        /// Im Test-Mode ist kein TL Sync möglich.<br>
        /// </summary>
        public bool IstTLSyncVerfügbar
        {
            get
            {
                bool istVerfügbar = false;
                // WaitOne(0) does not wait. If it returns true, the calling thread now holds the
                // slot, so reading this property has a side effect. In test-block mode the event
                // is never touched and the result is always false.
                if (!TerminlandUtility.IsTLSyncBlockTest) istVerfügbar = mTLSyncBlockieren.WaitOne(0);
                return istVerfügbar;
            }
        }

        /// <summary>
        /// Startet einen Thread der gemäß Terminland-Settings online Termine
        /// vom Terminland abfragt, sofern kein weiterer Thread läuft.<br>
        /// Wird gerade ein Thread gestartet oder läuft schon einer, wird mit gelieferter
        /// Meldung ein Abbruch erwirkt.<br>
        /// </summary>
        /// <param name="syncParams">Parameter für den TL Sync</param>
        /// <returns>Enum mit allen Möglichkeiten, was sich nach dem Aufruf ereignet haben mag</returns>
        public TLSyncErgebnis TLSync(TLSyncParams syncParams)
        {
            return ThreadStarten("Die Terminland-Synchronisation wird gestartet.", "MEDorganizer TL Sync", DoTLSync, syncParams);
        }

        /// <summary>
        /// Startet einen Test des TL Sync
        /// </summary>
        /// <param name="syncParams"></param>
        /// <returns></returns>
        public TLSyncErgebnis TLSyncTesten(TLSyncParams syncParams)
        {
            return ThreadStarten("Die Terminland-Synchronisation wird getestet.", "MEDorganizer TL Sync Test", DoTLSyncTest, syncParams);
        }

        /// <summary>
        /// Startet einen Slow Sync
        /// </summary>
        /// <returns></returns>
        public TLSyncErgebnis TLSyncSlowSync(string sqlConnString)
        {
            return ThreadStarten("Terminland SlowSync wird agberufen", "MEDorganizer TL SlowSync", DoTLSyncSlowSync, sqlConnString);
        }

        public TLSyncErgebnis TLOnlineMappingDurchführen(string sqlConnString)
        {
            return ThreadStarten("Das Online-Mapping mit Terminland wird vorgenommen", "MEDorganizer TL Online-Mapping", DoTLOnlineMapping, sqlConnString);
        }

        /// <summary>
        /// This is the single entry point for all four background jobs. Only one job can pass the
        /// IstTLSyncVerfügbar check until the running job releases the event in its finally block.
        /// </summary>
        private TLSyncErgebnis ThreadStarten(string logLine, string threadName, System.Threading.ParameterizedThreadStart start, object startParam)
        {
            TLSyncErgebnis ergebnis = TLSyncErgebnis.FehlgeschlagenAlldayNichts;
            // The value is overwritten at once, so a caller sees BLockiert whenever the slot is
            // taken and Erfolgreich whenever a thread was started.
            ergebnis = TLSyncErgebnis.TLSyncBlockiert;
            if (IstTLSyncVerfügbar)
            {
                ergebnis = TLSyncErgebnis.TLSyncErfolgreichGestartet;

                // hier wird also der ASync TL Sync gestartet

                // Start-Meldung loggen
                TLLog.LogIf(logLine);

                System.Threading.Thread tlSyncThread = TerminlandUtility.CreateThread(start, threadName);
                // The parameter is passed as object. Each Do* method casts it back, so a TLSync
                // call must pass TLSyncParams and the SlowSync and mapping calls must pass a
                // connection string.
                tlSyncThread.Start(startParam);
            }
            return ergebnis;
        }

        /// <summary>
        /// Bestätigt/Verlegt/Storniert die übergebenen Online Termine in's Terminland.
        /// </summary>
        /// <param name="termineContainer">Ein Container mit den rückzumeldenden Änderungen vom Terminplaner in Richtung Terminland</param>
        public void OnlineTermineAbgleichen(OnlineTermineAbgleichenContainer termineContainer, SendToClientHandler sendToClient)
        {
            // This method takes no slot itself, yet its finally block always calls Set. The caller
            // is expected to have taken the slot beforehand, for example through
            // IstTLSyncVerfügbar.
            TerminlandCommunicator com = null;
            try
            {
                TLSettingsPack settings;
                // If TL is not configured, nothing is sent, but the client is still notified and
                // the slot is still released.
                if (TLConfigurationChecker.IsTLConfigured(termineContainer.SQLConnectionString, out settings))
                {
                    com = new TerminlandCommunicator(settings);

                    com.TerminlandTermineStatusAktualisieren += communicator_TerminlandTermineStatusAktualisieren;
                    com.AnfrageFreieZeiten += communicator_AnfrageFreieZeiten;

                    com.OnlineTermineAbgleichenEigeneSession(termineContainer);
                }
            }
            catch ( Exception exc )
            {
                TLLog.LogIf(exc.ToString());
            }
            finally
            {
                if (com != null)
                {
                    // Handlers are removed so that the communicator keeps no reference to this
                    // coordinator once the call ends.
                    com.TerminlandTermineStatusAktualisieren -= communicator_TerminlandTermineStatusAktualisieren;
                    com.AnfrageFreieZeiten -= communicator_AnfrageFreieZeiten;
                }

                // Ergebnis an Client schicken
                sendToClient.Invoke(EnmServerToClientAction.EvtTLOnlineTermineAbgleichenFinished, new string[0], null);

                // signalisieren, dass Terminland wieder frei ist
                // Freigabe muss hier IMMER erfolgen, sonst sind wir blockiert - also als "Erfolgreich" hingestellt werden -
                TLSyncFreigeben(TLSyncErgebnis.TLSyncErfolgreichGestartet);
            }
        }

        /// <summary>
        /// Gibt den TL Sync wieder frei, sofern das Ergebnis erfolgreich ist.
        /// </summary>
        /// <param name="ergebnis"></param>
        private void TLSyncFreigeben(TLSyncErgebnis ergebnis)
        {
            // Any other result leaves the event reset, and every later IstTLSyncVerfügbar call
            // returns false.
            if (ergebnis == TLSyncErgebnis.TLSyncErfolgreichGestartet) mTLSyncBlockieren.Set();
        }

        private void OnOnlineTermine(object senderOriginal, OnlineTermineEventArgs argsOriginal)
        {
            if (OnlineTermine != null) OnlineTermine(senderOriginal, argsOriginal);
        }

        /// <summary>
        /// der Terminland-Status eines Termins wurde aktualisiert
        /// </summary>
        protected void OnTerminlandTermineStatusAktualisieren(TerminStatusAktualisierenEventArgs e)
        {
            if (TerminlandTermineStatusAktualisieren != null) TerminlandTermineStatusAktualisieren(this, e);
        }

        protected void OnOnlineMatchingStatusAktualisieren(OnlineMatchingStatusAktualisierenEventArgs e)
        {
            if (OnlineMatchingStatusAktualisieren != null) OnlineMatchingStatusAktualisieren(this, e);
        }

        /// <summary>
        /// Signalisiert von Komponenten unten im Stack herkommend nach oben den Fortschritt vom TL Sync
        /// </summary>
        /// <param name="e"></param>
        protected void OnTLSyncCompleted(object sender, TLSyncProgressEventArgs e)
        {
            if (TLSyncProgress != null) TLSyncProgress(sender, e);
        }

        /// <summary>
        /// Führt den TL Sync durch (wird als Thread ausgeführt)
        /// </summary>
        private void DoTLSync(object parameter)
        {
            TerminlandCommunicator com = null;
            // The result is never changed from Erfolgreich. Because of that, the finally block
            // always frees the slot, even after an exception or a failed command result.
            var ergebnis = TLSyncErgebnis.TLSyncErfolgreichGestartet;

            try
            {
                TLSyncParams syncParams = (TLSyncParams)parameter;

                // The connection is opened here only so that the sync result can be written
                // afterwards. IsTLConfigured receives the connection string and handles its own
                // access.
                using (SqlConnection sqlConn = new SqlConnection(syncParams.SQLConnectionString))
                {
                    sqlConn.Open();

                    TLSettingsPack tl_settings;
                    if (TLConfigurationChecker.IsTLConfigured(syncParams.SQLConnectionString, out tl_settings))
                    {
                        TLCommandResult doSyncResult1 = TLCommandResult.Error;
                        com = new TerminlandCommunicator(tl_settings);

                        // Each handler is created with new here and removed with new in the
                        // finally block. Unsubscribing still works because delegates compare equal
                        // when target and method match.
                        com.OnlineTermine += new EventHandler<OnlineTermineEventArgs>(communicator_OnlineTermine);
                        com.OnlineMatchingStatusAktualisieren += communicator_OnlineMatchingStatusAktualisieren;
                        com.AnfrageFreieZeiten += new EventHandler<TLFreieZeitenEventArgs>(communicator_AnfrageFreieZeiten);
                        com.TLSyncProgress += new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);

                        doSyncResult1 = com.SessionStartMitAbfrageOnlineTerminen(syncParams);

                        // The result is recorded whatever doSyncResult1 is, including Error.
                        // Despite its name, SyncStatus decides what to store.
                        SyncStatus.LetzteerfolgreichenSyncEintragen(sqlConn, syncParams.Log, doSyncResult1, DateTime.Now);
                    }
                }
            }
            catch (Exception exc)
            {
                TLLog.LogIf(exc.ToString());
            }
            finally
            {
                if (com != null)
                {
                    com.OnlineTermine -= new EventHandler<OnlineTermineEventArgs>(communicator_OnlineTermine);
                    com.OnlineMatchingStatusAktualisieren -= communicator_OnlineMatchingStatusAktualisieren;
                    com.AnfrageFreieZeiten -= new EventHandler<TLFreieZeitenEventArgs>(communicator_AnfrageFreieZeiten);
                    com.TLSyncProgress -= new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);
                }

                // signalisieren, dass Terminland wieder frei ist
                TLSyncFreigeben(ergebnis);
            }
        }

        /// <summary>
        /// Verbindet sich mit Terminland und testet den TL Sync
        /// mit den Settings zum Testen (wird als Thread ausgeführt)
        /// </summary>
        private void DoTLSyncTest(object parameter)
        {
            TerminlandCommunicator com = null;
            var ergebnis = TLSyncErgebnis.TLSyncErfolgreichGestartet;

            try
            {
                TLSyncParams syncParams = (TLSyncParams)parameter;

                using (SqlConnection sqlConn = new SqlConnection(syncParams.SQLConnectionString))
                {
                    sqlConn.Open();

                    // The test run uses the settings supplied in syncParams instead of the stored
                    // configuration, so no IsTLConfigured check takes place.
                    com = new TerminlandCommunicator(syncParams.SettingsNurZumTesten);

                    com.TLSyncProgress += new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);

                    TLCommandResult doSyncResult = com.SessionStartMitAbfrageOnlineTerminen(syncParams);

                    SyncStatus.LetzteerfolgreichenSyncEintragen(sqlConn, syncParams.Log, doSyncResult, DateTime.Now);
                }
            }
            catch (Exception exc)
            {
                TLLog.LogIf(exc.ToString());
            }
            finally
            {
                if (com != null)
                {
                    com.TLSyncProgress -= new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);
                }

                // signalisieren, dass Terminland wieder frei ist
                TLSyncFreigeben(ergebnis);
            }
        }

        /// <summary>
        /// Führt einen Slow Sync durch (wird als Thread ausgeführt)
        /// </summary>
        /// <param name="parameter">Ist der Connstring</param>
        private void DoTLSyncSlowSync(object parameter)
        {
            TerminlandCommunicator com = null;

            var ergebnis = TLSyncErgebnis.TLSyncErfolgreichGestartet;

            try
            {
                TLSettingsPack tl_settings;
                // The extra true argument separates this check from the normal sync path; its
                // meaning lies inside IsTLConfigured.
                if (TLConfigurationChecker.IsTLConfigured((string)parameter, out tl_settings, true))
                {
                    com = new TerminlandCommunicator(tl_settings);

                    com.TLSyncProgress += new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);

                    com.SessionMitSlowSync();
                }
            }
            catch (Exception exc)
            {
                TLLog.LogIf(exc.ToString());
            }
            finally
            {
                if (com != null)
                {
                    com.TLSyncProgress -= new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);
                }

                // signalisieren, dass Terminland wieder frei ist
                TLSyncFreigeben(ergebnis);
            }
        }


        /// <summary>
        /// Runs the online-mapping session on the worker thread. The parameter is the SQL
        /// connection string.
        /// </summary>
        private void DoTLOnlineMapping(object parameter)
        {
            TerminlandCommunicator com = null;
            var ergebnis = TLSyncErgebnis.TLSyncErfolgreichGestartet;

            try
            {
                TLSettingsPack tl_settings;
                if (TLConfigurationChecker.IsTLConfigured((string)parameter, out tl_settings))
                {
                    com = new TerminlandCommunicator(tl_settings);

                    com.AnfrageFreieZeiten += new EventHandler<TLFreieZeitenEventArgs>(communicator_AnfrageFreieZeiten);
                    com.TLSyncProgress += new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);

                    com.SessionMitOnlineMapping();
                }
            }
            catch (Exception exc)
            {
                TLLog.LogIf(exc.ToString());
            }
            finally
            {
                if (com != null)
                {
                    com.TLSyncProgress -= new EventHandler<TLSyncProgressEventArgs>(communicator_TLSyncProgress);
                    com.AnfrageFreieZeiten -= new EventHandler<TLFreieZeitenEventArgs>(communicator_AnfrageFreieZeiten);
                }

                // signalisieren, dass Terminland wieder frei ist
                TLSyncFreigeben(ergebnis);
            }
        }

        /// <summary>
        /// Gibt eine Statusmeldung zum TL Sync weiter nach oben
        /// </summary>
        private void communicator_TLSyncProgress(object sender, TLSyncProgressEventArgs e)
        {
            OnTLSyncCompleted(sender, e);
        }

        private void communicator_TerminlandTermineStatusAktualisieren(object sender, TerminStatusAktualisierenEventArgs e)
        {
            OnTerminlandTermineStatusAktualisieren(e);
        }

        private void communicator_OnlineMatchingStatusAktualisieren(object sender, OnlineMatchingStatusAktualisierenEventArgs e)
        {
            OnOnlineMatchingStatusAktualisieren(e);
        }

        /// <summary>
        /// eventuell "holen" die Online-Termine im Stack hoch
        /// </summary>
        private void communicator_OnlineTermine(object sender, OnlineTermineEventArgs e)
        {
            OnOnlineTermine(sender, e);
        }

        private void communicator_AnfrageFreieZeiten(object sender, TLFreieZeitenEventArgs e)
        {
            // eventuell "holen" die freien Zeiten im Stack hoch
            if (AnfrageFreieZeiten != null) AnfrageFreieZeiten(sender, e);
        }

        private void communicator_OnlineTermineAutomatischSpeichern(object sender, OnlineTermineAutomatischSpeichernEventArgs e)
        {
            // eventuell "holen" die Online-Termine im Stack hoch
            OnlineTermineAutomatischSpeichern(sender, e);
        }

    }
}
