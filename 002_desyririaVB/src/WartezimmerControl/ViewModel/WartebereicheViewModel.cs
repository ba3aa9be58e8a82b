/*
 * Holds the collection of waiting-area tabs, tracks which tab is selected, and forwards all seven
 * tab events through one set of public events. Subscriptions are made when TabItems is assigned,
 * for each tab in the collection at that moment. Changing SelectedTabIndex reloads the newly shown
 * tab through UpdateAngezeigtesWartezimmer. The hosting form calls the same method for an explicit
 * refresh.
 */
using System;
using System.Collections.ObjectModel;
using de.syriRia.Settings;
using Prism.Mvvm;
using de.syriria.VB.WartezimmerControl.Event_Args;

namespace de.syriria.VB.WartezimmerControl.ViewModel
{
    public class WartebereicheViewModel : BindableBase
    {
        private ObservableCollection<WartebereichViewModel> mTabItems;
        private WartebereichViewModel mSelectedTabItem;
        private int mSelectedTabIndex;


        public event EventHandler<EditAppointmentNoteEventArgs> EditAppointmentNote;
        public event EventHandler<AdditionalAppointmentForPatientEventArgs> AdditionalAppointmentForPatient;
        public event EventHandler<AppointmentDoubleClickEventArgs> AppointmentDoubleClick;
        public event EventHandler<PrintWartezimmerListEventArg> PrintWartezimmerList;
        public event EventHandler<RaumWechselEventArgs> RaumWechsel;
        public event EventHandler<LaWellHitPanelAufrufEventArgs> LaWellHitPanelAufruf;
        public event EventHandler<HiTPANELDirektAufrufEventArgs> HiTPANELDirektAufruf;

        /// <summary>
        /// A negative index, as when no tab is selected, skips the reload. A non-negative index
        /// requires TabItems to be set and to contain that position, otherwise the access throws.
        /// </summary>
        public void UpdateAngezeigtesWartezimmer()
        {
            if (SelectedTabIndex >= 0)
            {
                TabItems[SelectedTabIndex].UpdateWartezimmer();
            }
        }

        public ObservableCollection<WartebereichViewModel> TabItems
        {
            get { return mTabItems; }
            set
            {
                SetProperty(ref mTabItems, value);
                // Subscribes only to the tabs present in the collection at this moment. The
                // collection's CollectionChanged event is not observed here, so tabs added later
                // are not forwarded.
                RegisterWartebereichVMEventsIf();
            }
        }

        /// <summary>
        /// Stored separately from SelectedTabIndex, and only changes of the index trigger a reload.
        /// </summary>
        public WartebereichViewModel SelectedTabItem
        {
            get { return mSelectedTabItem; }
            set { SetProperty(ref mSelectedTabItem, value); }
        }

        public int SelectedTabIndex
        {
            get { return mSelectedTabIndex; }
            set
            {
                // The comparison has to happen before SetProperty overwrites the field. For
                // example, moving from index 0 to 2 gives update true and reloads tab 2, while
                // assigning 2 again gives false and no reload.
                var update = value != mSelectedTabIndex;
                SetProperty(ref mSelectedTabIndex, value);
                if (update) UpdateAngezeigtesWartezimmer();
            }
        }

        private void RegisterWartebereichVMEventsIf()
        {
            // A null collection is accepted and leaves nothing subscribed.
            if (TabItems != null)
            {
                foreach (var wb in TabItems)
                {
                    wb.EditAppointmentNote += WartebereichVM_EditAppointmentNote;
                    wb.AdditionalAppointmentForPatient += WartebereichVM_AdditionalAppointmentForPatient;
                    wb.AppointmentDoubleClick += WartebereichVM_AppointmentDoubleClick;
                    wb.PrintWartezimmerList += WartebereichVM_PrintWartezimmerList;
                    wb.RaumWechsel += WartebereichVM_RaumWechsel;
                    wb.LaWellHitPanelAufruf += WartebereichVM_LaWellHitPanelAufruf;
                    wb.HiTPANELDirektAufruf += WartebereichVM_HiTPANELDirektAufruf;
                }
            }
        }

        private void WartebereichVM_EditAppointmentNote(object sender, EditAppointmentNoteEventArgs e)
        {
            // The sender passed down from the tab is kept, so it is the view model that originally
            // raised the event rather than this object.
            EditAppointmentNote?.Invoke(sender, e);
        }

        private void WartebereichVM_AdditionalAppointmentForPatient(object sender, AdditionalAppointmentForPatientEventArgs e)
        {
            AdditionalAppointmentForPatient?.Invoke(sender, e);
        }

        private void WartebereichVM_AppointmentDoubleClick(object sender, AppointmentDoubleClickEventArgs e)
        {
            AppointmentDoubleClick?.Invoke(sender, e);
        }

        private void WartebereichVM_PrintWartezimmerList(object sender, PrintWartezimmerListEventArg e)
        {
            PrintWartezimmerList?.Invoke(sender, e);
        }

        private void WartebereichVM_RaumWechsel(object sender, RaumWechselEventArgs e)
        {
            RaumWechsel?.Invoke(sender, e);
        }

        private void WartebereichVM_LaWellHitPanelAufruf(object sender, LaWellHitPanelAufrufEventArgs e)
        {
            LaWellHitPanelAufruf?.Invoke(sender, e);
        }

        private void WartebereichVM_HiTPANELDirektAufruf(object sender, HiTPANELDirektAufrufEventArgs e)
        {
                HiTPANELDirektAufruf?.Invoke(sender, e);
            
        }
    }

}
