/*
 * Holds the SMS account credentials and the queried credit balances for binding, and exposes a
 * command to requery the balance. The command does not query by itself.
 * CanRequeryRemainingSmsRequested lets a listener fill in whether a query may start, and
 * RequeryRemainingSmsRequested asks the listener to start one. The listener later writes the
 * results back through the RemainingCredits properties and the error property.
 */
using System;
using System.ComponentModel;
using System.Security;
using de.syriRia.Settings;
using System.Windows.Input;
using de.syriria.VB.CommandHandlerObjects;

namespace de.syriria.VB.SMS
{
    public class SMSAccountSettingsViewModel : INotifyPropertyChanged
    {
        private string mUser;
        /// <summary>
        /// Filled from the password box as a SecureString. PasswordPlain turns it into a plain
        /// string when it has to be checked or encrypted.
        /// </summary>
        private SecureString mPassword;
        private string mRefNumber;
        private int mRemainingCreditsTotal;
        private int mRemainingCreditsShared;
        private int mRemainingCreditsPrivate;
        private ICommand mRequeryRemainingSMSCommand;
        private string mQueryRemainingSmsError;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<CanRequeryRemainingSmsEventArgs> CanRequeryRemainingSmsRequested;
        public event EventHandler RequeryRemainingSmsRequested;

        public SMSAccountSettingsViewModel()
        {
            // Builds the command from the two private methods at the end of the class. The first
            // answers whether a requery may run, and the second triggers it.
            RequeryRemainingSMSCommand = new CommandHandler(CanRequeryRemainingSms, RequeryRemainingSms);
        }

        public string User
        {
            get { return mUser; }
            set
            {
                mUser = value;
                OnPropertyChanged("User");
            }
        }

        public SecureString Password
        {
            get { return mPassword; }
            set
            {
                mPassword = value;
                OnPropertyChanged("Password");
            }
        }

        /// <summary>
        /// Assigned in the constructor. The setter raises no change notification, so bindings would
        /// not see a later replacement.
        /// </summary>
        public ICommand RequeryRemainingSMSCommand
        {
            get { return mRequeryRemainingSMSCommand; }
            set { mRequeryRemainingSMSCommand = value; }
        }

        public string RefNumber
        {
            get { return mRefNumber; }
            set
            {
                mRefNumber = value;
                OnPropertyChanged("RefNumber");
            }
        }

        public int RemainingCreditsTotal
        {
            get { return mRemainingCreditsTotal; }
            set
            {
                mRemainingCreditsTotal = value;
                OnPropertyChanged("RemainingCreditsTotal");
            }
        }

        public int RemainingCreditsShared
        {
            get { return mRemainingCreditsShared; }
            set
            {
                mRemainingCreditsShared = value;
                OnPropertyChanged("RemainingCreditsShared");
            }
        }

        public int RemainingCreditsPrivate
        {
            get { return mRemainingCreditsPrivate; }
            set
            {
                mRemainingCreditsPrivate = value;
                OnPropertyChanged("RemainingCreditsPrivate");
            }
        }

        /// <summary>
        /// Holds the last query error text. The wrapper sets an empty string when a query is reset
        /// or succeeds.
        /// </summary>
        public string QueryRemainingSmsError
        {
            get { return mQueryRemainingSmsError; }
            set
            {
                mQueryRemainingSmsError = value;
                OnPropertyChanged("QueryRemainingSmsError");
            }
        }

        public string PasswordPlain
        {
            get { return Password.ToUnsecureString(); }
        }

        private bool HasUser
        {
            get { return !string.IsNullOrEmpty(User); }
        }

        public object SMSAccountSettings { get; internal set; }

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private bool CanRequeryRemainingSms(object parameter)
        {
            // Creates a new args object for each check, so the answer is whatever the subscribed
            // handlers set on it this time. With no subscriber, the args' own default is returned.
            CanRequeryRemainingSmsEventArgs args = new CanRequeryRemainingSmsEventArgs();

            if (CanRequeryRemainingSmsRequested != null)
            {
                CanRequeryRemainingSmsRequested(this, args);
            }

            return args.CanRequery;
        }

        private void RequeryRemainingSms(object parameter)
        {
            // Without a subscriber this does nothing, so no query is started.
            if (RequeryRemainingSmsRequested != null)
            {
                RequeryRemainingSmsRequested(this, EventArgs.Empty);
            }
        }

    }
}
