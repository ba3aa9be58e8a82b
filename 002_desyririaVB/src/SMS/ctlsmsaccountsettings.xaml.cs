/*
 * Code-behind for the WPF account settings view. It binds to an SMSAccountSettingsViewModel,
 * copies the password box into it and relays the view model's requery events up to its parent
 * control. Query results arrive through SetRemainingSMS, which writes them into the view model on
 * the control's dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using de.syriRia.Settings.Esendex;
using Application = System.Windows.Application;
using UserControl = System.Windows.Controls.UserControl;

namespace de.syriria.VB.SMS
{
    /// <summary>
    /// Interaction logic for ctlSMSAccountSettings.xaml
    /// </summary>
    public partial class ctlSMSAccountSettings : UserControl
    {
        public event EventHandler<CanRequeryRemainingSmsEventArgs> CanRequeryRemainingSmsRequested;
        public event EventHandler RequeryRemainingSmsRequested;

        public ctlSMSAccountSettings()
            : base()
        {
            this.InitializeComponent();
        }

        public SMSAccountSettingsViewModel ViewModel
        {
            // Null until InitViewModel sets the DataContext, and also null if the DataContext
            // holds another type.
            get { return this.DataContext as SMSAccountSettingsViewModel; }
        }

        public void InitViewModel(SMSAccountSettingsViewModel vm)
        {
            // DataContext is set before subscribing, because the subscriptions go through the
            // ViewModel property, which reads it back.
            this.DataContext = vm;
            ViewModel.CanRequeryRemainingSmsRequested +=
                new EventHandler<CanRequeryRemainingSmsEventArgs>(ViewModel_CanRequeryRemainingSmsRequested);
            ViewModel.RequeryRemainingSmsRequested +=
                new EventHandler(ViewModel_RequeryRemainingSmsRequested);
        }

        /// <summary>
        /// Setzt die im KAP angeforderten Werte für den aktuellen und verbrauchten
        /// Bestand von SMS.
        /// </summary>
        public void SetRemainingSMS(RemainingEsendexCreditsInfo info,
            string error)
        {
            // The numbers are read out before queuing, so the lambdas capture plain values. A null
            // info shows as zero in all three fields.
            int creditsTotal = info == null ? 0 : info.CreditsTotal;
            int creditsShared = info == null ? 0 : info.CreditsShared;
            int creditsPrivate = info == null ? 0 : info.CreditsPrivate;
            // BeginInvoke queues each assignment on the control's dispatcher thread, so the
            // setters and their PropertyChanged run there whichever thread calls this.
            Dispatcher.BeginInvoke(new Action(() => ViewModel.QueryRemainingSmsError = error));
            Dispatcher.BeginInvoke(new Action(() => ViewModel.RemainingCreditsTotal = creditsTotal));
            Dispatcher.BeginInvoke(new Action(() => ViewModel.RemainingCreditsShared = creditsShared));
            Dispatcher.BeginInvoke(new Action(() => ViewModel.RemainingCreditsPrivate = creditsPrivate));
        }

        private void PwdBoxSMSAccount_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Each change replaces the view model's password with the box's SecurePassword.
            ViewModel.Password = this.PwdBoxSMSAccount.SecurePassword;
        }

        private void ViewModel_RequeryRemainingSmsRequested(object sender, EventArgs e)
        {
            OnRequeryRemainingSmsRequested(sender, e);
        }

        protected void OnRequeryRemainingSmsRequested(object sender, EventArgs e)
        {
            if (RequeryRemainingSmsRequested != null)
            {
                RequeryRemainingSmsRequested(sender, e);
            }
        }

        private void ViewModel_CanRequeryRemainingSmsRequested(object sender,
            CanRequeryRemainingSmsEventArgs e)
        {
            // Passes the same args object on, so a CanRequery value set further up is read back by
            // the view model.
            CanRequeryRemainingSmsRequested(sender, e);
        }

        private void LnkRequeryRemainingSmsError_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(ViewModel.QueryRemainingSmsError,
                "MEDorganizer SMS-Account",
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }
    }
}
