/*
 * Runs one video consultation around the embedded viomediPanel1. Init creates a fresh
 * ViomediPanelVM, fills its display texts from the settings and subscribes to its start and end
 * requests. A start request records the start time, starts a 200 ms timer and calls StartVC with
 * the account credentials and appointment data, then raises VCStarted with BelegteTerminId. An end
 * request goes through StopVCIf, which stops a running meeting, raises VCEnded and drops the
 * timer. Init must run before either request, because Settings and AccountSettings are only
 * assigned there.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Timers;
using de.syriRia.Settings.Viomedi;
using de.syriria.VB.Viomedi.ViewModel;
using de.syriria.VB.Viomedi.Event_Args;
using syriRia.ViomediAccessLib;
using System.Net;
using de.syriRia.Common;

namespace de.syriria.VB.Viomedi.View
{
    /// <summary>
    /// Interaction logic for ctlViomediPanel.xaml
    /// </summary>
    public partial class ctlViomediPanel : UserControl
    {
        public event EventHandler<VCStartedEventArgs> VCStarted;
        public event EventHandler<VCEndedEventArgs> VCEnded; 

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a worker thread, which is why MTimer_Elapsed
        /// marshals every view model update through the Dispatcher; the field is null while no call
        /// is being timed.
        /// </summary>
        private Timer mTimer;

        /// <summary>
        /// Zeitpunkt des Start des Gesprächs.
        /// </summary>
        private DateTime mStart;

        /// <summary>
        /// Settings der Viomedi-VC.
        /// </summary>
        private ViomediPanelVCSettings Settings { get; set; }
        private ViomediAccountSettings AccountSettings { get; set; }
        /// <summary>
        /// Read anew from AccountSettings on every access, so StartVC and StopVC both use the
        /// credentials of the settings object passed to Init.
        /// </summary>
        private string PasswordPlain { get { return AccountSettings.GetUnsecurePassword(); } }


        private ViomediPanelVM VM { get { return this.DataContext as ViomediPanelVM; } }
        public bool IsVideoMeetingRunning { get { return this.viomediPanel1.IsVideoMeetingRunning; } }


        public ctlViomediPanel()
        {
            InitializeComponent();

        }

        
        public void Init(ViomediAccountSettings accountSettings, ViomediPanelVCSettings settings)
        {
            // Each Init builds a new view model and attaches the handlers to it, so a second Init
            // does not subscribe the same instance twice.
            this.DataContext = new ViomediPanelVM();

            this.AccountSettings = accountSettings;
            this.Settings = settings;

            //Videosprechstundencontrol initialisieren
            VM.DoctorsName          = settings.DoctorsFirstName + " " + settings.DoctorsName;
            VM.PatientName          = settings.PatientName;
            VM.Method               = settings.MethodName;
            // Produces text of the form "<AppointmentDate> um <AppointmentTime> Uhr" from the two
            // settings strings.
            VM.AppointmentDateAndTimeString = settings.AppointmentDate + " um " + settings.AppointmentTime + " Uhr";          

            VM.RequestStartVC       += VM_RequestStartVC;
            VM.RequestEndVC         += VM_RequestEndVC;
        }


        private void VM_RequestStartVC(object sender, EventArgs e)
        {
            try
            {
                // Set before StartTimer so the first tick already measures from this moment; the
                // same value is passed to ViomediVCData as the start time.
                mStart = DateTime.Now;

                StartTimer();
                
                VM.VCHasBeenStarted = true;

                var appData = de.syriRia.Common.Utility.GetFolderPath(); 

                var vcData = new ViomediVCData(AccountSettings.EMail, PasswordPlain, Settings.DoctorsName, Settings.DoctorsFirstName, Settings.Description, mStart, Settings.PatientName, Settings.PatientEMail, Settings.PatientPhone);
                this.viomediPanel1.StartVC(vcData, SecurityProtocolType.Tls12, appData);

                if (VCStarted != null) VCStarted(this, new VCStartedEventArgs(Settings.BelegteTerminId));
            }
            catch (Exception ex)
            {            
                ViomediLog.Log(ex.ToString());
                
                // On failure only the timer is stopped and the exception is logged and shown;
                // VCHasBeenStarted stays true and VCStarted is not raised.
                StopTimerIf();

                System.Windows.MessageBox.Show(ex.ToString());
            }
        }



        private void VM_RequestEndVC(object sender, EventArgs e)
        {
            try
            {    
                VM.VCHasBeenEnded = true;
              
                StopVCIf();
            }
            catch (Exception ex)
            {
                ViomediLog.Log(ex.ToString());

                System.Windows.MessageBox.Show(ex.ToString());
            }
        }



        public void StopVCIf()
        {
            // The meeting is stopped and VCEnded raised only while the panel reports a running
            // meeting, but the timer is stopped in either case.
            if(IsVideoMeetingRunning) 
            {
                this.viomediPanel1.StopVC(AccountSettings.EMail, PasswordPlain);
                if (VCEnded != null) VCEnded(this, new VCEndedEventArgs(Settings.BelegteTerminId));
            }

            StopTimerIf();
        }



        #region Timer Handling

        private void StopTimerIf()
        {
            if(mTimer != null)
            {
                mTimer.Stop();
                // Detaches the handler before the reference is dropped, so the discarded timer no
                // longer updates this control.
                mTimer.Elapsed -= MTimer_Elapsed;
                mTimer = null;
            }
        }



        private void StartTimer()
        {
            // Clearing any earlier timer first keeps a repeated start from leaving two timers
            // writing to the same view model.
            StopTimerIf();

            mTimer = new Timer(200);
            mTimer.Elapsed += MTimer_Elapsed;
            mTimer.Start();
        }



        private void MTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var elapsed = DateTime.Now - mStart;

            // Stores the duration as a DateTime whose time part equals the elapsed time.
            this.Dispatcher.BeginInvoke(new Action(() => VM.ElapsedTime = new DateTime(elapsed.Ticks)));

            int timeDiffMinutes = 1;


            // Elapsed minutes are truncated; with AppointmentLengthMinutes 15, nothing is shown up
            // to 13:59, from 14:00 the text "Geplantes Ende in 1 min." appears in orange, and from
            // 15:00 a red overrun warning appears.
            if((int)elapsed.TotalMinutes >= Settings.AppointmentLengthMinutes - timeDiffMinutes)
            {
                if((int)elapsed.TotalMinutes >= Settings.AppointmentLengthMinutes)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => VM.WarningElapsedTime = "Dauer länger als vorgesehen."));
                    this.Dispatcher.BeginInvoke(new Action(() => VM.ColorWarningElapsedTime = Brushes.Red));
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(() => VM.WarningElapsedTime = string.Format("Geplantes Ende in {0} min.", Settings.AppointmentLengthMinutes - (int)elapsed.TotalMinutes)));
                    this.Dispatcher.BeginInvoke(new Action(() => VM.ColorWarningElapsedTime = Brushes.Orange));
                }
            }
        }

        #endregion
    }
}
