/*
 * Window that hosts the waiting-area wrapper control, restores and saves its own position and size
 * in WartezimmerSettings, and re-raises the view model's events to its own subscribers. Init must
 * run before the window is used. Init initializes the wrapper and applies the stored window state,
 * and only then reads the WartebereicheViewModel from the wrapper's DataContext and subscribes to
 * it. On closing, the wrapper is uninitialized and the settings are saved to UserDir. Once the
 * window is closed, WartezimmerOnClosed hands both settings objects to listeners.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using de.syriRia.Settings;
using de.syriria.VB.WartezimmerClasses;
using de.syriria.VB.WartezimmerControl.Event_Args;
using de.syriria.VB.WartezimmerControl.ViewModel;

namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// Interaction logic for frmWartebereiche.xaml
    /// </summary>
    public partial class frmWartebereiche
    {
        public event EventHandler<EditAppointmentNoteEventArgs> EditAppointmentNote;
        public event EventHandler<AdditionalAppointmentForPatientEventArgs> AdditionalAppointmentForPatient;
        public event EventHandler<AppointmentDoubleClickEventArgs> AppointmentDoubleClick;
        public event EventHandler<PrintWartezimmerListEventArg> PrintWartezimmerList;
        public event EventHandler<WartezimmerOnCloseEventArgs> WartezimmerOnClosed;
        public event EventHandler<RaumWechselEventArgs> RaumWechsel;
        public event EventHandler<LaWellHitPanelAufrufEventArgs> LaWellHitPanelAufruf;
        public event EventHandler<HiTPANELDirektAufrufEventArgs> HiTPANELDirektAufruf;

        private WartebereicheViewModel ViewModel { get; set; }

        private WartezimmerSettings mSettings;
        private WartezimmerSessionSettings mSessionSettings;
        /// <summary>
        /// Returns the same settings object passed to Init, so the values written by SaveSettings
        /// are visible through it.
        /// </summary>
        public WartezimmerSettings Settings => mSettings;

        /// <summary>
        /// Directory the settings are saved to
        /// </summary> 
        private string UserDir { get; set; }

        public frmWartebereiche()
        {
            InitializeComponent();

            this.Closed += FrmWartebereiche_Closed;
        }

        public void Init(IKernelWartebereich kernelWb,
                         WebServiceSettings webSettings,
                         WartezimmerSettings settings,
                         WartezimmerSessionSettings sessionSettings,
                         ETerminalLicenceType availableLicences,
                         string userDir)
        {
            mSettings = settings;
            mSessionSettings = sessionSettings;
            // Must precede the ViewModel assignment below, because the view model is taken from
            // the DataContext this call leaves on the wrapper.
            ctlWartebereicheWrapper1.Init(kernelWb, webSettings, mSettings, sessionSettings, availableLicences);

            UserDir = userDir;

            SetWindowState(mSettings);

            ViewModel = (WartebereicheViewModel)ctlWartebereicheWrapper1.DataContext;
            ViewModel.EditAppointmentNote += ViewModel_EditAppointmentNote;
            ViewModel.AdditionalAppointmentForPatient += ViewModel_AdditionalAppointmentForPatient;
            ViewModel.AppointmentDoubleClick += ViewModel_AppointmentDoubleClick;
            ViewModel.PrintWartezimmerList += ViewModel_PrintWartezimmerList;
            ViewModel.RaumWechsel += ViewModel_RaumWechsel;
            ViewModel.LaWellHitPanelAufruf += ViewModel_LaWellHitPanelAufruf;
            ViewModel.HiTPANELDirektAufruf += ViewModel_HiTPANELDirektAufruf;
        }

        public void UpdateAngezeigtenWartebereich()
        {
            // Throws if called before Init, since ViewModel is only assigned there.
            ViewModel.UpdateAngezeigtesWartezimmer();
        }

        private void ViewModel_EditAppointmentNote(object sender, EditAppointmentNoteEventArgs e)
        {
            // Each relay passes the view model's sender and arguments through unchanged, and the
            // event is dropped when nothing is subscribed.
            EditAppointmentNote?.Invoke(sender, e);
        }

        private void ViewModel_AdditionalAppointmentForPatient(object sender, AdditionalAppointmentForPatientEventArgs e)
        {
            AdditionalAppointmentForPatient?.Invoke(sender, e);
        }


        private void ViewModel_AppointmentDoubleClick(object sender, AppointmentDoubleClickEventArgs e)
        {
            AppointmentDoubleClick?.Invoke(sender, e);
        }

        private void ViewModel_PrintWartezimmerList(object sender, PrintWartezimmerListEventArg e)
        {
            PrintWartezimmerList?.Invoke(sender, e);
        }

        private void ViewModel_RaumWechsel(object sender, RaumWechselEventArgs e)
        {
            RaumWechsel?.Invoke(sender, e);
        }

        private void ViewModel_LaWellHitPanelAufruf(object sender, LaWellHitPanelAufrufEventArgs e)
        {
            LaWellHitPanelAufruf?.Invoke(sender, e);
        }

        private void ViewModel_HiTPANELDirektAufruf(object sender, HiTPANELDirektAufrufEventArgs e)
        {
            HiTPANELDirektAufruf?.Invoke(sender, e);
        }


        private void FrmWartebereiche_Closed(object sender, EventArgs e)
        {
            // The sender is this window. Both settings objects already hold the values written by
            // SaveSettings during OnClosing.
            WartezimmerOnClosed?.Invoke(sender, new WartezimmerOnCloseEventArgs(mSettings, mSessionSettings));
            this.Closed -= FrmWartebereiche_Closed;
        }

        /// <summary>
        /// Sets the options the application
        /// </summary>
        /// <param name="settings"></param> 
        private void SetWindowState(WartezimmerSettings settings)
        {
            // Stored bounds are applied only when the saved state is not Maximized. WindowState is
            // left untouched in that branch, so a saved Minimized value does not minimize the
            // window again. A saved Maximized state restores only the state, not the size or
            // position.
            if (settings.WindowState != (int)WindowState.Maximized)
            {
                Top = settings.Top;
                Left = settings.Left;

                Width = settings.Width;
                Height = settings.Height;
            }

            else
            {
                WindowState = WindowState.Maximized;
            }
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Any exception from UnInit or SaveSettings is swallowed, so closing always
                // continues. If UnInit throws, SaveSettings is skipped.
                ctlWartebereicheWrapper1.UnInit();
                SaveSettings();
            }
            catch { }

            base.OnClosing(e);
        }

        private void SaveSettings()
        {
            // Values are rounded to whole numbers, so a Width of 812.6 is stored as 813.
            mSettings.Top = (int)Math.Round(Top);
            mSettings.Left = (int)Math.Round(Left);
            mSettings.Width = (int)Math.Round(Width);
            mSettings.Height = (int)Math.Round(Height);

            // Stored as the enum's int value, which SetWindowState compares against
            // WindowState.Maximized on the next Init.
            mSettings.WindowState = (int)WindowState;

            mSettings.Save(UserDir);
        }
    }
}
