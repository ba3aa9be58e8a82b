/*
 * Holds the panel's display state as bindable properties and exposes two commands for starting and
 * ending the video consultation. Each setter goes through Prism's SetProperty, which stores the
 * value and raises PropertyChanged only when it differs. The commands decide availability from
 * VCHasBeenStarted and VCHasBeenEnded, and executing them only raises RequestStartVC or
 * RequestEndVC, leaving the actual work and the updating of both flags to whoever listens.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using Prism.Mvvm;
using de.syriria.VB.CommandHandlerObjects;

namespace de.syriria.VB.Viomedi.ViewModel
{
    /// <summary>
    /// View model of ctlViomediPanel: the appointment data shown, the state of the video
    /// consultation and the elapsed time. The start and end buttons raise RequestStartVC and
    /// RequestEndVC; the panel does the work.
    /// </summary>
    public class ViomediPanelVM : BindableBase
    {
        /// <summary>
        /// Raised through ?.Invoke, so executing a command with no subscriber does nothing.
        /// </summary>
        public event EventHandler RequestStartVC;
        public event EventHandler RequestEndVC;

        private string mDoctorsName;
        private string mPatientName;
        private string mMethod;
        private string mAppointmentDateAndTimeString;
        private bool mVCHasBeenStarted;
        private bool mVCHasBeenEnded;
        private DateTime mElapsedTime;
        private string mWarningElapsedTime;
        private Brush mColorWarningElapsedTime;

        public ViomediPanelVM()
        {
            // Start only once, end only after the start.
            StartVCCommand = new CommandHandler(p => !VCHasBeenStarted, p => RequestStartVC?.Invoke(this, EventArgs.Empty));
            // Neither command changes the flags; the handler of RequestStartVC must set
            // VCHasBeenStarted, or start stays available and end stays unavailable.
            EndVCCommand = new CommandHandler(p => VCHasBeenStarted && !VCHasBeenEnded, p => RequestEndVC?.Invoke(this, EventArgs.Empty));
        }

        public ICommand StartVCCommand { get; private set; }
        public ICommand EndVCCommand { get; private set; }

        public string DoctorsName
        {
            get { return mDoctorsName; }
            // SetProperty takes the property name from the caller, so the setters need no name
            // string.
            set { SetProperty(ref mDoctorsName, value); }
        }

        public string PatientName
        {
            get { return mPatientName; }
            set { SetProperty(ref mPatientName, value); }
        }

        public string Method
        {
            get { return mMethod; }
            set { SetProperty(ref mMethod, value); }
        }

        public string AppointmentDateAndTimeString
        {
            get { return mAppointmentDateAndTimeString; }
            set { SetProperty(ref mAppointmentDateAndTimeString, value); }
        }

        public bool VCHasBeenStarted
        {
            get { return mVCHasBeenStarted; }
            set { SetProperty(ref mVCHasBeenStarted, value); }
        }

        public bool VCHasBeenEnded
        {
            get { return mVCHasBeenEnded; }
            set { SetProperty(ref mVCHasBeenEnded, value); }
        }

        /// <summary>
        /// The elapsed time as a time of day (00:01:30 after 90 seconds).
        /// </summary>
        public DateTime ElapsedTime
        {
            get { return mElapsedTime; }
            set { SetProperty(ref mElapsedTime, value); }
        }

        /// <summary>
        /// This text and its brush are only stored here; the view model never computes them from
        /// ElapsedTime.
        /// </summary>
        public string WarningElapsedTime
        {
            get { return mWarningElapsedTime; }
            set { SetProperty(ref mWarningElapsedTime, value); }
        }

        public Brush ColorWarningElapsedTime
        {
            get { return mColorWarningElapsedTime; }
            set { SetProperty(ref mColorWarningElapsedTime, value); }
        }
    }
}
