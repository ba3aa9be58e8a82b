/*
 * Window around ctlViomediPanel. The constructor puts the description into a ViomediFormVM,
 * initializes the panel with both settings objects and re-raises the panel's VCStarted and VCEnded
 * with this window as sender, so callers subscribe on the window. Closing the window stops a
 * running meeting and logs and shows any exception.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using de.syriria.VB.Viomedi.ViewModel;
using de.syriRia.Settings.Viomedi;
using de.syriria.VB.Viomedi.Event_Args;

namespace de.syriria.VB.Viomedi.View
{
    /// <summary>
    /// Interaction logic for frmViomediPanel.xaml
    /// </summary>
    public partial class frmViomediPanel : Window
    {
        public event EventHandler<VCStartedEventArgs> VCStarted;
        public event EventHandler<VCEndedEventArgs> VCEnded;

        private ViomediFormVM VM { get { return (ViomediFormVM)this.DataContext; } }


        public frmViomediPanel(ViomediAccountSettings accountSettings, ViomediPanelVCSettings settings)
        {
            InitializeComponent();

            //Videosprechstundencontrol initialisieren
            this.DataContext = new ViomediFormVM();

            VM.Description          = settings.Description;

            // Subscribing after Init is enough, because the panel raises its events only in
            // response to user start and end requests.
            this.viomediPanel1.Init(accountSettings, settings);
            this.viomediPanel1.VCStarted += ViomediPanel1_VCStarted;
            this.viomediPanel1.VCEnded += ViomediPanel1_VCEnded;
        }


        private void ViomediPanel1_VCStarted(object sender, VCStartedEventArgs e)
        {
            if (VCStarted != null) VCStarted(this, e);
        }

        private void ViomediPanel1_VCEnded(object sender, VCEndedEventArgs e)
        {
            if (VCEnded != null) VCEnded(this, e);
        }


        private void FrmVideoSprechstunde_Closed(object sender, EventArgs e)
        {
            try
            {
                StopVCIf();
            }
            catch (Exception ex)
            {
                ViomediLog.Log(ex.ToString());

                System.Windows.MessageBox.Show(ex.ToString());
            }            
        }



        private void StopVCIf()
        {
            // Calls into the panel only while a meeting runs.
            if (this.viomediPanel1.IsVideoMeetingRunning) this.viomediPanel1.StopVCIf();
        }
    }
}
