/*
 * Runs the appointment server's life cycle for the service host. The constructor wires list and
 * timer events. Start walks through the startup steps and stops only when the practice
 * configuration is missing or the TCP server fails. The explicit IMoService.Stop shuts down the
 * listener, web service, timers and COM objects. While the server runs, each client command
 * arrives through conn_ConChanged, which holds mMutexAufagbe for the whole command, so commands
 * from different connections run one after another. PerformDatabaseRequest maps the command text
 * to a handler delegate for DoCallFunction and passes every other command to
 * PerformAdditionalCommand.
 */
namespace de.syriRia.Terminplaner
{
    using System;
    using dalvoTo;
    using de.syriRia.Diagnostics;
    using de.syriRia.ServiceProviderCore.Controls;
    using de.syriRia.ServiceProviderCore.Interfaces;
    using de.syriRia.TerminService.SelfHost;
    using de.syriRia.ServiceProviderCore;
    using de.syriRia.ServiceProviderCore.Delegates;

    /// <summary>
    /// Start und Ende des Terminservers, wie ihn der Dienst-Rahmen (BaseServiceStarter) als Dienst oder mit -app als Fenster
    /// (Form1) betreibt. Die Einstellungen (Praxis.ini) liegen im Programmordner.
    /// </summary>
    public partial class TerminWatcher : IMoService
    {
        /// <summary>
        /// Web service host; it may still be null at stop time, which the null-conditional call in
        /// Stop allows.
        /// </summary>
        private TerminServiceSelfHost mSelfHost;

        public TerminWatcher()
        {
            // Subscribing in the constructor attaches each handler exactly once per instance,
            // however often Start runs.
            WaitHandler = new OnStoppedWaitHandle();
            mMVZPraxenOnline = new EvList<string>();
            mMVZPraxenOnline.Changed += mMVZPraxenOnline_Changed;
            mShutdownTimer.Elapsed += mShutdownTimer_Elapsed;
        }

        bool IMoService.RunsAsApp { get { return RunsAsApp; } set { RunsAsApp = value; } }

        /// <summary>
        /// The setter casts to Form1, so assigning any other BaseServiceGUI throws
        /// InvalidCastException; null passes through.
        /// </summary>
        BaseServiceGUI IMoService.AppForm { get { return AppForm; } set { AppForm = (Form1)value; } }

        public bool Start()
        {
            // Starting without arguments runs the same sequence with an empty array.
            return Start(new string[0]);
        }

        /// <summary>
        /// Die Startschritte in ihrer Reihenfolge: Log, Einstellungen und Backup-Pfad, Erstinstallation, Version, Wizard-Status,
        /// Datenbank öffnen und Stammdaten laden, TCP-Server der Praxis, Service-Start verzeichnen, Schnittstellen-Einstellungen,
        /// Webservice, Timer, SMS, Online-Termine. Ein Schritt, der die Datenbank braucht, meldet seinen Fehler und der Start
        /// geht weiter; ohne Praxis.ini oder ohne TCP-Server wird er abgebrochen.
        /// </summary>
        public bool Start(string[] args)
        {
            // fehler is reused as the out message of several steps, so each message is logged
            // right after the step that produced it.
            string fehler;
            w.Start();
            WatcherInfoOut("Terminserver startet");
            // A failed settings step is only logged; the check below decides whether the start
            // goes on.
            if (!DoSetzeBackupUndLogFile())
                WatcherInfoOut("Einstellungen / Backup-Pfad: Fehler " + mReport);
            // Abort point: later steps use the provider string for the database and praxisInfo for
            // the TCP server, so Start returns false here before any server is started.
            if (praxisInfo == null || mProviderString == null)
            {
                WatcherInfoOut(C_REPORTSTARTABBRUCH + ": Praxis.ini fehlt oder ist ungültig");
                return false;
            }
            // The installation, version and wizard checks only log their message, and a failure
            // does not stop the start.
            if (!PruefeErstInstallation(out fehler))
                WatcherInfoOut("Erstinstallation: " + fehler);
            if (!PruefeVersionundRevision(out short progVersion, out fehler, out bool resetLizenz))
                WatcherInfoOut("Version: " + fehler);
            if (!DoWizardStatus(out string wizardStatus))
                WatcherInfoOut("Wizard: " + wizardStatus);
            // This step runs inside StartSchritt. An exception while opening the database or
            // loading master data is logged under this step name, and the start goes on with the
            // TCP server.
            StartSchritt("Datenbank öffnen", () =>
            {
                mclAdminTool = new clAdminTool();
                mclDbOpen = new clDbopen();
                string connectionString = mProviderString.ADODBConnectionString;
                bool schreibgeschuetzt = false;
                string lastError = "";
                // mOpenStatus receives the open result, which DoReconnectUser later reports to
                // clients as an integer.
                mclDbOpen.OpenDb(ref connectionString, ref schreibgeschuetzt, ref schreibgeschuetzt, ref mOpenStatus, ref schreibgeschuetzt, ref schreibgeschuetzt, ref lastError);
                // The kernel loads its master data first. LadeAlleDaten(true) then takes over
                // persons, system info, state code and day from the kernel and rebuilds the
                // appointment cache, so these two calls must stay in this order.
                mMyMasterDatabase.LadeAlleDaten(false, false);
                LadeAlleDaten(true);
            });

            // fehler is logged whatever the outcome of the server start.
            ServerStartFehler startFehler = StartePraxisServer(praxisInfo, out fehler);
            WatcherInfoOut(fehler);
            // Any value other than ServerStartFehler.Ohne ends the start with false, and the web
            // service, timer, SMS and online appointment steps are then not run.
            if (startFehler != ServerStartFehler.Ohne)
            {
                WatcherInfoOut(C_REPORTSTARTABBRUCH + ": " + startFehler);
                return false;
            }
            // From here on, failures are only logged and the start continues.
            if (!VerzeichneServiceStart(out fehler))
                WatcherInfoOut("Service-Start: " + fehler);
            TryReadServiceSettings();
            // StartSchritt isolates each remaining step, so a failing SMS setup, for example, does
            // not keep the online appointment sync from starting.
            StartSchritt("Webservice", InitSelfHost);
            StartSchritt("Timer", StartAutoUpdateTimer);
            StartSchritt("SMS", InitSMS);
            StartSchritt("Online-Termine", InitOnlineTermineSyncIf);
            // This flag is set once every step has been attempted, even if some were logged as
            // failed; it marks that Start reached its end, not that every step succeeded.
            mStartVorgangAbgeschlossen = true;
            WatcherInfoOut("Terminserver gestartet: " + mPraxisName + " " + mServerIp + ":" + mPort);
            return true;
        }

        #region Verbindungen

        /// <summary>
        /// Nimmt die Befehle einer Client-Verbindung entgegen (ToDo[0] = "Start", ToDo[1] = Befehl, dann die Parameter): Anfragen
        /// als Objekt gehen an PerformOtherRequest, Befehle als Text an PerformDatabaseRequest; ein Fehler wird als Fehlerantwort
        /// gesendet.
        /// </summary>
        private void conn_ConChanged(object sender, StateChangedArgs e)
        {
            // Events whose sender is not a Connection are ignored.
            Connection conn = sender as Connection;
            if (conn == null)
                return;
            int port = e.State.Port;
            // connNr is the connection's index in mConnections, or -1 if the connection is not
            // listed; it is passed on to the handlers and to the reply.
            int connNr = mConnections.IndexOf(conn);
            try
            {
                // The mutex serializes all commands from all connections. It is released in
                // finally, so a failing handler does not block later commands.
                mMutexAufagbe.WaitOne();
                switch (e.State.Status)
                {
                    case StateChangedEnum.EOF:
                        PerformDatabaseRequest(e.State.ToDo[1].ToString().ToUpper().Trim(), e, conn, port, connNr);
                        break;
                    case StateChangedEnum.OtherCommandRequest:
                        // Object requests carry their own command object and get no connection
                        // number or port.
                        PerformOtherRequest(e.State.CommandRequest, conn);
                        break;
                    default:
                        PerformAdditionalCommand(e, conn, port, connNr);
                        break;
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                // The error reply has the same shape as Befehl results: status "Fehler", count 1,
                // then the exception message.
                SendBundledResult(conn, e.State, port, connNr, new[] { "Fehler", "1", ex.Message });
            }
            finally
            {
                mMutexAufagbe.ReleaseMutex();
            }
        }

        /// <summary>
        /// Die Befehle mit eigenem Do-Handler; die übrigen (und unbekannte) gehen an PerformAdditionalCommand.
        /// </summary>
        private void PerformDatabaseRequest(string aufgabe, StateChangedArgs e, Connection conn, int port, int connNr)
        {
            // Each handler matches DoCallFunctionDelegate: it receives the event, the connection
            // and the connection number and returns its reply lines through an out array.
            DoCallFunctionDelegate function;
            // aufgabe arrives upper-cased and trimmed, so every case label must be written in
            // upper case, umlauts included.
            switch (aufgabe)
            {
                case "ADMINISTRATOR": function = DoAdministrator; break;
                case "BELEGEFREIENTERMIN": function = BelegeFreienTermin; break;
                case "BESTAETIGETERMINLANDTERMINE": function = DoBestaetigeTerminlandTermine; break;
                case "BYTEBELEGEEINENFIXENTERMIN": function = ByteBelegeEinenFixenTermin; break;
                case "BYTEBELEGEEINENFIXENTERMINMANUELL": function = ByteBelegeEinenFixenTerminManuell; break;
                case "CHECKCLIENTUPDATE": function = DoCheckClientUpdate; break;
                case "CHECKMANDATORYUPDATE": function = DoCheckMandatoryUpdate; break;
                case "CHECKPRACTICEEMAILACCOUNT": function = DoCheckPracticeEMailAccount; break;
                case "DELETEMVZPRAXIS": function = DoDeleteMvzPraxis; break;
                case "FREIEZEITENANTERMEDÜBERMITTELNMANUELL": function = DoFreieZeitenAnTerMedÜbermittelnManuell; break;
                case "GETCURRENTPATIENTSBYNAMEANDGIVENNAME": function = GetCurrentPatientsByNameAndGivenName; break;
                case "GETORTE": function = GetOrte; break;
                case "GETPATIENTS": function = GetPatients; break;
                case "GETSERVICESIDEGDTSETTINGS": function = DoGetServiceSideGDTSettings; break;
                case "GETSMSREPORT": function = DoGibSMSReport; break;
                case "GIBAKTIVEBENUTZER": function = GibAktiveBenutzer; break;
                case "GIBANZMETHODENQUARTAL": function = DoGibAnzMethodenQuartal; break;
                case "GIBBELEGTETERMINE": function = DoGibBelegteTermine; break;
                case "GIBBELTERMINEPERSONAL": function = GibBelTerminePersonal; break;
                case "GIBBENUTZERVERWALTETONLINETERMINE": function = DoGibBenutzerVerwaltetOnlineTermine; break;
                case "GIBBENUTZER_BLOCKIERT_SMSSETTINGS": function = DoGibBenutzerBlockiertSMSSettings; break;
                case "GIBBERECHNETBIS": function = DoGibBerechnetBis; break;
                case "GIBEMAILSETTINGS": function = DoGibEMailSettings; break;
                case "GIBGERAETEZURMETHODE": function = DoGibGeraeteZurMethode; break;
                case "GIBLOGINFREI": function = GibLoginFrei; break;
                case "GIBMAKROJOINSZUPLANMETHODE": function = DoGibMakroJoinsZuPlanMethode; break;
                case "GIBMOEGLICHEFREIETERMINE": function = DoGibMoeglicheFreieTermine; break;
                case "GIBMVZPRAXEN": function = DoGibMVZPraxen; break;
                case "GIBMVZPRAXENONLINE": function = DoGibMVZPraxenOnline; break;
                case "GIBONLINEMATCHING": function = DoGibOnlineMatching; break;
                case "GIBONLINETERMINSYNCSYNCSERVICESEITIG": function = DoGibOnlineTerminSyncSyncServiceSeitig; break;
                case "GIBONLINETERMINVERGABESETTINGS": function = DoGibOnlineTerminvergabeSettings; break;
                case "GIBPERSONALAUSNAHMENSTATISTIK": function = DoGibPersonalAusnahmenStatistik; break;
                case "GIBPRAXISCONCIERGESETTINGS": function = DoGibPraxisconciergeSettings; break;
                case "GIBSERVICESETTINGS": function = DoGibServiceSettings; break;
                case "GIBSMSMINIMALANSCHREIBEN": function = DoGibSMSMinimalAnschreiben; break;
                case "GIBSMSSETTINGS": function = DoGibSMSSettings; break;
                case "GIBSTAMMMETHODENPRAXIS": function = DoGibStammMethodenPraxis; break;
                case "GIBTERMEDSETTINGS": function = DoGibTerMedSettings; break;
                case "GIBTERMINLANDSETTINGS": function = DoGibTerminlandSettings; break;
                case "GIBTERMINLANDSYNCSTATUS": function = DoGibTerminlandSyncStatus; break;
                case "GIBTERMINLANDTERMINE": function = DoGibTerminlandTermine; break;
                case "GIBWEBSERVICESETTINGS": function = DoGibWebServiceSettings; break;
                case "ISSERVERONLINE": function = IsServerOnLine; break;
                case "ISTGERAETFREI": function = DoIstGeraetFrei; break;
                case "LADEERLAUBTEMETHODENFUERPRAXIS": function = DoLadeErlaubteMethodenFuerPraxis; break;
                case "LADEMETHODENPLAENEINFREMDPRAXIS": function = DoLadeMethodenPlaeneInFremdPraxis; break;
                case "LOADORT": function = LoadOrt; break;
                case "LOADPATIENT": function = DoLoadPatient; break;
                case "LOAD_VIOMEDI_ACCOUNT": function = LoadViomediAccount; break;
                case "LOCKPATIENT": function = DoLockPatient; break;
                case "LOESCHETERMIN": function = DoLoescheTermin; break;
                case "LOGINMOEGLICH": function = LoginMoeglich; break;
                case "LÖSCHEPATIENTENOHNEIDTERMIN": function = DoLöschePatientenOhneIdTermin; break;
                case "MERGEDUPLICATEPATIENTS": function = MergeDuplicatePatients; break;
                case "NEUAUFBAU_TERMINE0": function = DoNeuaufbauTermine0; break;
                case "NEUERTERMINMASTERNEW": function = DoNeuerTerminMasterNew; break;
                case "NEWPRAXISONLINE": function = DoNewPraxisOnline; break;
                case "ONLINETERMINESTATUSAKTUALISIEREN": function = DoOnlineTermineStatusAktualisieren; break;
                case "ONLINETERMINESTORNIEREN": function = DoOnlineTermineStornieren; break;
                case "ORTID": case "ORTPLZ": case "ORTPLZUNDNAME": case "SPEICHEREORT": function = DoGibOrte; break;
                case "ORTIDLIST": function = GetOrtIDList; break;
                case "PATIENTABGLEICHMASTER": case "PATIENTABGLEICHMASTEROHNELOESCHEN": function = DoPatientAbgleichMaster; break;
                case "PATIENTIDLIST": function = GetPatientIDList; break;
                case "PATIENTIDLISTNAMEPRENAME": function = GetPatientIDListNamePrename; break;
                case "PATIENTMASTER": function = DoPatientMaster; break;
                case "PATIENTMASTERNEW": function = DoPatientMasterNew; break;
                case "PATIENTMETHODEVONBIS": function = DoPatientMethodeVonBis; break;
                case "PATIENTMETHODEVONBIS_NEU": function = DoPatientMethodeVonBis_Neu; break;
                case "PATIENTZUSAMMENFUEHREN": function = DoPatientZusammenfuehren; break;
                case "PAUSEPRAXISONLINE": function = DoPausePraxisOnline; break;
                case "PRAXISNAME": function = DoGibPraxen; break;
                case "QUERYREMAININGSMS": function = DoQueryRemainingSMS; break;
                case "REFRESHMVZPRAXEN": function = DoRefreshMVZPraxen; break;
                case "REGISTRIEREUSER": function = DoRegistriereUser; break;
                case "RESETINAKTIVEBENUTZER": function = ResetInaktiveBenutzer; break;
                case "SAVEEMAILSETTINGS": function = DoSaveEMailSettings; break;
                case "SAVEFLAGONLINETERMINSYNCSERVICESEITIG": function = DoSaveFlagOnlineTerminSyncServiceSeitig; break;
                case "SAVEONLINETERMINVERGABESETTINGS": function = DoSaveOnlineTerminvergabeSettings; break;
                case "SAVESERVICESETTINGS": function = DoSaveServiceSettings; break;
                case "SAVESMSSETTINGS": function = DoSaveSMSSettings; break;
                case "SAVETERMEDSETTINGS": function = DoSaveTerMedSettings; break;
                case "SAVETERMINLANDSETTINGS": function = DoSaveTerminlandSettings; break;
                case "SAVE_VIOMEDI_ACCOUNT": function = SaveViomediAccount; break;
                case "SCHREIBESYSTEMZUSATZINFO": function = DoSchreibeSystemZusatzInfo; break;
                case "SEARCHORT": function = SearchOrt; break;
                case "SEARCHPATIENT": function = SearchPatient; break;
                case "SENDCONFIRMATIONEMAIL": function = DoSendConfirmationEMail; break;
                case "SMSSETTINGS_BLOCKIEREN": function = DoSMSSettingsBlockieren; break;
                case "SMSSETTINGS_FREIGEBEN": function = DoSMSSettingsFreigeben; break;
                case "SPEICHEREBENUTZERBLOCKIERTTLTERMINEAKTION": function = DoSpeichereBenutzerBlockiertTLTermineAktion; break;
                case "SPEICHEREMVZPRAXIS": function = DoSpeichereMVZPraxis; break;
                case "SPEICHEREONLINEMATCHING": function = DoSpeichereOnlineMatching; break;
                case "SPEICHEREORUPDATEMETHODEPRAXIS": function = DoSpeichereOrUpdateMethodePraxis; break;
                case "SPEICHEREORUPDATEPATIENT": function = DoSpeichereOrUpdatePatient; break;
                case "SPEICHEREPRAXISCONCIERGESETTINGS": function = DoSpeicherePraxisconciergeSettings; break;
                case "SPEICHERESYSTEMINFO": function = DoSpeichereSystemInfo; break;
                case "SPEICHERETERMINLANDCFG": function = DoSpeichereTerminlandCFG; break;
                case "SUCHESCHICHTPLANTAG": function = DoSucheSchichtPlanTag; break;
                case "TERMEDTERMINSTORNIEREN": function = DoTerMedTerminStornieren; break;
                case "TERMEDTESTFREIEZEITEN": function = DoTerMedTestFreieZeiten; break;
                case "TERMED_IS_ONLINEMATCHING_COMPLETE": function = DoIsTerMedMatchingComplete; break;
                case "TERMINLANDEINSTELLUNGENVALIDIEREN": function = DoTerminlandEinstellungenValidieren; break;
                case "TERMINLANDSYNCSTATUSUNDPROTOKOLLSENDEN": function = DoTerminlandSyncStatusUndProtokollSenden; break;
                case "TESTTERMEDSETTINGS": function = DoTestTerMedSettings; break;
                case "TLONLINEMAPPINGDURCHFÜHREN": function = DoTLOnlineMappingDurchführen; break;
                case "TLSYNCMANUAL": function = DoTLSyncManual; break;
                case "TLSYNCMANUALTESTEN": function = DoTLSyncManualTesten; break;
                case "TLSYNCSLOWSYNC": function = DoTLSyncSlowSync; break;
                case "UNDOPAUSEPRAXISONLINE": function = DoUndoPausePraxisOnline; break;
                case "UNLOCKPATIENT": function = DoUnLockPatient; break;
                case "UPDATEBELMASTERMITPATINFO": function = DoUpdateBelMasterMitPatInfo; break;
                case "UPDATEONLINETERMINECLIENTINFO": function = DoUpdateOnlineTermineClientInfo; break;
                case "UPDATEPATTERMIN": function = DoUpdatePatTermin; break;
                case "UPDATETERMININFO": function = DoUpdateTerminInfo; break;
                case "VERSENDESMS": function = DoVersendeSMS; break;
                case "PATNAMEGLEICH": case "PATNAMEGLEICHGEBDATGLEICH": case "LADEPATIENTENCOL":
                    // DoGibPatient needs only the event and the output, so this lambda adapts it
                    // to the delegate shape and ignores the connection and number.
                    function = (StateChangedArgs ev, Connection c, int nr, out string[] data) => DoGibPatient(ev, out data); break;
                default:
                    // Unknown commands leave before TraceAufgabe, so this method does not trace
                    // them; PerformAdditionalCommand receives them unchanged.
                    PerformAdditionalCommand(e, conn, port, connNr);
                    return;
            }
            // The trace is written before the handler runs, so a command that throws is still
            // recorded.
            TraceAufgabe(e, aufgabe);
            DoCallFunction(e, conn, port, connNr, function);
        }

        #endregion

        /// <summary>
        /// Runs one startup step and turns any exception into two log entries: the full error
        /// through Verboser and a short line such as "SMS: &lt;message&gt;" through WatcherInfoOut.
        /// The caller then simply moves on to the next step.
        /// </summary>
        private void StartSchritt(string name, Action schritt)
        {
            try
            {
                schritt();
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                WatcherInfoOut(name + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Beendet Wartevorgänge, den TCP-Server, den Webservice und die Timer, schreibt den Abschluss in den Systemreport und
        /// schließt die Datenbank (Stop); Dispose folgt durch den Dienst-Rahmen.
        /// </summary>
        bool IMoService.Stop()
        {
            // Waiters are released first; then the TCP listener stops taking connections, and only
            // after that do the web service and the timers stop.
            SetStoppedEventIf();
            // StopListen is called only on a listener that is still listening, so a repeated Stop,
            // or a Stop after an aborted start, skips it.
            if (mListener != null && mListener.IsListening)
                mListener.StopListen();
            // The null-conditional calls let Stop run after a partial start in which some of these
            // objects were never created.
            mSelfHost?.Stop();
            mMidnightJobWorker?.StopTimer();
            mUserJobWorker?.StopTimer();
            mCustomTimer?.StopTimer();
            mTerminlandSyncTimer?.Stop();
            mTerMedSyncTimer?.Stop();
            // COM objects are released only if the kernel database object exists.
            if (mMyMasterDatabase != null)
                ClearComObjects();
            // A simple-name call cannot reach an explicit interface member, so Stop() here binds
            // to the class's own parameterless Stop and does not recurse.
            Stop();
            // The result is true whatever the steps above did.
            return true;
        }
    }
}
