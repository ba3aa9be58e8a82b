/*
 * Code-behind for the WPF SMS settings view, which contains the account settings control. It
 * passes the nested account view model down to that control. It relays the control's two requery
 * events up unchanged to whoever hosts this view, and forwards balance results down to it. It also
 * keeps the manual and automatic radio options exclusive in the view model.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using de.syriRia.Settings.Esendex;

namespace de.syriria.VB.SMS
{
    /// <summary>
    /// Interaction logic for ctlSMSSettings.xaml
    /// </summary>
    public partial class ctlSMSSettings : System.Windows.Controls.UserControl
    {
        public event EventHandler<CanRequeryRemainingSmsEventArgs> CanRequeryRemainingSmsRequested;
        public event EventHandler RequeryRemainingSmsRequested;

        public ctlSMSSettings()
            : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates ctlSmsAccountSettings1.
            RegisterAccountSettingsEvents();
        }

        private void RegisterAccountSettingsEvents()
        {
            ctlSmsAccountSettings1.CanRequeryRemainingSmsRequested +=
                new EventHandler<CanRequeryRemainingSmsEventArgs>(CtlSmsAccountSettings1_CanRequeryRemainingSmsRequested);
            ctlSmsAccountSettings1.RequeryRemainingSmsRequested +=
                new EventHandler(CtlSmsAccountSettings1_RequeryRemainingSmsRequested);
        }

        private void CtlSmsAccountSettings1_RequeryRemainingSmsRequested(object sender, EventArgs e)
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

        private void CtlSmsAccountSettings1_CanRequeryRemainingSmsRequested(object sender,
            CanRequeryRemainingSmsEventArgs e)
        {
            // The args object travels unchanged, so the answer set by this control's subscriber
            // reaches the view model that created it.
            OnCanRequeryRemainingSmsRequested(sender, e);
        }

        protected void OnCanRequeryRemainingSmsRequested(object sender, CanRequeryRemainingSmsEventArgs e)
        {
            if (CanRequeryRemainingSmsRequested != null)
            {
                CanRequeryRemainingSmsRequested(sender, e);
            }
        }

        /// <summary>
        /// Reads the reminder flag from the view model, and the wrapper exposes it to its host.
        /// </summary>
        public bool SMSErinnerungVersenden
        {
            get { return ViewModel.TerminErinnerungsSMSVersenden; }
        }

        public SMSSettingsViewModel ViewModel
        {
            // The hard cast throws if DataContext holds another type; a null DataContext stays
            // null.
            get { return (SMSSettingsViewModel)DataContext; }
            private set { DataContext = value; }
        }

        /// <summary>
        /// The settings view model goes into DataContext first. Its nested account view model then
        /// goes to the sub-control, which subscribes to that view model's events.
        /// </summary>
        public void InitViewModel(SMSSettingsViewModel vm)
        {
            ViewModel = vm;
            ctlSmsAccountSettings1.InitViewModel(vm.SMSAccountSettings);
        }

        /// <summary>
        /// Setzt die im KAP angeforderten Werte für den aktuellen und verbrauchten
        /// Bestand von SMS.
        /// </summary>
        public void SetRemainingSMS(RemainingEsendexCreditsInfo info,
            string error)
        {
            ctlSmsAccountSettings1.SetRemainingSMS(info, error);
        }

        private void rbAutomatisch_Checked(object sender, RoutedEventArgs e)
        {
            // Returns without any change while no view model is set yet.
            if (ViewModel == null)
            {
                return;
            }

            bool isChecked = ((RadioButton)sender).IsChecked.GetValueOrDefault();

            // Only the newly checked button acts. Automatisch and NurManuell are set to opposite
            // values, so the two flags stay consistent.
            if (isChecked)
            {
                ViewModel.Automatisch = true;
                ViewModel.NurManuell = false;
            }
        }

        private void rbNurManuell_Checked(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            bool isChecked = ((RadioButton)sender).IsChecked.GetValueOrDefault();

            if (isChecked)
            {
                ViewModel.Automatisch = false;
                ViewModel.NurManuell = true;
            }
        }
    }
}
