/*
 * Keeps the list of online appointments fetched from a service over a CommunicationWrapper, and
 * passes confirm and cancel requests for selected items to the kernel client. A ManualResetEvent
 * acts as a gate for user actions. Manual sync, confirm and cancel reset it, and the Kann… checks
 * poll it without blocking. It is set again when the service sends TLSyncCompleted, after a
 * successful cancel, or through BenutzerAktionenErlauben, and each reopening raises
 * ButtonStatusAktualisieren so the UI can re-query command states. The constructor connects right
 * away, so every other method assumes mCommunicator exists until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using de.syriRia.Net;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using System.Windows.Media;

namespace de.syriria.VB.Terminland
{
    public class OnlineTermineModel : IDisposable
    {
        public event EventHandler SyncDone;
        public event EventHandler ButtonStatusAktualisieren;

        private IKernelClient mKernel;
        private CommunicationWrapper mCommunicator;
        /// <summary>
        /// Signaled means user actions are allowed; reset means a sync, confirm or cancel is still
        /// pending.
        /// </summary>
        private ManualResetEvent mBlockierListenAktualisierung;
        private List<TerminlandTerminItem> mTermine;
        private bool mIstTestClient;
        private bool mIstTerMed;

        public OnlineTermineModel(string server, string ip, int port, IKernelClient kernel, bool istTerMed, bool istTestClient)
        {
            mIstTerMed = istTerMed;
            mIstTestClient = istTestClient;
            mKernel = kernel;            
            // Starts signaled, so refresh, confirm and cancel are possible before the first
            // action.
            mBlockierListenAktualisierung = new ManualResetEvent(true);            
            // The ServerRequest handler is attached inside this call after Connect, so server
            // messages are only seen from then on.
            InitServiceCommunication(server, ip, port);
        }

        public List<TerminlandTerminItem> Termine
        {
            get { return mTermine; }
            set { mTermine = value; }
        }

        /// <summary>
        /// Rebuilds Termine from the service. Each returned item is a Base64 string decoded into a
        /// TLTerminWrapper and enriched with method and practitioner names from the kernel. When
        /// not connected, Termine becomes an empty list, not null.
        /// </summary>
        public void OnlineTermineVomServiceAbholen()
        {
            List<TerminlandTerminItem> termine = new List<TerminlandTerminItem>();

            if (mCommunicator.IsConnected)
            {
                ServerResponse result = mCommunicator.SendAndReceive(out Exception ex, "GIBTERMINLANDTERMINE");
                // Throwing here, or from GibBehandlerName inside the loop, leaves Termine at its
                // previous value, because it is only assigned after the loop.
                if (ex != null) throw ex;
                foreach (string terminSerialized in result.Items)
                {
                    TLTerminWrapper terminWrapper = XMLUtil.ConvertBase64ToObject<TLTerminWrapper>(terminSerialized);
                    TerminlandTerminItem item = new TerminlandTerminItem(terminWrapper);
                    item.MethodenNameMO = GibMethodenName(terminWrapper.MethodeID_MO);
                    item.BehandlerNameMO = GibBehandlerName(terminWrapper.BehandlerID_MO);
                    termine.Add(item);
                }
            }
            Termine = termine;
        }       

        /// <summary>
        /// Returns a new list holding every item of Termine in its current order, so callers can
        /// wrap it without sharing Termine itself. A null Termine gives an empty list.
        /// </summary>
        public List<TerminlandTerminItem> GefilterteTermineBestimmen()
        {
            List<TerminlandTerminItem> gefilterteTermine = new List<TerminlandTerminItem>();
            if (Termine != null)
            {
                foreach (TerminlandTerminItem termin in Termine)
                {
                    gefilterteTermine.Add(termin);
                }
            }
            return gefilterteTermine;
        }

        /// <summary>
        /// Maps the count to a status for the service. For example, 0 sends KeineNeuenTermine and 3
        /// sends NeueTermineClientHatZurKenntnisGenommen.
        /// </summary>
        public void OnlineTermineClientInfoAktualisieren(int anzahlTermine)
        {
            OnlineTermineClientInfoStatus status = OnlineTermineClientInfoStatus.KeineNeuenTermine;
            if (anzahlTermine > 0)
            {
                status = OnlineTermineClientInfoStatus.NeueTermineClientHatZurKenntnisGenommen;
            }

            ServerResponse result = mCommunicator.SendAndReceive(out Exception ex, "UPDATEONLINETERMINECLIENTINFO", status.ToString());
        }

        public bool KannOnlineTermineListeAktualisiertWerden()
        {
            // WaitOne with a zero timeout only tests the gate: it returns true when the gate is
            // signaled and never blocks.
            return mBlockierListenAktualisierung.WaitOne(0);
        }

        /// <summary>
        /// The gate is reset before the connection check. It reopens only through the
        /// TLSyncCompleted message or BenutzerAktionenErlauben. The method returns true only when
        /// connected and SendAndReceive reported no exception. When not connected, ex stays null.
        /// </summary>
        public bool OnlineTermineListeAktualisieren(out Exception ex)
        {
            bool result = false;
            BenutzerAktionBlockieren(true);
            ex = null;
            if (mCommunicator.IsConnected)
            {
                ServerResponse response = mCommunicator.SendAndReceive(out ex, "TLSYNCMANUAL");
                result = (ex == null);
            }
            return result;
        }

        /// <summary>
        /// Needs at least one selected item and an open gate. The gate is polled only once a
        /// selection exists.
        /// </summary>
        public bool KannOnlineTermineStorniertWerden(IList items)
        {
            bool result = false;
            if (IstEinTerminAusgewählt(items))
            {
                result = mBlockierListenAktualisierung.WaitOne(0);
            }
            return result;
        }

        public bool KannOnlineTermineBestätigtWerden(IList items)
        {
            bool result = false;
            if (IstEinTerminAusgewählt(items))
            {
                 result = mBlockierListenAktualisierung.WaitOne(0);
            }
            return result;            
        }

        /// <summary>
        /// Closes the gate and does not reopen it. On success it waits for the sync-completed
        /// message, and on false the wrapper reopens it.
        /// </summary>
        public bool OnlineTermineBestätigen(IList items)
        {
            BenutzerAktionBlockieren(true);
            return mKernel.BestaetigeOnlineTermine(AusgewählteTermineErmitteln(items));            
        }

        /// <summary>
        /// On failure the gate stays reset until BenutzerAktionenErlauben or a TLSyncCompleted
        /// message.
        /// </summary>
        public bool OnlineTermineStornieren(IList items)
        {
            BenutzerAktionBlockieren(true);
            bool result = mKernel.OnlineTermineStornieren(AusgewählteTermineErmitteln(items));
            if (result)
            {
                BenutzerAktionBlockieren(false); // da kein Sync Done ausgelöst wird
            }
            return result;
        }

        /// <summary>
        /// The response is read positionally: Items[0] is the last successful sync, Items[1] is the
        /// count of items to confirm, and the remaining items are protocol lines. For example,
        /// ["t", "5", "a", "b"] gives count 5 and protocol "a\r\nb". A non-numeric count stays 0.
        /// An invalid response throws InvalidOperationException with the server's error text.
        /// </summary>
        public SyncStatusInfo StatusUndProtokollVomServiceHolen()
        {
            ServerResponse result = mCommunicator.SendAndReceive(out Exception ex, "TERMINLANDSYNCSTATUSUNDPROTOKOLLSENDEN");

            if (result.IsValid)
            {
                string letzterErfolgreicherSync = result.Items[0];
                int anzahlZuBestätigenderTermine = 0;
                Int32.TryParse(result.Items[1], out anzahlZuBestätigenderTermine);
                // Join takes Length - 2 items starting at index 2, which needs at least two items.
                // With exactly two items the protocol is empty.
                string protokollText = string.Join("\r\n", result.Items, 2, result.Items.Length - 2);

                return new SyncStatusInfo(letzterErfolgreicherSync, anzahlZuBestätigenderTermine, protokollText);
            }
            else
            {
                throw new InvalidOperationException(result.Error);
            }
        }

        /// <summary>
        /// The foreach casts each element to TerminlandTerminItem, so any other element type throws
        /// InvalidCastException.
        /// </summary>
        public void AlleAuswählen(IList items, bool ausgewählt)
        {
            foreach (TerminlandTerminItem termin in items)
            {
                termin.IstAusgewählt = ausgewählt;
            }
        }

        /// <summary>
        /// Both images are loaded from the application's solriRio resource assembly through pack
        /// URIs. The flag set at construction picks between them.
        /// </summary>
        public ImageSource GibLogo()
        {
            ImageSource result = null;
            if (mIstTerMed)
            {
                result = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/solriRio;component/Resources_XAML/TerMedLogo.png"));
            }
            else
            {
                result = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/solriRio;component/Resources_XAML/TerminlandLogo.png"));
            }
            return result;
        }

        public string GibOnlineTermineAnbieter()
        {
            string result = "Terminland";
            if (mIstTerMed)
            {
                result = "TerMed";
            }
            return result;
        }

        private void InitServiceCommunication(string server, string ip, int port)
        {
            mCommunicator = new CommunicationWrapper();
            mCommunicator.Connect(server, ip, port);
            mCommunicator.ServerRequest += Communicator_ServerRequest;
        }

        /// <summary>
        /// Only TLSyncCompleted is handled. SyncDone is raised before the gate reopens, so SyncDone
        /// handlers still see actions blocked.
        /// </summary>
        private void Communicator_ServerRequest(object sender, ServerToClientEventArgs args)
        {
            if (args.Action == EnmServerToClientAction.TLSyncCompleted)
            {
                OnSyncDone();
                BenutzerAktionBlockieren(false);
            }
        }

        /// <summary>
        /// A null list counts as no selection. The loop stops at the first selected item.
        /// </summary>
        private static bool IstEinTerminAusgewählt(IList items)
        {
            bool result = false;
            if (items != null)
            {
                foreach (TerminlandTerminItem termin in items)
                {
                    if (termin.IstAusgewählt)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the underlying TLTerminWrapper of each selected item, keeping list order, for
        /// the kernel calls.
        /// </summary>
        private static TLTerminWrapperArray AusgewählteTermineErmitteln(IList alleTermine)
        {
            List<TLTerminWrapper> ausgewählteTermine = new List<TLTerminWrapper>();
            foreach (TerminlandTerminItem termin in alleTermine)
            {
                if (termin.IstAusgewählt)
                {
                    ausgewählteTermine.Add(termin.TLTerminWrapper);
                }
            }
            return new TLTerminWrapperArray(ausgewählteTermine);
        }

        /// <summary>
        /// Kernel exceptions are caught and produce an empty name, so one bad method ID does not
        /// stop OnlineTermineVomServiceAbholen.
        /// </summary>
        public string GibMethodenName(int id)
        {
            string result;
            try
            {
                result = mKernel.GibMethodeName(id);
            }
            catch (Exception ex)
            {
                string fehlerText = ex.ToString();
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Unlike GibMethodenName, kernel exceptions propagate here and abort the whole fetch.
        /// </summary>
        public string GibBehandlerName(int id)
        {
            return mKernel.GibBehandlerName(id);
        }

        public void BenutzerAktionenErlauben()
        {
            BenutzerAktionBlockieren(false);
        }

        /// <summary>
        /// In test-client mode this does nothing, so the gate stays signaled for the object's
        /// lifetime. Only reopening raises ButtonStatusAktualisieren; closing raises no event.
        /// </summary>
        private void BenutzerAktionBlockieren(bool blockieren)
        {
            if (!mIstTestClient)
            {// normale Benutzeraktion blockieren/freigeben
                if (blockieren)
                {
                    mBlockierListenAktualisierung.Reset();
                }
                else
                {
                    mBlockierListenAktualisierung.Set();
                    OnButtonStatusAktualisieren();
                }
            }
        }

        protected void OnSyncDone()
        {
            if (SyncDone != null)
            {
                SyncDone(this, EventArgs.Empty);
            }
        }

        protected void OnButtonStatusAktualisieren()
        {
            if (ButtonStatusAktualisieren != null)
            {
                ButtonStatusAktualisieren(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~OnlineTermineModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the disposing path disconnects. Finalization does nothing further.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mCommunicator != null)
                {
                    mCommunicator.Disconnect();
                    mCommunicator = null;
                }
            }
        }
    }
}
