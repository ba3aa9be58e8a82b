/*
 * Hosts one tab per waiting room, plus a final "Alle" tab, and keeps the displayed room current.
 * Init must run first: it reads all rooms through a WartezimmerListeModel built from the passed
 * kernel and settings, wraps each room in its own view model, and binds the tab collection as
 * DataContext. All tabs share that single list model. An optional System.Timers timer then
 * periodically asks the view model to refresh, and UnInit stops and disposes that timer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using de.syriria.VB.WartezimmerClasses;
using de.syriRia.Settings;
using de.syriria.VB.WartezimmerControl.ViewModel;
using System.Timers;
using de.syriria.VB.WartezimmerControl.DataLayer;

namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// Interaction logic for ctlWartebereiche.xaml
    /// </summary>
    public partial class ctlWartebereiche : UserControl
    {
        /// <summary>
        /// Refresh timer; stays null when automatic refresh is disabled, and is replaced on every
        /// Init.
        /// </summary>
        private Timer mAutoRefreshTimer;

        public ctlWartebereiche()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Root view model bound as DataContext; it is set only by Init, so the timer callback
        /// relies on Init having run.
        /// </summary>
        WartebereicheViewModel VM { get; set; }

        /// <summary>
        /// Builds every tab view model before setting DataContext, so bindings first see a complete
        /// tab list.
        /// </summary>
        public void Init(IKernelWartebereich kernelWb,
                         WebServiceSettings webSettings,
                         WartezimmerSettings settings,
                         WartezimmerSessionSettings sessionSettings,
                         ETerminalLicenceType availableLicences)
        {
            var wartebereichVMs = new List<WartebereichViewModel>();

            // One list model is shared by every tab, so all tabs read from the same kernel and
            // settings.
            var model = new WartezimmerListeModel(kernelWb, webSettings, settings, sessionSettings, availableLicences);
            InitWarteBereiche(wartebereichVMs, model, availableLicences);

            VM = new WartebereicheViewModel();
            VM.TabItems = new ObservableCollection<WartebereichViewModel>(wartebereichVMs);
            // Triggers the first load of the displayed room immediately instead of waiting for the
            // first timer tick.
            VM.UpdateAngezeigtesWartezimmer();

            this.DataContext = VM;

            // Started last, so a tick can never reach a view model that is not yet assigned.
            InitTimer(settings);
        }

        /// <summary>
        /// Call when the control is discarded; otherwise the timer keeps firing and holds a
        /// reference to this control.
        /// </summary>
        public void UnInit()
        {
            this.ClearTimerIf();
        }

        private void InitTimer(WartezimmerSettings settings)
        {
            // Any earlier timer is torn down first, so calling Init twice does not leave two
            // timers running.
            this.ClearTimerIf();

            const int MilliSekunden_In_Minute = 60 * 1000;

            // Zero or negative minutes disables auto-refresh. For example, 5 minutes gives an
            // interval of 5 * 60000 = 300000 ms.
            if (settings.RefreshWartezimmerMinuten > 0)
            {
                mAutoRefreshTimer = new Timer(settings.RefreshWartezimmerMinuten * MilliSekunden_In_Minute);
                this.mAutoRefreshTimer.Elapsed += MAutoRefreshTimer_Elapsed;
                this.mAutoRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, because the timer has no synchronizing object.
        /// </summary>
        private void MAutoRefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping and then restarting in finally restarts the countdown for the full
                // interval after each tick.
                this.mAutoRefreshTimer.Stop();
                // The refresh touches bound UI state, so it is queued onto the control's
                // dispatcher thread; BeginInvoke returns without waiting for it to finish.
                this.Dispatcher.BeginInvoke(new Action(() => this.VM.UpdateAngezeigtesWartezimmer()));
            }
            catch
            {
            }
            finally
            {
                this.mAutoRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Unhooks the handler before disposing and then clears the field, so a second call does
        /// nothing.
        /// </summary>
        private void ClearTimerIf()
        {
            if (mAutoRefreshTimer != null)
            {
                this.mAutoRefreshTimer.Elapsed -= MAutoRefreshTimer_Elapsed;
                this.mAutoRefreshTimer.Stop();
                this.mAutoRefreshTimer.Dispose();
                mAutoRefreshTimer = null;
            }
        }

        private void InitWarteBereiche(List<WartebereichViewModel> wartebereichVMs, 
                                       WartezimmerListeModel model,
                                       ETerminalLicenceType availableLicences)
        {
            // Tabs appear in the order the model returns the rooms.
            var wartezimmer = model.ReadAllWartezimmer().WartezimmerListe;

            foreach(var wartezimmerItem in wartezimmer)
            {
                wartebereichVMs.Add(InitWartebereichVM(wartezimmerItem.id, wartezimmerItem.name, model));
            }
            // The catch-all tab always comes last and uses id -1, so it gets a tab even when the
            // room list is empty.
            wartebereichVMs.Add(InitWartebereichVM(-1, "Alle", model));
        }

        /// <summary>
        /// Each tab gets its own WartezimmerModel keyed by room id and name, while the list model
        /// is shared between tabs.
        /// </summary>
        private WartebereichViewModel InitWartebereichVM(int wartezimmerId, 
                                                         string wartezimmerName,
                                                         WartezimmerListeModel model)
        {
            WartebereichViewModel wartebereichVM = new WartebereichViewModel();
            wartebereichVM.Title = wartezimmerName;
            var wartezimmerModel = new WartezimmerModel(wartezimmerId, wartezimmerName);
            wartebereichVM.WartezimmerVM = new WartezimmerViewModel(model, wartezimmerModel);
            // The sort-arrow templates come from this control's resources; the as casts yield null
            // if an entry is not a DataTemplate.
            var customSortingDownTemplate = this.Resources["ArrowDown"] as DataTemplate;
            var customSortingUpTemplate = this.Resources["ArrowUp"] as DataTemplate;
            wartebereichVM.WartezimmerVM.Init(customSortingDownTemplate, customSortingUpTemplate);
            return wartebereichVM;
        }

        /// <summary>
        /// Wired from XAML; the TabPanel only exists once the template has been applied, hence the
        /// work happens on Loaded.
        /// </summary>
        private void TabControl_Loaded(object sender, RoutedEventArgs e)
        {
            var tabControl = sender as TabControl;            
            RemoveDefaultTabPanelMargin(tabControl);
        }

        private void RemoveDefaultTabPanelMargin(TabControl tabControl)
        {
            var tabPanel = VisualUtility.FindVisualChild<System.Windows.Controls.Primitives.TabPanel>(tabControl);
            // Replaces the panel's default margin with just 2 units at the top; if no TabPanel is
            // found, nothing changes.
            if (tabPanel != null)
                tabPanel.Margin = new Thickness(0, 2, 0, 0);
        }
    }
}
