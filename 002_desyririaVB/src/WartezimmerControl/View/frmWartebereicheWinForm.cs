/*
 * Hosts the waiting-area WPF control inside a WinForms window, restores and saves the window
 * placement, and passes the view model's events on to WinForms callers. The designer places the
 * wrapper inside an ElementHost. Init hands the wrapper its kernel and settings, restores the size
 * or maximized state, takes the WartebereicheViewModel from the wrapper's DataContext and
 * subscribes to its seven events, each of which is re-raised through the matching public event. On
 * closing, the wrapper is uninitialised and the bounds are written into the settings, which
 * WartezimmerOnClosed then passes out together with the session settings.
 */
namespace de.syriria.VB.WartezimmerControl.View
{
    public partial class frmWartebereicheWinForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both settings are assigned only in Init. SaveSettings writes into mSettings, and both
        /// are handed out in the WartezimmerOnClosed arguments.
        /// </summary>
        private syriRia.Settings.WartezimmerSettings mSettings;
        private syriRia.Settings.WartezimmerSessionSettings mSessionSettings;

        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.EditAppointmentNoteEventArgs> EditAppointmentNote;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.AdditionalAppointmentForPatientEventArgs> AdditionalAppointmentForPatient;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.AppointmentDoubleClickEventArgs> AppointmentDoubleClick;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.PrintWartezimmerListEventArg> PrintWartezimmerList;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.WartezimmerOnCloseEventArgs> WartezimmerOnClosed;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.RaumWechselEventArgs> RaumWechsel;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.LaWellHitPanelAufrufEventArgs> LaWellHitPanelAufruf;
        public event System.EventHandler<de.syriria.VB.WartezimmerControl.Event_Args.HiTPANELDirektAufrufEventArgs> HiTPANELDirektAufruf;

        /// <summary>
        /// Null until Init has run, so UpdateAngezeigtenWartebereich must not be called before
        /// Init.
        /// </summary>
        private ViewModel.WartebereicheViewModel ViewModel { get; set; }

        public syriRia.Settings.WartezimmerSettings Settings
        {
            get { return this.mSettings; }
        }

        private string UserDir { get; set; }

        public frmWartebereicheWinForm()
        {
            InitializeComponent();
            // The form icon is built from the HICON handle of the resource bitmap.
            Icon = System.Drawing.Icon.FromHandle(de.syriria.VB.Properties.Resources.ID_Wartezimmerliste.GetHicon());
            // Subscribed here and removed inside the handler, so WartezimmerOnClosed is raised
            // once for the Closed event.
            Closed += FrmWartebereiche_Closed;
        }

        public void Init(de.syriria.VB.WartezimmerClasses.IKernelWartebereich kernelWb, syriRia.Settings.WebServiceSettings webSettings,
            syriRia.Settings.WartezimmerSettings settings, syriRia.Settings.WartezimmerSessionSettings sessionSettings, syriRia.Settings.ETerminalLicenceType availableLicences,
            string userDir)
        {
            mSettings = settings;
            mSessionSettings = sessionSettings;
            // The wrapper's Init runs before its DataContext is read further down.
            ctlWartebereicheWrapper1.Init(kernelWb, webSettings, mSettings, sessionSettings, availableLicences);
            UserDir = userDir;
            // Relies on mSettings, which is assigned just above.
            SetWindowState(mSettings);
            // The explicit cast throws InvalidCastException if DataContext holds another type. A
            // null DataContext gives null, and the subscriptions below then throw
            // NullReferenceException.
            ViewModel = (ViewModel.WartebereicheViewModel)ctlWartebereicheWrapper1.DataContext;
            // Event registrieren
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
            // Delegates to the view model, which reloads only the tab at the current
            // SelectedTabIndex.
            ViewModel.UpdateAngezeigtesWartezimmer();
        }

        #region ViewModel Event-Handling

        private void ViewModel_EditAppointmentNote(object sender, Event_Args.EditAppointmentNoteEventArgs e)
        {
            // The sender from the view model is passed on unchanged, so subscribers get the object
            // that raised the event rather than this form. The six other handlers in this region
            // work the same way.
            EditAppointmentNote?.Invoke(sender, e);
        }

        private void ViewModel_AdditionalAppointmentForPatient(object sender, Event_Args.AdditionalAppointmentForPatientEventArgs e)
        {
            AdditionalAppointmentForPatient?.Invoke(sender, e);
        }

        private void ViewModel_AppointmentDoubleClick(object sender, Event_Args.AppointmentDoubleClickEventArgs e)
        {
            AppointmentDoubleClick?.Invoke(sender, e);
        }

        private void ViewModel_PrintWartezimmerList(object sender, Event_Args.PrintWartezimmerListEventArg e)
        {
            PrintWartezimmerList?.Invoke(sender, e);
        }

        private void ViewModel_RaumWechsel(object sender, Event_Args.RaumWechselEventArgs e)
        {
            RaumWechsel?.Invoke(sender, e);
        }

        private void ViewModel_LaWellHitPanelAufruf(object sender, Event_Args.LaWellHitPanelAufrufEventArgs e)
        {
            LaWellHitPanelAufruf?.Invoke(sender, e);
        }

        private void ViewModel_HiTPANELDirektAufruf(object sender, Event_Args.HiTPANELDirektAufrufEventArgs e)
        {
            HiTPANELDirektAufruf?.Invoke(sender, e);
        }


        #endregion // ViewModel Event-Handling

        private void FrmWartebereiche_Closed(object sender, System.EventArgs e)
        {
            // WinForms runs OnClosing before Closed, so mSettings here already holds whatever
            // SaveSettings wrote.
            WartezimmerOnClosed?.Invoke(sender, new Event_Args.WartezimmerOnCloseEventArgs(mSettings, mSessionSettings));
            Closed -= FrmWartebereiche_Closed;
        }

        private void SetWindowState(syriRia.Settings.WartezimmerSettings settings)
        {
            // FormWindowState.Maximized is 2, so a stored value of 2 maximizes the form and leaves
            // the stored bounds unused. Any other stored value, including Minimized, opens the
            // form in its default state at the stored Top, Left, Width and Height.
            if ((settings.WindowState == (int)System.Windows.Forms.FormWindowState.Maximized)) WindowState = System.Windows.Forms.FormWindowState.Maximized;
            else
            {
                Top = settings.Top;
                Left = settings.Left;
                Width = settings.Width;
                Height = settings.Height;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // eventuell noch gequeuete und/oder aktive ANWs beenden
            try
            {
                // The wrapper is uninitialised before the settings are saved. An exception from
                // either call is swallowed so the form still closes, and an exception from UnInit
                // means SaveSettings is not reached.
                ctlWartebereicheWrapper1.UnInit();
                SaveSettings();
            }
            catch
            {
            }
            base.OnClosing(e);
        }

        private void SaveSettings()
        {
            // When maximized, these are the maximized bounds. SetWindowState ignores them on the
            // next start because WindowState is restored instead.
            // When minimized, the restore bounds are stored instead of the minimized placeholder.
            System.Drawing.Rectangle bounds = WindowState == System.Windows.Forms.FormWindowState.Minimized ? RestoreBounds : Bounds;
            mSettings.Top = bounds.Top;
            mSettings.Left = bounds.Left;
            mSettings.Width = bounds.Width;
            mSettings.Height = bounds.Height;
            // Stored as the enum's integer value, which is what SetWindowState compares against on
            // the next start.
            mSettings.WindowState = (int)WindowState;
            // UserDir is the directory that was passed to Init.
            mSettings.Save(UserDir);
        }
    }
}
