/*
 * Drives the waiting-room list of one room for the current day. Init loads rooms, practitioners
 * and the stored filter. Each refresh then reads today's appointments from Model, turns them into
 * item view models via WartezimmerDataPreparer, filters them by status and practitioner, and sorts
 * them through the collection's default view. SelectedItem and SelectedItems feed the CanExecute
 * checks of the commands, whose handlers either pass status changes to Model or raise events for
 * the host. Init must run before the first refresh, and column widths and positions are mirrored
 * into Model.Settings whenever they change.
 */
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using de.syriria.VB.WartezimmerControl.DataLayer;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings;
using System.Collections.ObjectModel;
using de.syriria.VB.CommandHandlerObjects;
using de.syriria.VB.WartezimmerControl.View;
using de.syriria.VB.WartezimmerControl.Event_Args;
using System.ComponentModel;
using System.Windows.Data;

namespace de.syriria.VB.WartezimmerControl.ViewModel
{
    /// <summary>
    /// ViewModel für das Wartezimmer
    /// </summary>
    public class WartezimmerViewModel : BindableBase
    {
        /// <summary>
        /// Key of the first, synthetic entry in BehandlerItems. While it is selected,
        /// ApplyBehandlerFilter lets every item through whatever its Untersucher key is.
        /// </summary>
        private const string BehandlerAlle = "ALLE";

        /// <summary>
        /// Events the host handles. This view model does not itself edit notes, create
        /// appointments, open details, print, move patients or call the panels. It only raises
        /// these with ids taken from the selected row or the list.
        /// </summary>
        public event EventHandler<EditAppointmentNoteEventArgs> EditAppointmentNote;
        public event EventHandler<AdditionalAppointmentForPatientEventArgs> AdditionalAppointmentForPatient;
        public event EventHandler<AppointmentDoubleClickEventArgs> AppointmentDoubleClick;
        public event EventHandler<PrintWartezimmerListEventArg> PrintWartezimmerList;
        public event EventHandler<RaumWechselEventArgs> RaumWechsel;
        public event EventHandler<LaWellHitPanelAufrufEventArgs> LaWellHitPanelAufruf;
        public event EventHandler<HiTPANELDirektAufrufEventArgs> HiTPANELDirektAufruf;

        #region Prop
        /// <summary>
        /// Data access for appointments, master data, settings, licenses and the status-changing
        /// calls; every command handler and every refresh goes through it.
        /// </summary>
        public DataLayer.WartezimmerListeModel Model { get; set; }
        /// <summary>
        /// Identifies the room shown: WartezimmerId is used for reading appointments and for
        /// loading and saving the filter, WartezimmerName for printing.
        /// </summary>
        private DataLayer.WartezimmerModel WartezimmerModel { get; set; }
        /// <summary>
        /// Set by Init while it assigns SelectedBehandlerItem and Filter, whose setters would
        /// otherwise each call DoRefresh before the master data and both selections are in place.
        /// </summary>
        private bool DontRefresh { get; set; }
        #endregion

        /// <summary>
        /// Current sort column, given as a property path on WartezimmerItemViewModel, and its
        /// direction. The Items setter reapplies both to every new list, and Sort(string) flips the
        /// direction when the same column is chosen again.
        /// </summary>
        private string mSortColumn = nameof(WartezimmerItemViewModel.Uhrzeit);
        private ListSortDirection mSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Master data read in Init and reused on every refresh to build the items, without being
        /// read again in DoRefresh.
        /// </summary>
        private IcolPersonenStammModel mPersonen;
        private IcolRaeumeStammModel mRaeume;
        /// <summary>
        /// Header templates passed to Init. Sort gives one of them to the header of the sorted
        /// column and null to all others; before Init they are null.
        /// </summary>
        private DataTemplate mHeaderTemplateAscending;
        private DataTemplate mHeaderTemplateDescending;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="model">Daten von syriria</param>
        /// <param name="wartezimmerModel">Wartezimmer</param>
        public WartezimmerViewModel(DataLayer.WartezimmerListeModel model, DataLayer.WartezimmerModel wartezimmerModel)
        {
            // Model must be set before the column setup below, because the setters read from and
            // write back to Model.Settings.
            Model = model;
            WartezimmerModel = wartezimmerModel;

            // Widths and positions are copied from Model.Settings through the public setters,
            // which write the same values back, so the stored settings do not change here.
            SetColumnsWidth();
            SetColumnsIndex();

            // Each command pairs a CanExecute method that inspects the current selection with a
            // handler. The single-item handlers cast SelectedItem and use it directly, so they
            // depend on the matching CanExecute method having found a suitable row.
            Refresh = new CommandHandler(CanRefresh, DoRefresh);
            MarkForceReceptionCall = new CommandHandler(CanMarkForceReceptionCall, DoMarkForceReceptionCall);
            UnmarkForceReceptionCall = new CommandHandler(CanUnmarkForceReceptionCall, DoUnmarkForceReceptionCall);
            ConfirmArrivalTV = new CommandHandler(CanConfirmArrivalTV, DoConfirmArrivalTV);
            ConfirmArrivalSMS = new CommandHandler(CanConfirmArrivalSMS, DoConfirmArrivalSMS);
            CmdSwitchArrivalState = new CommandHandler(CanSwitchArrivalState, DoSwitchArrivalState);
            UndoConfirmArrival = new CommandHandler(CanUndoConfirmArrival, DoUndoConfirmArrival);
            BeginExamination = new CommandHandler(CanBeginExamination, DoBeginExamination);
            UndoBeginExamination = new CommandHandler(CanUndoBeginExamination, DoUndoBeginExamination);
            PatientenaufrufCommand = new CommandHandler(CanPatientenaufruf, DoPatientenaufruf);
            EndExamination = new CommandHandler(CanEndExamination, DoEndExamination);
            UndoEndExamination = new CommandHandler(CanUndoEndExamination, DoUndoEndExamination);
            CancelExamination = new CommandHandler(CanCancelExamination, DoCancelExamination);
            UndoCancelExamination = new CommandHandler(CanUndoCancelExamination, DoUndoCancelExamination);
            EditNoteCommand = new CommandHandler(CanEditAppointmentNote, DoEditAppointmentNote);
            AdditionalAppointmentCommand = new CommandHandler(CanAdditionalAppointmentForPatient, DoAdditionalAppointmentForPatient);
            PrintWartezimmerListCommand = new CommandHandler(CanPrintWartezimmerList, DoPrintWartezimmerList);
            LaWellHitPanelAufrufCommand = new CommandHandler(CanLaWellHitPanelAufruf, DoLaWellHitPanelAufruf);
            HiTPANELDirektAufrufCommand = new CommandHandler(CanHiTPANELDirektAufruf, DoHiTPANELDirektAufruf);
            RaumwechselCommand = new CommandHandler(CanExecuteRaumwechsel, DoExecuteRaumWechsel);

            // TestCommand only closes the drop-down buttons and the context menu, and it is always
            // enabled.
            TestCommand = new CommandHandler(CanTest, DoCloseDropDownButtons);
        }

        /// <summary>
        /// Must be called after construction and before the first refresh. DoRefresh needs
        /// mPersonen and mRaeume, and Sort needs the header templates; neither is set by the
        /// constructor.
        /// </summary>
        public void Init(DataTemplate headerTemplateAscending, DataTemplate headerTemplateDescending)
        {
            // Blocks the refreshes that SelectedBehandlerItem (set in SetBehandlerItems) and the
            // Filter setter would start. No refresh happens in Init at all, so the list stays
            // empty until UpdateWartezimmer or the Refresh command runs.
            DontRefresh = true;

            mHeaderTemplateAscending = headerTemplateAscending;
            mHeaderTemplateDescending = headerTemplateDescending;
            
            // mRaeume keeps the full room data for building items, while RaumItems receives only
            // the non-deleted, non-virtual rooms offered in the room-change dialog.
            mRaeume = Model.ReadRaeume();
            SetRaumItems(mRaeume);

            // Same split for persons: mPersonen is used for building and filtering items,
            // BehandlerItems for the choice list.
            mPersonen = Model.ReadPersonen();
            SetBehandlerItems(mPersonen);

            // Without a selection, this leaves the default call title in place.
            SetPatientenAufrufenTitle();

            // The Filter setter also writes the loaded value back through
            // Model.SaveSelectedFilter. Its own DoRefresh call returns at once because DontRefresh
            // is still true.
            Filter = Model.SessionSettings.GetFilter(WartezimmerModel.WartezimmerId);

            DontRefresh = false;
        }

        /// <summary>
        /// Refresh entry point for the host. Passing true marks the call as an initial refresh,
        /// which lets SetSelectedItemIf preselect a row near the current time when no earlier
        /// selection survives.
        /// </summary>
        public void UpdateWartezimmer()
        {
            DoRefresh(true);
        }

        #region Allgemeine Properties

        private string mDateString;
        /// <summary>
        /// Datumsanzeige
        /// </summary>
        public string DateString
        {
            get { return mDateString; }
            set { SetProperty(ref mDateString, value); }
        }

        private string mTimeString;
        /// <summary>
        /// Uhrzeitanzeige
        /// </summary>
        public string TimeString
        {
            get { return mTimeString; }
            set { SetProperty(ref mTimeString, value); }
        }

        /// <summary>
        /// Replaced as a whole on every refresh and never changed item by item. Null until the
        /// first refresh.
        /// </summary>
        private ObservableCollection<WartezimmerItemViewModel> mItems;
        /// <summary>
        /// Die anzuzeigenden Patienten als ViewModel
        /// </summary>
        public ObservableCollection<WartezimmerItemViewModel> Items
        {
            get { return mItems; }
            set
            {
                // Sorting acts on the default collection view of the new list, so the underlying
                // collection keeps the order in which the filters returned the items.
                SetProperty(ref mItems, value);
                Sort(mSortColumn, mSortDirection);
            } 
        }

        /// <summary>
        /// Holds a WartezimmerItemViewModel or null. Most CanExecute methods and all single-item
        /// handlers cast it to that type.
        /// </summary>
        private object mSelectedItem;
        public object SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                SetProperty(ref mSelectedItem, value);

                // Every selection change recomputes the call menu title and the switch-arrival
                // text from the newly selected row.
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Set by SetSelectedItemIf to a row up to four entries below the preselected one, or to
        /// the preselected row itself when the list is too short.
        /// </summary>
        private object mLastVisibleItem;
        public object LastVisibleItem
        {
            get { return mLastVisibleItem; }
            set
            {
                SetProperty(ref mLastVisibleItem, value);                
            }
        }

        /// <summary>
        /// Multi-selection from the view. Its elements are cast to WartezimmerItemViewModel by the
        /// force-reception commands.
        /// </summary>
        private IEnumerable<object> mSelectedItems;
        public IEnumerable<object> SelectedItems
        {
            get { return mSelectedItems; }
            set
            {
                SetProperty(ref mSelectedItems, value);
                // SelectedItemsCount is computed, so its change must be announced here each time
                // SelectedItems is replaced.
                this.RaisePropertyChanged(nameof(SelectedItemsCount));
            }
        }

        public int SelectedItemsCount
        {
            // Enumerates the selection on every read; a null selection counts as zero. Most
            // single-item commands disable themselves when this is greater than one.
            get { return SelectedItems != null ? SelectedItems.Count() : 0; }            
        }
        #endregion

        #region Filter
        private WartezimmerFilter mFilter;
        /// <summary>
        /// Zu verwendens Filter
        /// </summary>
        public WartezimmerFilter Filter
        {
            get { return mFilter; }
            set
            {
                SetProperty(ref mFilter, value);
                // Every filter change is stored for this waiting room and the list is rebuilt at
                // once, unless DontRefresh is set.
                Model.SaveSelectedFilter(WartezimmerModel.WartezimmerId, Filter);
                DoRefresh(null);
            }
        }

        /// <summary>
        /// Verfügbare Filter
        /// </summary>
        public IList<WartezimmerFilter> Filters
        {
            get
            {
                // Enum.GetValues creates a new WartezimmerFilter[] on each call, and that array
                // type implements IList<WartezimmerFilter>, so the cast succeeds.
                return (IList<WartezimmerFilter>)Enum.GetValues(typeof(WartezimmerFilter));
            }
        }

        #endregion

        /// <summary>
        /// The first entry is always the ALLE entry. It is followed by the non-deleted, non-virtual
        /// persons in the order in which Personen enumerates them.
        /// </summary>
        private ObservableCollection<KeyValuePair<string, string>> mBehandlerItems;
        /// <summary>
        /// List der Behandler inkl. ALLE 
        /// </summary>
        public ObservableCollection<KeyValuePair<string, string>> BehandlerItems
        {
            get { return mBehandlerItems; }
            set { SetProperty(ref mBehandlerItems, value); }
        }

        private KeyValuePair<string, string> mSelectedBehandlerItem;
        /// <summary>
        /// Ausgewählter Behandler im Filter
        /// </summary>
        public KeyValuePair<string, string> SelectedBehandlerItem
        {
            get { return mSelectedBehandlerItem; }
            set
            {
                // Choosing a practitioner rebuilds the list at once unless DontRefresh is set.
                SetProperty(ref mSelectedBehandlerItem, value);
                DoRefresh(null);
            }
        }

        /// <summary>
        /// Rooms offered in the room-change dialog. The dialog receives this same collection
        /// instance.
        /// </summary>
        private ObservableCollection<KeyValuePair<string, string>> mRaumItems;
        /// <summary>
        /// Liste der Räume
        /// </summary>
        public ObservableCollection<KeyValuePair<string, string>> RaumItems
        {
            get { return mRaumItems; }
            set { SetProperty(ref mRaumItems, value); }
        }

        #region Anzeige Properties

        /// <summary>
        /// Set to the full exception text from ex.ToString() when a status command or undo fails.
        /// It is cleared at the start of the next status command.
        /// </summary>
        private string mError;
        /// <summary>
        /// Fehler, der beim Bestätigen eines Patienten im Arztzimmer auftritt
        /// </summary>
        public string Error
        {
            get { return mError; }
            set { SetProperty(ref mError, value); }
        }

        /// <summary>
        /// Set only by SetSwitchArrivalStateText, which leaves the old value in place when the
        /// selected row is not a waiting patient.
        /// </summary>
        private string mSwitchArrivalStateText;
        /// <summary>
        /// Ankunftsart wechseln (abhängig von Ausgangssituation)
        /// </summary>
        public string SwitchArrivalStateText
        {
            get { return mSwitchArrivalStateText; }
            set
            {
                SetProperty(ref mSwitchArrivalStateText, value);
            }
        }
        #endregion  //Anzeige Properties

        #region Commands
        private ICommand mRefresh;
        /// <summary>
        /// Command zum Aktualisieren der Warteliste
        /// </summary>
        public ICommand Refresh
        {
            // The command properties have plain setters without change notification, so a command
            // replaced after the view has bound to it is not picked up by that binding.
            get { return mRefresh; }
            set { mRefresh = value; }
        }

        private ICommand mMarkForceReceptionCall;
        public ICommand MarkForceReceptionCall
        {
            get { return mMarkForceReceptionCall; }
            set { mMarkForceReceptionCall = value; }
        }

        private ICommand mUnmarkForceReceptionCall;
        public ICommand UnmarkForceReceptionCall
        {
            get { return mUnmarkForceReceptionCall; }
            set { mUnmarkForceReceptionCall = value; }
        }

        private ICommand mConfirmArrivalTV;
        /// <summary>
        /// Bestätigt die Ankunft im Wartezimmer (Smart-Tv) 
        /// </summary>
        public ICommand ConfirmArrivalTV
        {
            get { return mConfirmArrivalTV; }
            set { mConfirmArrivalTV = value; }
        }

        private ICommand mUndoConfirmArrival;
        /// <summary>
        /// Bestätigung der Ankunft im Wartezimmer/Zustellung einer SMS für das Arztzimmer rückgängig machen
        /// </summary>
        public ICommand UndoConfirmArrival
        {
            get { return mUndoConfirmArrival; }
            set { mUndoConfirmArrival = value; }

        }

        private ICommand mConfirmArrivalSMS;
        /// <summary>
        /// Bestätigt die Ankunft im Wartezimmer (SMS) 
        /// </summary>
        public ICommand ConfirmArrivalSMS
        {
            get { return mConfirmArrivalSMS; }
            set { mConfirmArrivalSMS = value; }
        }

        private ICommand mCmdSwitchArrivalState;
        /// <summary>
        /// Ankunftsart im Wartezimmer ändern (SMS <- -> Smart-Tv)
        /// </summary>
        public ICommand CmdSwitchArrivalState
        {
            get { return mCmdSwitchArrivalState; }
            set { mCmdSwitchArrivalState = value; }
        }

        private ICommand mBeginExamination;

        /// <summary>
        /// Patientenbehandlung beginnen
        /// </summary>
        public ICommand BeginExamination
        {
            get { return mBeginExamination; }
            set { mBeginExamination = value; }
        }

        private ICommand mUndoBeginExamination;

        /// <summary>
        /// Patientenbehandlung beginnen rückgängig machen
        /// </summary>
        public ICommand UndoBeginExamination
        {
            get { return mUndoBeginExamination; }
            set { mUndoBeginExamination = value; }
        }

        private ICommand mPatientenaufrufCommand;
        /// <summary>
        /// Command für den Patienten aufruf
        /// </summary>
        public ICommand PatientenaufrufCommand
        {
            get { return mPatientenaufrufCommand; }
            set { mPatientenaufrufCommand = value; }
        }

        /// <summary>
        /// Default title, restored by SetPatientenAufrufenTitle whenever the selection is not a
        /// waiting patient.
        /// </summary>
        private string mPatientAufrufenTitle = "Patienten aufrufen";
        /// <summary>
        /// Titel im Menü für das Aufrufen des Patienten
        /// </summary>
        public string PatientAufrufenTitle
        {
            get { return mPatientAufrufenTitle; }
            set {
                SetProperty(ref mPatientAufrufenTitle, value);
            }
        }

        private ICommand mEndExamination;
        /// <summary>
        /// Patientenbehandlung beenden
        /// </summary>
        public ICommand EndExamination
        {
            get { return mEndExamination; }
            set { mEndExamination = value; }
        }

        private ICommand mUndoEndExamination;
        /// <summary>
        /// Patientenbehandlung beenden rückgängig machen
        /// </summary>
        public ICommand UndoEndExamination
        {
            get { return mUndoEndExamination; }
            set { mUndoEndExamination = value; }
        }

        private ICommand mCancelExamination;
        /// <summary>
        /// Patientenbehandlung abbrechen
        /// </summary>
        public ICommand CancelExamination
        {
            get { return mCancelExamination; }
            set { mCancelExamination = value; }
        }

        private ICommand mUndoCancelExamination;
        /// <summary>
        /// Patientenbehandlung abbrechen rückgängig machen
        /// </summary>
        public ICommand UndoCancelExamination
        {
            get { return mUndoCancelExamination; }
            set { mUndoCancelExamination = value; }
        }

        private ICommand mEditNoteCommand;
        /// <summary>
        /// Notiz bearbeiten
        /// </summary>
        public ICommand EditNoteCommand
        {
            get { return mEditNoteCommand; }
            set { mEditNoteCommand = value; }
        }

        private ICommand mAdditionalAppointmentCommand;
        /// <summary>
        /// Zusatztermin anlegen
        /// </summary>
        public ICommand AdditionalAppointmentCommand
        {
            get { return mAdditionalAppointmentCommand; }
            set { mAdditionalAppointmentCommand = value; }
        }

        private ICommand mPrintWartezimmerListCommand;
        /// <summary>
        /// Wartzimmerliste drucken
        /// </summary>
        public ICommand PrintWartezimmerListCommand
        {
            get { return mPrintWartezimmerListCommand; }
            set { mPrintWartezimmerListCommand = value; }
        }       

        private ICommand mLaWellHitPanelAufrufCommand;
        /// <summary>
        /// Patient in der Wartezimmerliste markieren und LaWellHitPanel aufrufen
        /// </summary>
        public ICommand LaWellHitPanelAufrufCommand
        {
            get { return mLaWellHitPanelAufrufCommand; }
            set { mLaWellHitPanelAufrufCommand = value; }
        }

        private ICommand mHiTPANELDirektAufrufCommand;
        /// <summary>
        /// Patient in der Wartezimmerliste markieren und HiTPANEL direkt aufrufen
        /// </summary>
        public ICommand HiTPANELDirektAufrufCommand
        {
            get { return mHiTPANELDirektAufrufCommand; }
            set { mHiTPANELDirektAufrufCommand = value; }
        }

        private ICommand mRaumwechselCommand;
        /// <summary>
        /// Raumwechsel
        /// </summary>
        public ICommand RaumwechselCommand
        {
            get { return mRaumwechselCommand; }
            set { mRaumwechselCommand = value; }
        }
        #endregion

        /// <summary>
        /// Called by the view on a double-click. It does nothing without a selection and otherwise
        /// passes the row's patient id and appointment id.
        /// </summary>
        public void RaiseAppointmentDoubleClick()
        {
            DoCloseDropDownButtons(null);  // habe ich mal spontan im Notnetz vermisst...

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            if (itemVM != null)
                AppointmentDoubleClick?.Invoke(this, new AppointmentDoubleClickEventArgs(itemVM.Model.PatId, itemVM.Model.BelegteTermineID));
        }

        #region Private Methods

        #region Refresh
        /// <summary>
        /// Refreshing is always offered; DoRefresh itself returns early while DontRefresh is set.
        /// </summary>
        private bool CanRefresh(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the whole list: it sets the date and time strings, reads today's appointments
        /// for this room, builds the item view models, filters them, swaps Items and restores the
        /// selection. A parameter of bool true marks the initial refresh; null or any other value
        /// does not.
        /// </summary>
        private void DoRefresh(object parameter)
        {
            if (DontRefresh)
                return;
                        
            // Captured before Items is replaced. The new list holds new instances, so the old
            // selection can only be found again by its appointment id.
            object selectedItem = SelectedItem;

            // Both display strings use the current culture's short date and time formats.
            DateString = DateTime.Now.ToShortDateString();
            TimeString = DateTime.Now.ToShortTimeString();

            // Always reads DateTime.Today, so the list covers only appointments of the current
            // day.
            IcolBelegteTermineModel termine = Model.ReadTermine(DateTime.Today, WartezimmerModel.WartezimmerId);
            IcolMethodenStammModel methoden = Model.ReadMethoden();

            // Builds one view model per appointment from the master data loaded in Init and from
            // Model.Settings.
            var itemVMs = DataLayer.WartezimmerDataPreparer.FromModel(termine, methoden, mPersonen, mRaeume, Model.Settings);

            // Nach den eingestellten Filtern filtern
            var filtered = ApplyAllFilter(mPersonen, itemVMs);            

            // Handlers are removed from the old items before the swap and added to the new ones
            // after it. This way discarded items no longer call into this view model, and each new
            // item is subscribed once.
            UnregisterItemEventsIf();
            Items = new ObservableCollection<WartezimmerItemViewModel>(filtered);
            RegisterItemEvents();

            // Falls der zuvor selektierte Patient immer noch in der Liste ist, ihn wieder selektieren
            SelectedItem = Items.FirstOrDefault(x => selectedItem != null && x.Model.BelegteTermineID == ((WartezimmerItemViewModel)selectedItem).Model.BelegteTermineID);                          

            // Only a boxed bool true counts as initial. UpdateWartezimmer passes true, while the
            // property setters and DoRaumWechsel pass null.
            bool initialRefresh = parameter is bool && (bool)parameter;
            // Works on the filtered list, whose order is the filter order and not the sorted view
            // order. It only acts when the restore above found nothing.
            SetSelectedItemIf(filtered, initialRefresh);
        }

        /// <summary>
        /// Preselects a row only on the initial refresh, when no earlier selection was restored and
        /// the list is not empty. It picks the first entry whose GesamtVon is at or after the
        /// current minute of the day plus one. If that entry is more than eight places down, the
        /// choice moves up by eight. If no entry qualifies, the last entry is taken.
        /// </summary>
        private void SetSelectedItemIf(List<WartezimmerItemViewModel> finallyFiltered, bool initialRefresh)
        {            
            if (initialRefresh && SelectedItem == null && finallyFiltered.Count > 0)
            {
                var now = DateTime.Now;
                int nowUhrzeitInMin = now.Hour * 60 + now.Minute + 1;     // + 1 damit nicht derjenige ausgewählt wird, ...
                                                                          // ...dessen Termin noch die volle Minute geht (z.Bsp.: 14:05'0 -> 14:06)

                int spaceAboveSelectedItem = 8;    // So wird wenn möglich derjenige ganz oben angezeigt, dessen Ankunft < Jetzt
                // LastVisibleItem is placed this many entries below the chosen row, so the rows
                // after the selection can be brought into view.
                int columnCountUntilSelectedItem = 4;
                int id = -1;

                // Stops at the first entry, in list order, whose GesamtVon reaches
                // nowUhrzeitInMin; id stays -1 if none does.
                for (int i = 0; i < finallyFiltered.Count; i++)
                {
                    if (finallyFiltered[i].Model.GesamtVon >= nowUhrzeitInMin)
                    {
                        id = i;
                        break;
                    }
                };

                // Example at 14:05: nowUhrzeitInMin is 14*60+5+1 = 846. A first match at index 12
                // becomes id 4, so entry 4 is selected and entry 8 becomes LastVisibleItem. A
                // match at index 5, or exactly at 8, stays where it is, because only indices above
                // 8 are moved.
                if (id > spaceAboveSelectedItem)
                    id -= spaceAboveSelectedItem;

                // No entry starts at or after the current minute, so the last entry of the list is
                // selected.
                if (id < 0)
                    id = finallyFiltered.Count - 1;

                SelectedItem = finallyFiltered[id];

                var lastVisibleIndex = id + columnCountUntilSelectedItem;
                // Example: with 6 entries and id 3, lastVisibleIndex 7 is out of range, so
                // LastVisibleItem is the selected row itself.
                LastVisibleItem = finallyFiltered.Count > lastVisibleIndex ? finallyFiltered[lastVisibleIndex] : SelectedItem;
            }
        }

        /// <summary>
        /// Items is null before the first refresh, so there is nothing to unsubscribe from then.
        /// </summary>
        private void UnregisterItemEventsIf()
        {
            if (Items != null)
            {
                foreach (var item in Items)
                {
                    item.QueryCanRaumWechsel -= WartezimmeItem_QueryCanRaumWechsel;
                    item.RaumWechsel -= WartezimmeItem_RaumWechsel;
                }
            }
        }

        /// <summary>
        /// Runs right after Items has been given a new collection, so Items is not null here.
        /// </summary>
        private void RegisterItemEvents()
        {
            foreach (var item in Items)
            {
                item.QueryCanRaumWechsel += WartezimmeItem_QueryCanRaumWechsel;
                item.RaumWechsel += WartezimmeItem_RaumWechsel;
            }
        }

        /// <summary>
        /// Items ask this view model whether a room change is allowed, and the answer is written
        /// back into the event args.
        /// </summary>
        private void WartezimmeItem_QueryCanRaumWechsel(object sender, Event_Args.CanRaumWechselEventArgs e)
        {
            e.CanRaumWechsel = CanRaumWechseln(e.Item);
        }

        /// <summary>
        /// A room change started from an item goes through the same dialog as the keyboard command.
        /// </summary>
        private void WartezimmeItem_RaumWechsel(object sender, WartezimmerItemViewModel e)
        {
            DoRaumWechsel(e);
        }

        /// <summary>
        /// Setting SelectedBehandlerItem to the ALLE entry resets the practitioner filter. During
        /// Init the refresh this would start is suppressed by DontRefresh.
        /// </summary>
        private void SetBehandlerItems(IcolPersonenStammModel personen)
        {
            var items = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(BehandlerAlle, "Alle")
            };

            foreach (var person in personen.Personen)
            {
                // Deleted persons and persons that BaseUtility.IsVirtualRoomOrPerson reports as
                // virtual are left out of the choice list. Their appointments are still listed
                // while ALLE is selected.
                if (!person.Value.geloescht && !BaseUtility.IsVirtualRoomOrPerson(person.Value.PersonenName))
                    items.Add(new KeyValuePair<string, string>(person.Key, person.Value.PersonenName));
            }
            BehandlerItems = new ObservableCollection<KeyValuePair<string, string>>(items);
            SelectedBehandlerItem = items[0];
        }

        /// <summary>
        /// Same exclusion rule as for persons. The keys kept here are later parsed by DoRaumWechsel
        /// after dropping their first character.
        /// </summary>
        private void SetRaumItems(IcolRaeumeStammModel raeume)
        {
            var raumItems = new List<KeyValuePair<string, string>>();

            foreach (var raum in raeume.Raeume)
            {
                if (!raum.Value.geloescht && !BaseUtility.IsVirtualRoomOrPerson(raum.Value.Name))
                    raumItems.Add(new KeyValuePair<string, string>(raum.Key, raum.Value.Name));
            }
            RaumItems = new ObservableCollection<KeyValuePair<string, string>>(raumItems);
        }

        /// <summary>
        /// Applies the status filter first and then the practitioner filter; both keep the incoming
        /// order of the items.
        /// </summary>
        private List<WartezimmerItemViewModel> ApplyAllFilter(IcolPersonenStammModel personen, List<WartezimmerItemViewModel> itemVMs)
        {
            var resultPerFilter1 = ApplyFilter(itemVMs);            
            return ApplyBehandlerFilter(personen, resultPerFilter1);
        }

        private List<WartezimmerItemViewModel> ApplyBehandlerFilter(IcolPersonenStammModel personen, List<WartezimmerItemViewModel> filtered)
        {
            var results = new List<WartezimmerItemViewModel>();
            foreach (var item in filtered)
            {
                // string.Equals compares ordinally and case-sensitively, so a row matches only
                // when its Untersucher key equals the selected key exactly.
                if (SelectedBehandlerItem.Key == BehandlerAlle || string.Equals(SelectedBehandlerItem.Key, item.Untersucher.Key))
                    results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// Each item is tested only by the branch for the current Filter. A Filter value without a
        /// branch leaves tmpResult false and lets no item through. The current time is taken as
        /// HH:mm and converted with MODateConverter.GetDBUhrzeit so that it can be compared with
        /// GesamtVon.
        /// </summary>
        private List<WartezimmerItemViewModel> ApplyFilter(List<WartezimmerItemViewModel> all)
        {
            var results = new List<WartezimmerItemViewModel>();

            foreach (var itemVM in all)
            {
                bool tmpResult = false;
                var item = itemVM.Model;

                // The time is read again for every item, so items tested across a minute boundary
                // can be compared with different times.
                var now = DateTime.Now.ToString("HH:mm");
                int nowInDBUhrzeit = MODateConverter.GetDBUhrzeit(now);

                if (Filter == WartezimmerFilter.Alle)
                    tmpResult = true;
                // Present patients: arrived or already in treatment, and not finished. This covers
                // both call modes.
                if (Filter == WartezimmerFilter.AnwesendeWBundLäufer)
                    tmpResult = (item.AnkunftBestätigt || item.BehandlungBegonnen) && !item.Beendet;
                // Waiting patients are split by call mode, SmartTV here and SMS in the next
                // branch. Both exclude anyone whose treatment has begun or ended.
                if (Filter == WartezimmerFilter.AnwesendeWB)
                    tmpResult = item.AnkunftBestätigt && !item.BehandlungBegonnen && !item.Beendet && item.AufrufModus == AufrufModus.SmartTV;
                if (Filter == WartezimmerFilter.AnwesendeLäufer)
                    tmpResult = item.AnkunftBestätigt && !item.BehandlungBegonnen && !item.Beendet && item.AufrufModus == AufrufModus.SMS;
                // Behandelte and Abgebrochene both require BehandlungAbgeschlossen and differ
                // only in the Abgebrochen flag.
                if (Filter == WartezimmerFilter.Behandelte)
                    tmpResult = !item.Abgebrochen && item.BehandlungAbgeschlossen;
                // Versäumte and Ausstehende divide the not-yet-arrived patients at the
                // appointment time. An appointment exactly at the current time counts as
                // Ausstehende, and one minute later it counts as Versäumte.
                if (Filter == WartezimmerFilter.Versäumte)
                    tmpResult = !item.AnkunftBestätigt && nowInDBUhrzeit > item.GesamtVon;
                if (Filter == WartezimmerFilter.Ausstehende)
                    tmpResult = !item.AnkunftBestätigt && nowInDBUhrzeit <= item.GesamtVon;
                if (Filter == WartezimmerFilter.Abgebrochene)
                    tmpResult = item.Abgebrochen && item.BehandlungAbgeschlossen;
                // Treatment begun but not yet finished.
                if (Filter == WartezimmerFilter.InBehandlung)
                    tmpResult = item.BehandlungBegonnen && !item.Beendet;
                // Not begun, not concluded and not cancelled. Arrival is not required, so patients
                // who have not yet arrived are included too.
                if (Filter == WartezimmerFilter.NochZuBehandelnde)
                    tmpResult = !item.Abgebrochen && !item.BehandlungAbgeschlossen && !item.BehandlungBegonnen;
                // Every row not finished, whatever its arrival or treatment state.
                if (Filter == WartezimmerFilter.NichtAbgeschlossene)
                    tmpResult = !item.Beendet;                

                if (tmpResult)
                {
                    results.Add(itemVM);
                }
            }

            return results;
        }

        #endregion

        /// <summary>
        /// True only when all bits of ETerminalSMSAufruf are set in Model.AvailableLicenses. Other
        /// license bits do not matter.
        /// </summary>
        private bool HasETerminalCallBySMSLicense 
        {
            get { return (Model.AvailableLicenses & ETerminalLicenceType.ETerminalSMSAufruf) == ETerminalLicenceType.ETerminalSMSAufruf; }
        }
        #region MarkForceReceptionCall

        /// <summary>
        /// Enabled only if every selected appointment has not arrived and uses
        /// CheckInModus.AllowETerminal. One non-matching item disables the command for all of them. An
        /// empty or null selection gives false.
        /// </summary>
        private bool CanMarkForceReceptionCall(object parameter)
        {
            bool can = true;
            if (SelectedItems != null && SelectedItemsCount > 0)
            {
                foreach (var selectedItem in SelectedItems)
                {
                    var item = (WartezimmerItemViewModel)selectedItem;
                    can &= !item.Model.AnkunftBestätigt && item.CheckInModus == CheckInModus.AllowETerminal;
                }
            }
            else
                can = false;

            return can;
        }

        /// <summary>
        /// Sends the appointment ids of all selected rows to the model in one call. It needs a
        /// non-null SelectedItem as well as a non-empty SelectedItems.
        /// </summary>
        private void DoMarkForceReceptionCall(object parameter)
        {
            DoCloseDropDownButtons(null);

            if (SelectedItems != null && SelectedItemsCount > 0 && SelectedItem != null)
            {
                List<int> beIds = new List<int>();

                foreach (var selectedItem in SelectedItems)
                {
                    var item = (WartezimmerItemViewModel)selectedItem;
                    beIds.Add(item.Model.BelegteTermineID);
                }
                Model.MarkForceReceptionCall(beIds);
            }                        
        }

        #endregion

        #region UnmarkForceReceptionCall

        /// <summary>
        /// Mirrors CanMarkForceReceptionCall for rows whose CheckInModus is ForceReception and
        /// whose arrival is not confirmed. One row that does not match disables the command. It
        /// needs both SelectedItem and SelectedItems to be non-null.
        /// </summary>
        private bool CanUnmarkForceReceptionCall(object parameter)
        {
            bool can = true;
            if (SelectedItem != null && SelectedItems != null)
            {
                foreach (var selectedItem in SelectedItems)
                {
                    var item = (WartezimmerItemViewModel)selectedItem;
                    can &= !item.Model.AnkunftBestätigt && item.CheckInModus == CheckInModus.ForceReception;
                }
            }
            else
                can = false;

            return can;
        }

        /// <summary>
        /// Collects the ids the same way as DoMarkForceReceptionCall and passes them to
        /// Model.UnmarkForceReceptionCall.
        /// </summary>
        private void DoUnmarkForceReceptionCall(object parameter)
        {
            DoCloseDropDownButtons(null);

            if (SelectedItems != null && SelectedItemsCount > 0 && SelectedItem != null)
            {
                List<int> beIds = new List<int>();

                foreach (var selectedItem in SelectedItems)
                {
                    var item = (WartezimmerItemViewModel)selectedItem;
                    beIds.Add(item.Model.BelegteTermineID);
                }
                Model.UnmarkForceReceptionCall(beIds);
            }            
        }

        #endregion

        #region ConfirmArrivalTV
        /// <summary>
        /// Single selection only. Enabled for a selected row whose arrival is not yet confirmed; no
        /// license is checked for the SmartTV mode.
        /// </summary>
        private bool CanConfirmArrivalTV(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;
            
            bool isArrivalConfirmable = false;
            if (SelectedItem != null)
            {
                var item = (WartezimmerItemViewModel)SelectedItem;
                isArrivalConfirmable = !item.Model.AnkunftBestätigt;
            }
            return isArrivalConfirmable;
        }

        /// <summary>
        /// Drop-downs are closed inside the try, before the model call, so they close even if
        /// confirming fails. Any exception from the model ends up as full text in Error.
        /// </summary>
        private void DoConfirmArrivalTV(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                // The call title is then set to the SmartTV text directly, instead of being
                // derived from the row.
                Model.AnkunftBestätigen(itemVM.Model.BelegteTermineID, AufrufModus.SmartTV); // Patient kommt im Wartezimmer an
                PatientAufrufenTitle = "Aufruf per Smart-TV";
                SetSwitchArrivalStateText();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region ConfirmArrivalSMS
        /// <summary>
        /// Same as CanConfirmArrivalTV, plus the SMS license and a mobile number for the patient.
        /// </summary>
        private bool CanConfirmArrivalSMS(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            bool isArrivalConfirmable = false;
            if (SelectedItem != null)
            {
                var item = (WartezimmerItemViewModel)SelectedItem;
                isArrivalConfirmable = !item.Model.AnkunftBestätigt && HasETerminalCallBySMSLicense && item.Model.PatHasMobile;
            }
            return isArrivalConfirmable;
        }

        private void DoConfirmArrivalSMS(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                Model.AnkunftBestätigen(itemVM.Model.BelegteTermineID, AufrufModus.SMS); // Patient kommt im Wartezimmer an
                
                PatientAufrufenTitle = "Aufruf per SMS";
                SetSwitchArrivalStateText();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region UndoConfirmArrival
        /// <summary>
        /// Undo is offered only for the last action recorded in Model: LastTerminId must be
        /// positive and LastCommand must be Key.A. The current selection plays no part.
        /// </summary>
        private bool CanUndoConfirmArrival(object parameter)
        {
            return Model.LastTerminId > 0 && Model.LastCommand == Key.A;
        }

        /// <summary>
        /// Undo handlers neither close the drop-downs nor clear Error before calling the model; a
        /// failure still replaces Error.
        /// </summary>
        private void DoUndoConfirmArrival(object parameter)
        {
            try
            {
                Model.UndoAnkunftBestätigen();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region CmdSwitchArrivalState
        /// <summary>
        /// Swaps the call mode of the selected appointment in Model, then recomputes both menu
        /// texts from the selected row.
        /// </summary>
        private void DoSwitchArrivalState(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;                
                Model.AnkunftsArtTauschen(itemVM.Model.BelegteTermineID);
                SetPatientenAufrufenTitle();
                SetSwitchArrivalStateText();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Single selection only. The patient must have arrived and be neither in nor past
        /// treatment, and both the SMS license and a mobile number are required.
        /// </summary>
        private bool CanSwitchArrivalState(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;
            

            bool canSwitch = false;
            if (SelectedItem != null)
            {
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                canSwitch = itemVM.Model.AnkunftBestätigt && !itemVM.Model.BehandlungBegonnen && !itemVM.Model.BehandlungAbgeschlossen && HasETerminalCallBySMSLicense && itemVM.Model.PatHasMobile;
            }
            return canSwitch;
        }

        #region

        /// <summary>
        /// Called from the SelectedItem setter after every selection change.
        /// </summary>
        private void OnSelectionChanged()
        {
            SetPatientenAufrufenTitle();
            SetSwitchArrivalStateText();
        }

        /// <summary>
        /// Resets to the default title first, so any selection that is not a waiting patient shows
        /// the default. Any call mode other than SmartTV is shown as SMS.
        /// </summary>
        private void SetPatientenAufrufenTitle()
        {
            PatientAufrufenTitle = "Patienten aufrufen";
            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            if (itemVM != null && itemVM.Model.AnkunftBestätigt && !itemVM.Model.BehandlungBegonnen && !itemVM.Model.Beendet)
                PatientAufrufenTitle = itemVM.Model.AufrufModus == AufrufModus.SmartTV ? "Aufruf per Smart-TV" : "Aufruf per SMS";
        }

        /// <summary>
        /// Unlike the title, no default is set here, so a selection that is not waiting keeps the
        /// previous text. A row in status AnkunftBestätigt gets "Zum Läufer machen"; any other
        /// waiting row gets "Patient ist im Wartezimmer".
        /// </summary>
        private void SetSwitchArrivalStateText()
        {
            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            if (itemVM != null && itemVM.Model.AnkunftBestätigt && !itemVM.Model.BehandlungBegonnen && !itemVM.Model.Beendet)
                SwitchArrivalStateText = itemVM.PatientWarteStatus == PatientWarteStatus.AnkunftBestätigt ? "Zum Läufer machen" : "Patient ist im Wartezimmer";
        }

        #endregion
        #endregion

        #region Patientenaufruf

        /// <summary>
        /// Single selection only. The row must be a waiting patient: arrived, treatment not begun,
        /// not finished.
        /// </summary>
        private bool CanPatientenaufruf(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            bool canCall = false;
            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            if (itemVM != null && itemVM.Model.AnkunftBestätigt && !itemVM.Model.BehandlungBegonnen && !itemVM.Model.Beendet)
            {
                // The call channel follows the item's AufrufModus. Smart-TV needs the ETerminalSmartTVAufruf
                // license. Any other mode is treated as SMS and needs the SMS license and a mobile
                // number.
                if (itemVM.Model.AufrufModus == AufrufModus.SmartTV)
                {
                    bool hasSmartTvLicense = (Model.AvailableLicenses & ETerminalLicenceType.ETerminalSmartTVAufruf) == ETerminalLicenceType.ETerminalSmartTVAufruf;
                    if (hasSmartTvLicense)
                        canCall = true;
                }
                else
                {
                    if (HasETerminalCallBySMSLicense)
                        canCall = itemVM.Model.PatHasMobile;
                }
            }

            return canCall;
        }

        /// <summary>
        /// Calls Model.Patientenaufruf for SmartTV rows and Model.PatientenaufrufSMS for all
        /// others, matching the license split in CanPatientenaufruf.
        /// </summary>
        private void DoPatientenaufruf(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                if (itemVM.Model.AufrufModus == AufrufModus.SmartTV)
                    Model.Patientenaufruf(itemVM.Model.BelegteTermineID);
                else
                    Model.PatientenaufrufSMS(itemVM.Model.BelegteTermineID);
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region BeginExamination

        /// <summary>
        /// Single selection only. The row must have arrived, with treatment neither begun nor
        /// finished.
        /// </summary>
        private bool CanBeginExamination(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null && (itemVM.Model.AnkunftBestätigt && !itemVM.Model.BehandlungBegonnen && !itemVM.Model.Beendet);
        }

        /// <summary>
        /// Passes the selected appointment id to Model.BehandlungBeginnen; the list is not rebuilt
        /// in this handler.
        /// </summary>
        private void DoBeginExamination(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                Model.BehandlungBeginnen(itemVM.Model.BelegteTermineID);
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region UndoBeginExamination

        /// <summary>
        /// Offered only while Model records Key.B as LastCommand together with a positive
        /// LastTerminId.
        /// </summary>
        private bool CanUndoBeginExamination(object parameter)
        {
            return Model.LastTerminId > 0 && Model.LastCommand == Key.B;
        }

        private void DoUndoBeginExamination(object parameter)
        {
            try
            {
                Model.UndoBehandlungBeginnen();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region EndExamination
        /// <summary>
        /// Needs an arrived row that is not finished. A treatment that has not begun can still be
        /// ended from here.
        /// </summary>
        private bool CanEndExamination(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null && (itemVM.Model.AnkunftBestätigt && !itemVM.Model.Beendet);
        }

        /// <summary>
        /// Ends treatment for the selected appointment through Model.BehandlungBeenden. Errors end
        /// up in Error.
        /// </summary>
        private void DoEndExamination(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                Model.BehandlungBeenden(itemVM.Model.BelegteTermineID);
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region UndoEndExamination
        /// <summary>
        /// Offered only while Model records Key.E as LastCommand together with a positive
        /// LastTerminId.
        /// </summary>
        private bool CanUndoEndExamination(object parameter)
        {
            return Model.LastTerminId > 0 && Model.LastCommand == Key.E;
        }

        private void DoUndoEndExamination(object parameter)
        {
            try
            {
                Model.UndoBehandlungBeenden();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region CancelExamination

        /// <summary>
        /// Same condition as CanEndExamination: arrived and not finished, whether or not treatment
        /// has begun.
        /// </summary>
        private bool CanCancelExamination(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null && (itemVM.Model.AnkunftBestätigt && !itemVM.Model.Beendet);
        }

        /// <summary>
        /// Cancels treatment for the selected appointment through Model.BehandlungAbbrechen. Errors
        /// end up in Error.
        /// </summary>
        private void DoCancelExamination(object parameter)
        {
            try
            {
                DoCloseDropDownButtons(null);

                ClearError();
                var itemVM = (WartezimmerItemViewModel)SelectedItem;
                Model.BehandlungAbbrechen(itemVM.Model.BelegteTermineID);
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region UndoCancelExamination

        /// <summary>
        /// Offered only while Model records Key.X as LastCommand together with a positive
        /// LastTerminId.
        /// </summary>
        private bool CanUndoCancelExamination(object parameter)
        {
            return Model.LastTerminId > 0 && Model.LastCommand == Key.X;
        }

        private void DoUndoCancelExamination(object parameter)
        {
            try
            {
                Model.UndoBehandlungAbbrechen();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }
        #endregion

        #region EditAppointmentNote
        /// <summary>
        /// Any single selected row may have its note edited, whatever its status.
        /// </summary>
        private bool CanEditAppointmentNote(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null;
        }

        /// <summary>
        /// Only raises EditAppointmentNote with the appointment id; the host does the editing.
        /// </summary>
        private void DoEditAppointmentNote(object parameter)
        {
            DoCloseDropDownButtons(null);

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            EditAppointmentNote?.Invoke(this, new EditAppointmentNoteEventArgs(itemVM.Model.BelegteTermineID));
        }
        #endregion

        #region AdditionalAppointmentForPatient
        /// <summary>
        /// Any single selected row qualifies, whatever its status.
        /// </summary>
        private bool CanAdditionalAppointmentForPatient(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null;
        }

        /// <summary>
        /// Raises AdditionalAppointmentForPatient with the patient id, the appointment id and false
        /// as the third argument.
        /// </summary>
        private void DoAdditionalAppointmentForPatient(object parameter)
        {
            DoCloseDropDownButtons(null);

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            AdditionalAppointmentForPatient?.Invoke(this, new AdditionalAppointmentForPatientEventArgs(itemVM.Model.PatId, itemVM.Model.BelegteTermineID, false));
        }
        #endregion

        #region PrintWartezimmerList
        /// <summary>
        /// Printing needs at least one row in the current filtered list.
        /// </summary>
        private bool CanPrintWartezimmerList(object parameter)
        {
            return Items != null && Items.Count > 0;
        }

        private void DoPrintWartezimmerList(object parameter)
        {
            DoCloseDropDownButtons(null);

            // Select is lazy, so the models are read when the handler enumerates them. Items is
            // the unsorted collection, so the print gets the filter order, not the order shown in
            // the sorted view.
            var models = Items.Select(i => i.Model);
            PrintWartezimmerList?.Invoke(this, new PrintWartezimmerListEventArg(models, WartezimmerModel.WartezimmerName, Filter));
        }
        #endregion

        #region Raumwechsel
        /// <summary>
        /// A room change is possible only for patients whose status is AnkunftBestätigt, and only if
        /// the settings allow room changes.
        /// </summary>
        private bool CanRaumWechseln(WartezimmerItemViewModel item)
        {
            bool r = false;

            if (item != null)
            {
                bool isImWartezimmer = item.PatientWarteStatus == PatientWarteStatus.AnkunftBestätigt;
                bool darfWechseln = Model.Settings.DarfRaumWechseln;
                r = isImWartezimmer && darfWechseln;
            }
            return r;
        }

        /// <summary>
        /// Opens the room dialog modally, with the item's current room preselected via
        /// WartezimmerDataPreparer.GetRaum. Only a true result from ShowDialog raises RaumWechsel
        /// and rebuilds the list. Any other result leaves everything unchanged.
        /// </summary>
        private void DoRaumWechsel(WartezimmerItemViewModel item)
        {
            DoCloseDropDownButtons(null);  

            var customUrl = Model.WebSettings;

            var dlg = new frmRaumWechseln();

            var vm = new RaumWechselnViewModel();
            // The dialog title is the patient's last name, a comma and the first name.
            vm.Title = item.Patient.PatName + ", " + item.Patient.Vorname;
            vm.RaumItems = RaumItems;
            vm.SelectedRaumItem = DataLayer.WartezimmerDataPreparer.GetRaum(item, mRaeume);
            dlg.Init(vm);

            if (dlg.ShowDialog() == true)
            {
                string sRoomId = vm.SelectedRaumItem.Key;
                // The room key is one prefix character followed by digits. The prefix is dropped
                // and the rest is parsed, and int.Parse throws if the rest is not an integer;
                // nothing here catches that.
                int roomID = int.Parse(sRoomId.Substring(1));
                // The appointment is addressed as "T" plus its id, so id 345 becomes "T345".
                var raumwechselData = new RaumWechselData("T" + item.Model.BelegteTermineID.ToString(), roomID);

                RaumWechsel?.Invoke(this, new RaumWechselEventArgs(raumwechselData));
                // Event handlers run synchronously, so this rebuild starts after every RaumWechsel
                // handler has returned.
                DoRefresh(null);
            }
        }
        #endregion

        #region LaWellHitAufruf
        /// <summary>
        /// Any single selected row qualifies, whatever its status.
        /// </summary>
        private bool CanLaWellHitPanelAufruf(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null;
        }

        private void DoLaWellHitPanelAufruf(object parameter)
        {
            DoCloseDropDownButtons(null);

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            // Takes the patient id from the item's Patient data, while the double-click event uses
            // Model.PatId.
            int patId = itemVM.Patient.PatId;
            LaWellHitPanelAufruf?.Invoke(this, new LaWellHitPanelAufrufEventArgs(patId));
        }

        #endregion

        #region Direktaufruf
        private bool CanHiTPANELDirektAufruf(object parameter)
        {
            if (SelectedItemsCount > 1)
                return false;
                        
            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            return itemVM != null;
        }

        private void DoHiTPANELDirektAufruf(object parameter)
        {
            DoCloseDropDownButtons(null);

            var itemVM = (WartezimmerItemViewModel)SelectedItem;
            int patId = itemVM.Patient.PatId;
            // The room id comes from the row's room key with its first character dropped;
            // int.Parse throws if the rest is not an integer, and nothing here catches that.
            int roomId = int.Parse(itemVM.Raum.Key.Substring(1));
            HiTPANELDirektAufruf?.Invoke(this, new HiTPANELDirektAufrufEventArgs(patId, roomId));
        }
        #endregion

        /// <summary>
        /// Exactly one row must be selected. The as-cast turns a selection of another type into
        /// null, which CanRaumWechseln answers with false.
        /// </summary>
        private bool CanExecuteRaumwechsel(object parameter)
        {
            bool r = false;
            if (SelectedItemsCount == 1)
                r = CanRaumWechseln(SelectedItem as WartezimmerItemViewModel);
            return r;
        }

        /// <summary>
        /// Raumwechsel per Tastenkombi
        /// </summary>
        /// <param name="parameter"></param>
        private void DoExecuteRaumWechsel(object parameter)
        {
            // Uses the same dialog path as a room change started through an item's own RaumWechsel
            // event.
            DoRaumWechsel(SelectedItem as WartezimmerItemViewModel);
        }

        private void ClearError()
        {
            // An empty string, not null, is the cleared state of Error.
            Error = string.Empty;
        }        
        #endregion

        /// <summary>
        /// Set by the view. DoCloseDropDownButtons calls it to close an open context menu and skips
        /// it while it is null.
        /// </summary>
        public Action CloseContextMenuCallback { get; set; }

        /// <summary>
        /// Open states of the three drop-down buttons. Most command handlers reset all three to
        /// false through DoCloseDropDownButtons; the undo handlers do not.
        /// </summary>
        private bool mIsConfirmDropDownOpened;
        public bool IsConfirmDropDownOpened
        {
            get { return mIsConfirmDropDownOpened; }
            set { SetProperty(ref mIsConfirmDropDownOpened, value); }
        }

        private bool mIsChangeStatusDropDownOpened;
        public bool IsChangeStatusDropDownOpened
        {
            get { return mIsChangeStatusDropDownOpened; }
            set { SetProperty(ref mIsChangeStatusDropDownOpened, value); }
        }

        private bool mIsCallPatientDropDownOpened;
        public bool IsCallPatientDropDownOpened
        {
            get { return mIsCallPatientDropDownOpened; }
            set { SetProperty(ref mIsCallPatientDropDownOpened, value); }
        }     

        private ICommand mTestCommand;
        public ICommand TestCommand
        {
            get { return mTestCommand; }
            set { mTestCommand = value; }
        }

        private bool CanTest(object parameter) { return true; }

        /// <summary>
        /// Runs before a dialog, an event or a status change. Prism's SetProperty raises change
        /// notification only when a flag was actually true.
        /// </summary>
        private void DoCloseDropDownButtons(object parameter)
        {
            IsConfirmDropDownOpened = false;
            IsChangeStatusDropDownOpened = false;
            IsCallPatientDropDownOpened = false;
            CloseContextMenuCallback?.Invoke();
        }

        #region Columns

        /// <summary>
        /// Each width setter stores the new value in Model.Settings as well, so a width changed in
        /// the view is kept there.
        /// </summary>
        private int mColUhrzeitWidth;
        public int ColUhrzeitWidth
        {
            get { return mColUhrzeitWidth; }
            set
            {
                SetProperty(ref mColUhrzeitWidth, value);
                Model.Settings.ColUhrzeitWidth = value;
            }
        }      

        private int mColAnkunftszeitWidth;
        public int ColAnkunftszeitWidth
        {
            get { return mColAnkunftszeitWidth; }
            set
            {
                SetProperty(ref mColAnkunftszeitWidth, value);
                Model.Settings.ColAnkunftszeitWidth = value;
            }
        }

        private int mColPatientWidth;
        public int ColPatientWidth
        {
            get { return mColPatientWidth; }
            set
            {
                SetProperty(ref mColPatientWidth, value);
                Model.Settings.ColPatientWidth = value;
            }
        }

        private int mColPatientExtIdWidth;
        public int ColPatientExtIdWidth
        {
            get { return mColPatientExtIdWidth; }
            set
            {
                SetProperty(ref mColPatientExtIdWidth, value);
            }
        }

        private int mColStatusWidth;
        public int ColStatusWidth
        {
            get { return mColStatusWidth; }
            set
            {
                SetProperty(ref mColStatusWidth, value);
                Model.Settings.ColStatusWidth = value;
            }
        }

        private int mColMethodeWidth;
        public int ColMethodeWidth
        {
            get { return mColMethodeWidth; }
            set
            {
                SetProperty(ref mColMethodeWidth, value);
                Model.Settings.ColMethodeWidth = value;
            }
        }

        private int mColUntersucherWidth;
        public int ColUntersucherWidth
        {
            get { return mColUntersucherWidth; }
            set
            {
                SetProperty(ref mColUntersucherWidth, value);
                Model.Settings.ColUntersucherWidth = value;
            }
        }

        private int mColRaumWidth;
        public int ColRaumWidth
        {
            get { return mColRaumWidth; }
            set
            {
                SetProperty(ref mColRaumWidth, value);
                Model.Settings.ColRaumWidth = value;
            }
        }

        private int mColWartezeitWidth;
        public int ColWartezeitWidth
        {
            get { return mColWartezeitWidth; }
            set
            {
                SetProperty(ref mColWartezeitWidth, value);
                Model.Settings.ColWartezeitWidth = value;
            }
        }

        private int mColNachrichtETerminalWidth;
        public int ColNachrichtETerminalWidth
        {
            get { return mColNachrichtETerminalWidth; }
            set
            {
                SetProperty(ref mColNachrichtETerminalWidth, value);
                Model.Settings.ColNachrichtETerminalWidth = value;
            }
        }

        private int mColNotizWidth;
        public int ColNotizWidth
        {
            get { return mColNotizWidth; }
            set
            {
                SetProperty(ref mColNotizWidth, value);
                Model.Settings.ColNotizWidth = value;
            }
        } 

        //Columnstates
        #region 

        private int mColUhrzeitIndex;
        /// <summary>
        /// Column display positions. Like the widths, each setter copies its value into
        /// Model.Settings.
        /// </summary>
        public int ColUhrzeitIndex
        {
            get { return mColUhrzeitIndex; }
            set
            {
                SetProperty(ref mColUhrzeitIndex, value);
                Model.Settings.ColUhrzeitIndex = value;
            }
        }

        private int mColAnkunftszeitIndex;
        public int ColAnkunftszeitIndex
        {
            get { return mColAnkunftszeitIndex; }
            set
            {
                SetProperty(ref mColAnkunftszeitIndex, value);
                Model.Settings.ColAnkunftszeitIndex = value;
            }
        }

        private int mColPatientIndex;
        public int ColPatientIndex
        {
            get { return mColPatientIndex; }
            set
            {
                SetProperty(ref mColPatientIndex, value);
                Model.Settings.ColPatientIndex = value;
            }
        }

        private int mColPatientExtIdIndex;
        public int ColPatientExtIdIndex
        {
            get { return mColPatientExtIdIndex; }
            set
            {
                SetProperty(ref mColPatientExtIdIndex, value);
            }
        }

        private int mColStatusIndex;
        public int ColStatusIndex
        {
            get { return mColStatusIndex; }
            set
            {
                SetProperty(ref mColStatusIndex, value);
                Model.Settings.ColStatusIndex = value;
            }
        }

        private int mColMethodeIndex;
        public int ColMethodeIndex
        {
            get { return mColMethodeIndex; }
            set
            {
                SetProperty(ref mColMethodeIndex, value);
                Model.Settings.ColMethodeIndex = value;
            }
        }

        private int mColUntersucherIndex;
        public int ColUntersucherIndex
        {
            get { return mColUntersucherIndex; }
            set
            {
                SetProperty(ref mColUntersucherIndex, value);
                Model.Settings.ColUntersucherIndex = value;
            }
        }

        private int mColRaumIndex;
        public int ColRaumIndex
        {
            get { return mColRaumIndex; }
            set
            {
                SetProperty(ref mColRaumIndex, value);
                Model.Settings.ColRaumIndex = value;
            }
        }

        private int mColWartezeitIndex;
        public int ColWartezeitIndex
        {
            get { return mColWartezeitIndex; }
            set
            {
                SetProperty(ref mColWartezeitIndex, value);
                Model.Settings.ColWartezeitIndex = value;
            }
        }

        private int mColNachrichtETerminalIndex;
        public int ColNachrichtETerminalIndex
        {
            get { return mColNachrichtETerminalIndex; }
            set
            {
                SetProperty(ref mColNachrichtETerminalIndex, value);
                Model.Settings.ColNachrichtETerminalIndex = value;
            }
        }

        private int mColNotizIndex;
        public int ColNotizIndex
        {
            get { return mColNotizIndex; }
            set
            {
                SetProperty(ref mColNotizIndex, value);
                Model.Settings.ColNotizIndex = value;
            }
        }


        #endregion

        #region Columns - HeaderDataTemplates

        /// <summary>
        /// Sort gives the ascending or descending template to the sorted column and null to every
        /// other column, so at most one header shows a sort template at a time.
        /// </summary>
        private DataTemplate mColHeaderTemplateUhrzeit;
        public DataTemplate ColHeaderTemplateUhrzeit
        {
            get { return mColHeaderTemplateUhrzeit; }
            set { SetProperty(ref mColHeaderTemplateUhrzeit, value); }
        }

        private DataTemplate mColHeaderTemplateAnkunftszeit;
        public DataTemplate ColHeaderTemplateAnkunftszeit
        {
            get { return mColHeaderTemplateAnkunftszeit; }
            set { SetProperty(ref mColHeaderTemplateAnkunftszeit, value); }
        }

        private DataTemplate mColHeaderTemplatePatient;
        public DataTemplate ColHeaderTemplatePatient
        {
            get { return mColHeaderTemplatePatient; }
            set { SetProperty(ref mColHeaderTemplatePatient, value); }
        }

        private DataTemplate mColHeaderTemplatePatientExtId;
        public DataTemplate ColHeaderTemplatePatientExtId
        {
            get { return mColHeaderTemplatePatientExtId; }
            set { SetProperty(ref mColHeaderTemplatePatientExtId, value); }
        }

        private DataTemplate mColHeaderTemplateStatus;
        public DataTemplate ColHeaderTemplateStatus
        {
            get { return mColHeaderTemplateStatus; }
            set { SetProperty(ref mColHeaderTemplateStatus, value); }
        }

        private DataTemplate mColHeaderTemplateMethode;
        public DataTemplate ColHeaderTemplateMethode
        {
            get { return mColHeaderTemplateMethode; }
            set { SetProperty(ref mColHeaderTemplateMethode, value); }
        }

        private DataTemplate mColHeaderTemplateUntersucher;
        public DataTemplate ColHeaderTemplateUntersucher
        {
            get { return mColHeaderTemplateUntersucher; }
            set { SetProperty(ref mColHeaderTemplateUntersucher, value); }
        }

        private DataTemplate mColHeaderTemplateRaum;
        public DataTemplate ColHeaderTemplateRaum
        {
            get { return mColHeaderTemplateRaum; }
            set { SetProperty(ref mColHeaderTemplateRaum, value); }
        }

        private DataTemplate mColHeaderTemplateWartezeit;
        public DataTemplate ColHeaderTemplateWartezeit
        {
            get { return mColHeaderTemplateWartezeit; }
            set { SetProperty(ref mColHeaderTemplateWartezeit, value); }
        }

        private DataTemplate mColHeaderTemplateNachrichtETerminal;
        public DataTemplate ColHeaderTemplateNachrichtETerminal
        {
            get { return mColHeaderTemplateNachrichtETerminal; }
            set { SetProperty(ref mColHeaderTemplateNachrichtETerminal, value); }
        }

        private DataTemplate mColHeaderTemplateNotiz;
        public DataTemplate ColHeaderTemplateNotiz
        {
            get { return mColHeaderTemplateNotiz; }
            set { SetProperty(ref mColHeaderTemplateNotiz, value); }
        }

        #endregion

        /// <summary>
        /// Runs in the constructor. Each assignment goes through the public setter, which writes
        /// the value straight back to Model.Settings and so leaves it unchanged.
        /// </summary>
        private void SetColumnsWidth()
        {
            ColUhrzeitWidth = Model.Settings.ColUhrzeitWidth;
            ColAnkunftszeitWidth = Model.Settings.ColAnkunftszeitWidth;
            ColPatientWidth = Model.Settings.ColPatientWidth;
            ColPatientExtIdWidth = Model.Settings.ColPatientExtIdWidth;
            ColStatusWidth = Model.Settings.ColStatusWidth;
            ColMethodeWidth = Model.Settings.ColMethodeWidth;
            ColUntersucherWidth = Model.Settings.ColUntersucherWidth;
            ColRaumWidth = Model.Settings.ColRaumWidth;
            ColWartezeitWidth = Model.Settings.ColWartezeitWidth;
            ColNachrichtETerminalWidth = Model.Settings.ColNachrichtETerminalWidth;
            ColNotizWidth = Model.Settings.ColNotizWidth;
        }

        /// <summary>
        /// Same for the column positions: read from Model.Settings and written back unchanged
        /// through the setters.
        /// </summary>
        private void SetColumnsIndex()
        {
            ColUhrzeitIndex = Model.Settings.ColUhrzeitIndex;
            ColAnkunftszeitIndex = Model.Settings.ColAnkunftszeitIndex;
            ColPatientIndex = Model.Settings.ColPatientIndex;
            ColPatientExtIdIndex = Model.Settings.ColPatientExtIdIndex;
            ColStatusIndex = Model.Settings.ColStatusIndex;
            ColMethodeIndex = Model.Settings.ColMethodeIndex;
            ColUntersucherIndex = Model.Settings.ColUntersucherIndex;
            ColRaumIndex = Model.Settings.ColRaumIndex;
            ColWartezeitIndex = Model.Settings.ColWartezeitIndex;
            ColNachrichtETerminalIndex = Model.Settings.ColNachrichtETerminalIndex;
            ColNotizIndex = Model.Settings.ColNotizIndex;
        }

        /// <summary>
        /// Called with a property path when a header is clicked. A new column starts ascending, and
        /// the same column again flips the direction. Example: with Uhrzeit ascending, clicking
        /// Uhrzeit gives Uhrzeit descending, while clicking Methode gives Methode ascending. Null
        /// or empty input is ignored.
        /// </summary>
        public void Sort(string sortColumn)
        {
            if (!string.IsNullOrEmpty(sortColumn))
            {
                // sortByColumnDirection ist als Default immer Ascending
                ListSortDirection sortByColumnDirection = ListSortDirection.Ascending;
                
                if (sortColumn != mSortColumn) 
                {
                    // Neue Spalte -> Standard ist Ascending bleibt
                }
                else
                {
                    // Die selbe Spalte wurde angeklickt, daher kehre die Sortierrichtung um
                    if (mSortDirection == ListSortDirection.Ascending)
                        sortByColumnDirection = ListSortDirection.Descending;
                    else
                        sortByColumnDirection = ListSortDirection.Ascending;
                }
                // The column and direction are stored after sorting, so the Items setter reapplies
                // them to every later list.
                Sort(sortColumn, sortByColumnDirection);
                mSortColumn = sortColumn;
                mSortDirection = sortByColumnDirection;
            }
        }

        /// <summary>
        /// Sorts the default view of Items rather than the collection, so the collection keeps its
        /// filter order. Uhrzeit and PatientDisplayName break ties for each other, and both break
        /// ties for any other column, always ascending.
        /// </summary>
        private void Sort(string sortByProperty, ListSortDirection direction)
        {
            ICollectionView dataView =
                CollectionViewSource.GetDefaultView(Items);

            // Clearing first leaves only the new primary key and its tie-breakers on the view.
            dataView.SortDescriptions.Clear();
            SortDescription sd = new SortDescription(sortByProperty, direction);
            dataView.SortDescriptions.Add(sd);
            
            if (sortByProperty == nameof(WartezimmerItemViewModel.Uhrzeit))
            {
                dataView.SortDescriptions.Add(new SortDescription(nameof(WartezimmerItemViewModel.PatientDisplayName), ListSortDirection.Ascending));
            }
            else if (sortByProperty == nameof(WartezimmerItemViewModel.PatientDisplayName))
            {
                dataView.SortDescriptions.Add(new SortDescription(nameof(WartezimmerItemViewModel.Uhrzeit), ListSortDirection.Ascending));
            }
            else
            {
                dataView.SortDescriptions.Add(new SortDescription(nameof(WartezimmerItemViewModel.Uhrzeit), ListSortDirection.Ascending));
                dataView.SortDescriptions.Add(new SortDescription(nameof(WartezimmerItemViewModel.PatientDisplayName), ListSortDirection.Ascending));
            }             

            dataView.Refresh();

            // Example: sorting by Raum.Value descending gives ColHeaderTemplateRaum the descending
            // template and sets every other header template to null.
            DataTemplate newHeaderTemplate = direction == ListSortDirection.Ascending ? mHeaderTemplateAscending : mHeaderTemplateDescending;
            ColHeaderTemplateUhrzeit = sortByProperty == nameof(WartezimmerItemViewModel.Uhrzeit) ? newHeaderTemplate : null;
            ColHeaderTemplateAnkunftszeit = sortByProperty == nameof(WartezimmerItemViewModel.Ankunft) ? newHeaderTemplate : null;
            ColHeaderTemplatePatient = sortByProperty == nameof(WartezimmerItemViewModel.PatientDisplayName) ? newHeaderTemplate : null;
            // nameof yields only the last name, so these paths are built up as "Patient.IdExtern",
            // "Untersucher.Value" and "Raum.Value". The view must pass exactly these strings for
            // the matching header template to appear.
            ColHeaderTemplatePatientExtId = sortByProperty == nameof(WartezimmerItemViewModel.Patient) + "." + nameof(WartezimmerItemViewModel.Patient.IdExtern) ? newHeaderTemplate : null;
            ColHeaderTemplateStatus = sortByProperty == nameof(WartezimmerItemViewModel.PatientKategorie) ? newHeaderTemplate : null;
            ColHeaderTemplateMethode = sortByProperty == nameof(WartezimmerItemViewModel.Methode) ? newHeaderTemplate : null;
            ColHeaderTemplateUntersucher = sortByProperty == nameof(WartezimmerItemViewModel.Untersucher) + "." + nameof(WartezimmerItemViewModel.Untersucher.Value) ? newHeaderTemplate : null;
            ColHeaderTemplateRaum = sortByProperty == nameof(WartezimmerItemViewModel.Raum) + "." + nameof(WartezimmerItemViewModel.Raum.Value) ? newHeaderTemplate : null;
            ColHeaderTemplateWartezeit = sortByProperty == nameof(WartezimmerItemViewModel.WartezeitDisplay) ? newHeaderTemplate : null;
            ColHeaderTemplateNachrichtETerminal = sortByProperty == nameof(WartezimmerItemViewModel.NachrichtETerminal) ? newHeaderTemplate : null;
            ColHeaderTemplateNotiz = sortByProperty == nameof(WartezimmerItemViewModel.Notiz) ? newHeaderTemplate : null;
        }
        #endregion

    }
}
