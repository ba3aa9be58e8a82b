/*
 * Represents one waiting-area tab. It holds the tab title and the WartezimmerViewModel shown in
 * that tab, and passes that view model's seven events upward unchanged, so a parent only has to
 * subscribe to the tab. Assigning WartezimmerVM sets up the forwarding, and UpdateWartezimmer
 * passes a reload request on to the same instance.
 */
using System;
using de.syriRia.Settings;
using Prism.Mvvm;
using de.syriria.VB.WartezimmerControl.Event_Args;

namespace de.syriria.VB.WartezimmerControl.ViewModel
{
    public class WartebereichViewModel : BindableBase
    {
        private string mTitle;
        private WartezimmerViewModel mWartezimmerVM;
        
        
        public event EventHandler<EditAppointmentNoteEventArgs> EditAppointmentNote;
        public event EventHandler<AdditionalAppointmentForPatientEventArgs> AdditionalAppointmentForPatient;
        public event EventHandler<AppointmentDoubleClickEventArgs> AppointmentDoubleClick;
        public event EventHandler<PrintWartezimmerListEventArg> PrintWartezimmerList;
        public event EventHandler<RaumWechselEventArgs> RaumWechsel;
        public event EventHandler<LaWellHitPanelAufrufEventArgs> LaWellHitPanelAufruf;
        public event EventHandler<HiTPANELDirektAufrufEventArgs> HiTPANELDirektAufruf;


        /// <summary>
        /// Requires WartezimmerVM to have been assigned. Before that, mWartezimmerVM is null and
        /// this call throws NullReferenceException.
        /// </summary>
        public void UpdateWartezimmer()
        {
            mWartezimmerVM.UpdateWartezimmer();
        }

        public string Title
        {
            get { return mTitle; }
            set { SetProperty(ref mTitle, value); }
        }

        public WartezimmerViewModel WartezimmerVM
        {
            get { return mWartezimmerVM; }
            // The setter subscribes to the value right after storing it. The value must therefore
            // not be null, because RegisterWartezimmerVMEvents dereferences it and would throw
            // NullReferenceException.
            set
            {
                SetProperty(ref mWartezimmerVM, value);
                RegisterWartezimmerVMEvents();
            }
        }

        /// <summary>
        /// Reads the property, which returns the same instance that SetProperty just stored in the
        /// field.
        /// </summary>
        private void RegisterWartezimmerVMEvents()
        {
            WartezimmerVM.EditAppointmentNote += WartezimmerVM_EditAppointmentNote;
            WartezimmerVM.AdditionalAppointmentForPatient += WartezimmerVM_AdditionalAppointmentForPatient;
            WartezimmerVM.AppointmentDoubleClick += WartezimmerVM_AppointmentDoubleClick;
            WartezimmerVM.PrintWartezimmerList += WartezimmerVM_PrintWartezimmerList;
            WartezimmerVM.RaumWechsel += WartezimmerVM_RaumWechsel;
            WartezimmerVM.LaWellHitPanelAufruf += WartezimmerVM_LaWellHitPanelAufruf;
            WartezimmerVM.HiTPANELDirektAufruf += WartezimmerVM_HiTPANELDirektAufruf;
        }

        private void WartezimmerVM_EditAppointmentNote(object sender, EditAppointmentNoteEventArgs e)
        {
            // The original sender is kept, so the outermost subscriber still receives the object
            // that raised the event and not this tab. The other forwarding handlers below work the
            // same way.
            EditAppointmentNote?.Invoke(sender, e);
        }

        private void WartezimmerVM_AdditionalAppointmentForPatient(object sender, AdditionalAppointmentForPatientEventArgs e)
        {
            AdditionalAppointmentForPatient?.Invoke(sender, e);
        }

        private void WartezimmerVM_AppointmentDoubleClick(object sender,AppointmentDoubleClickEventArgs e)
        {
            AppointmentDoubleClick?.Invoke(sender, e);          
        }

        private void WartezimmerVM_PrintWartezimmerList(object sender, PrintWartezimmerListEventArg e)
        {
            PrintWartezimmerList?.Invoke(sender, e);
        }

        private void WartezimmerVM_RaumWechsel(object sender, RaumWechselEventArgs e)
        {
            RaumWechsel?.Invoke(sender, e);
        }

        private void WartezimmerVM_LaWellHitPanelAufruf(object sender, LaWellHitPanelAufrufEventArgs e)
        {
            LaWellHitPanelAufruf?.Invoke(sender, e);
        }

        private void WartezimmerVM_HiTPANELDirektAufruf(object sender, HiTPANELDirektAufrufEventArgs e)
        {
            HiTPANELDirektAufruf?.Invoke(sender, e);
        }
    }

}
