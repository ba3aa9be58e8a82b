/*
 * Holds the appointment-reminder SMS options edited in the settings dialog, plus the nested
 * account view model. It raises PropertyChanged on each assignment for WPF binding.
 */
using System.ComponentModel;

namespace de.syriria.VB.SMS
{
    public class SMSSettingsViewModel : INotifyPropertyChanged
    {
        private bool mTerminErinnerungsSMSVersenden;
        private bool mNurManuell;
        private bool mAutomatisch;
        private int mTageVorTermin;
        private string mVersendeZeitpunkt;
        /// <summary>
        /// Created up front, so a fresh instance already carries an account view model that the
        /// settings control can hand to its account sub-control.
        /// </summary>
        private SMSAccountSettingsViewModel mSMSAccountSettings = new SMSAccountSettingsViewModel();

        public event PropertyChangedEventHandler PropertyChanged;

        public SMSAccountSettingsViewModel SMSAccountSettings
        {
            get { return mSMSAccountSettings; }
            set { mSMSAccountSettings = value; OnPropertyChanged("SMSAccountSettings"); }
        }

        public bool TerminErinnerungsSMSVersenden
        {
            get { return mTerminErinnerungsSMSVersenden; }
            set { mTerminErinnerungsSMSVersenden = value; OnPropertyChanged("TerminErinnerungsSMSVersenden"); }
        }

        /// <summary>
        /// NurManuell and Automatisch form a pair. The wrapper and the radio-button handlers always
        /// set them to opposite values; this class does not enforce that.
        /// </summary>
        public bool NurManuell
        {
            get { return mNurManuell; }
            set { mNurManuell = value; OnPropertyChanged("NurManuell"); }
        }

        public bool Automatisch
        {
            get { return mAutomatisch; }
            set { mAutomatisch = value; OnPropertyChanged("Automatisch"); }
        }

        public int TageVorTermin
        {
            get { return mTageVorTermin; }
            set { mTageVorTermin = value; OnPropertyChanged("TageVorTermin"); }
        }

        /// <summary>
        /// Free text of the form hour:minute. The wrapper normalizes it to two-digit "HH:mm" when
        /// saving.
        /// </summary>
        public string VersendeZeitpunkt
        {
            get { return mVersendeZeitpunkt; }
            set { mVersendeZeitpunkt = value; OnPropertyChanged("VersendeZeitpunkt"); }
        }

        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
