/*
 * WinForms user control, exposed to COM through its Guid and registration hooks, that hosts the
 * WPF ctlOnlineTermine in an ElementHost. It wires the view model's events to an
 * OnlineTermineModel. Init creates the model, which connects to the service. It then builds the
 * view model, which needs the model for logo and provider name, loads the list, and reports the
 * count back to the service. Model events that may come from the communicator are posted to the
 * SynchronizationContext captured at construction, so list and command refreshes run there.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using de.syriRia.Settings;
using WinForms = System.Windows.Forms;

namespace de.syriria.VB.Terminland
{
    [GuidAttribute("588019C3-2D83-460D-9C0B-BC3B911A363E")]
    public partial class ctlOnlineTermineWrapper : WinForms.UserControl, ICtlOnlineTermineWrapper
    {
        private OnlineTermineModel mModel;
        /// <summary>
        /// Captured in the constructor, so the control must be created on the thread whose context
        /// should run the model callbacks.
        /// </summary>
        private SynchronizationContext mContext;

        public ctlOnlineTermineWrapper()
        {
            InitializeComponent();
            mContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Non-test overload: errors during setup are shown in a message box instead of being
        /// thrown to the caller.
        /// </summary>
        public void Init(string server, string ip, int port, IKernelClient kernel, bool istTerMed)
        {
            try
            {
                Init(server, ip, port, kernel, istTerMed, false);
            }
            catch (Exception ex)
            {
                string message = string.Format("Beim Initialisieren der Online-Termine ist ein Fehler aufgetreten:\r\n\r\n{0}", ex.Message);
                WinForms.MessageBox.Show(message, "MEDorganizer 3.10", WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Exclamation);
            }
        }

        public void Init(string server, string ip, int port, IKernelClient kernel, bool istTerMed, bool istTestClient)
        {
            InitModel(server, ip, port, kernel, istTerMed, istTestClient);
            InitViewModel();
            RefreshTerminListe();
            // Termine is non-null at this point, because RefreshTerminListe either assigns a list
            // or has already thrown.
            mModel.OnlineTermineClientInfoAktualisieren(mModel.Termine.Count);
        }

        private void InitModel(string server, string ip, int port, IKernelClient kernel, bool istTerMed, bool istTestClient)
        {
            mModel = new OnlineTermineModel(server, ip, port, kernel, istTerMed, istTestClient);
            mModel.SyncDone += mModel_SyncDone;
            mModel.ButtonStatusAktualisieren += mModel_ButtonStatusAktualisieren;            
        }

        /// <summary>
        /// All handlers are attached before ViewModel.Init, so any of these events raised during
        /// Init already reach the wrapper.
        /// </summary>
        private void InitViewModel()
        {
            ctlOnlineTermine1.DataContext = new OnlineTermineViewModel();
            this.ctlOnlineTermine1.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.ctlOnlineTermine1.ViewModel.KannAusgewählteTermineStorniertWerden += ViewModel_KannAusgewählteTermineStorniertWerden;
            this.ctlOnlineTermine1.ViewModel.KannAusgewählteTermineBestätigtWerden += ViewModel_KannAusgewählteTermineBestätigtWerden;
            this.ctlOnlineTermine1.ViewModel.AusgewählteTermineBestätigen += ViewModel_AusgewählteTermineBestätigen;
            this.ctlOnlineTermine1.ViewModel.AusgewählteTermineStornieren += ViewModel_AusgewählteTermineStornieren;
            this.ctlOnlineTermine1.ViewModel.KannListeAktualisiertWerden += ViewModel_KannListeAktualisiertWerden;
            this.ctlOnlineTermine1.ViewModel.ListeAktualisieren += ViewModel_ListeAktualisieren;
            this.ctlOnlineTermine1.ViewModel.KannProtokollAktualisiertWerden += ViewModel_KannProtokollAktualisiertWerden;
            this.ctlOnlineTermine1.ViewModel.ProtokollAktualisieren += ViewModel_ProtokollAktualisieren;
            this.ctlOnlineTermine1.ViewModel.SortierAnzeigeSetzen += ViewModel_SortierAnzeigeSetzen;
            this.ctlOnlineTermine1.ViewModel.Logo = mModel.GibLogo();
            this.ctlOnlineTermine1.ViewModel.OnlineTermineAnbieter = mModel.GibOnlineTermineAnbieter();
            this.ctlOnlineTermine1.ViewModel.Init();
        }

        /// <summary>
        /// A filter change rebuilds the displayed list. Select-all applies only to the currently
        /// filtered items, not to every fetched appointment.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Filter")
            {
                FilterAnwenden();
            }
            else if (e.PropertyName == "AlleAusgewaehlt")
            {
                mModel.AlleAuswählen(ctlOnlineTermine1.ViewModel.TermineGefiltert, this.ctlOnlineTermine1.ViewModel.AlleAusgewaehlt);
            }
        }

        /// <summary>
        /// Fetches the list again from the service and rebuilds the filtered view on the UI
        /// context.
        /// </summary>
        private void mModel_SyncDone(object sender, EventArgs e)
        {
            try
            {
                // The outer catch only covers posting. Errors inside RefreshTerminListe happen later
                // on the UI thread and are caught inside the posted call.
                mContext.Post(o =>
                {
                    try
                    {
                        RefreshTerminListe();
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format("Beim Abrufen der Online-Termine ist ein Fehler aufgetreten:\r\n\r\n{0}", ex.Message);
                        WinForms.MessageBox.Show(message, "MEDorganizer 3.10", WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Exclamation);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                string message = string.Format("Beim Abrufen der Online-Termine ist ein Fehler aufgetreten:\r\n\r\n{0}", ex.Message);
                WinForms.MessageBox.Show(message, "MEDorganizer 3.10", WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Exclamation);
            }
        }

        private void mModel_ButtonStatusAktualisieren(object sender, EventArgs e)
        {
            // Posting moves the command-state refresh onto the captured context, since the gate
            // can reopen from a communicator callback.
            mContext.Post(o => RefreshButtonZustand(), null);
        }

        private void ViewModel_KannAusgewählteTermineStorniertWerden(object sender, KannAusführenEventArgs e)
        {
            e.KannAusführen = mModel.KannOnlineTermineStorniertWerden(e.AusgewählteTermine);
        }

        /// <summary>
        /// On failure the gate is reopened through a post. On success it stays closed until the
        /// service's sync-completed message.
        /// </summary>
        private void ViewModel_AusgewählteTermineBestätigen(object sender, AusgewählteTerminlandTermineEventArgs e)
        {
            bool b = mModel.OnlineTermineBestätigen(e.AusgewählteTermine);
            if (!b)
            {
                mContext.Post(o => BenutzerAktionenErlauben(), null);
            }            
        }

        private void ViewModel_AusgewählteTermineStornieren(object sender, AusgewählteTerminlandTermineEventArgs e)
        {
            // The model reopens the gate itself after a successful cancel, so nothing is posted
            // here.
            mModel.OnlineTermineStornieren(e.AusgewählteTermine);
        }

        private void ViewModel_KannAusgewählteTermineBestätigtWerden(object sender, KannAusführenEventArgs e)
        {
            e.KannAusführen = mModel.KannOnlineTermineBestätigtWerden(e.AusgewählteTermine);
        }       

        void ViewModel_KannListeAktualisiertWerden(object sender, KannAusführenEventArgs e)
        {
            e.KannAusführen = mModel.KannOnlineTermineListeAktualisiertWerden();
        }

        /// <summary>
        /// The status is cleared first, so a message from an earlier attempt disappears. A server
        /// error equal to the TLSyncBlockiert name is replaced by a readable hint.
        /// </summary>
        void ViewModel_ListeAktualisieren(object sender, EventArgs e)
        {
            this.ctlOnlineTermine1.ViewModel.Status = string.Empty;
            if (!mModel.OnlineTermineListeAktualisieren(out Exception ex))
            {
                string message = ex.Message;
                if (string.Compare(ex.Message, TLSyncErgebnis.TLSyncBlockiert.ToString()) == 0)
                {
                    message = "Daten konnten nicht erneut abgerufen werden. Evtl. nicht aktueller Stand.";
                }
                this.ctlOnlineTermine1.ViewModel.Status = message;
            }
        }

        /// <summary>
        /// Reading the protocol is always allowed and does not depend on the action gate.
        /// </summary>
        private void ViewModel_KannProtokollAktualisiertWerden(object sender, KannAusführenEventArgs e)
        {
            e.KannAusführen = true;
        } 

        /// <summary>
        /// The view model fields change only when the whole response was read. Any failure leaves
        /// them as they were and shows a message box.
        /// </summary>
        private void ViewModel_ProtokollAktualisieren(object sender, EventArgs e)
        {
            try
            {
                SyncStatusInfo info = mModel.StatusUndProtokollVomServiceHolen();
                this.ctlOnlineTermine1.ViewModel.LetzterErfolgreicherSync = info.LetzterErfolgreicherSync;
                this.ctlOnlineTermine1.ViewModel.AnzahlZuBestätigenderTermine = info.AnzahlZuBestätigenderTermine;
                this.ctlOnlineTermine1.ViewModel.ProtokollText = info.ProtokollText;
            }
            catch (Exception ex)
            {
                string message = string.Format("Beim Abrufen des Übertragungs-Protokolls ist ein Fehler aufgetreten:\r\n\r\n{0}", ex.Message);
                WinForms.MessageBox.Show(message, "MEDorganizer 3.10", WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Exclamation);
            }
        }

        private void ViewModel_SortierAnzeigeSetzen(object sender, EventArgs e)
        {
            this.ctlOnlineTermine1.SortierAnzeigeSetzen();
        }

        private void RefreshTerminListe()
        {
            mModel.OnlineTermineVomServiceAbholen();
            FilterAnwenden();
        }

        private void RefreshButtonZustand()
        {
            this.ctlOnlineTermine1.ViewModel.ZustandDerCommandsAktualisieren();
        }

        private void BenutzerAktionenErlauben()
        {
            mModel.BenutzerAktionenErlauben();
        }

        /// <summary>
        /// Replaces the bound collection with a new ObservableCollection instead of editing the old
        /// one, so the view sees a fresh item set.
        /// </summary>
        private void FilterAnwenden()
        {
            ctlOnlineTermine1.ViewModel.TermineGefiltert = new ObservableCollection<TerminlandTerminItem>(mModel.GefilterteTermineBestimmen());
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.ComRegisterFunction]
        public static void Register(System.Type t) { ActiveXCtrlHelper.RegasmRegisterControl(t); }
        /// <summary>
        /// Unregistration counterpart to Register, used when the control's COM registration is
        /// removed.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.ComUnregisterFunction]
        public static void Unregister(System.Type t) { ActiveXCtrlHelper.RegasmUnregisterControl(t); }            
    }
}
