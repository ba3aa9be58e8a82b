/*
 * Dialog for entering the account credentials. The constructor gives the embedded
 * ctlViomediAccount a fresh ViomediAccountVM. Init then creates the settings communicator and
 * copies any existing settings into that view model. OK saves the e-mail and SecureString password
 * through the communicator and closes with DialogResult true, and Cancel closes with false.
 * FromForm lets the caller read the entered values afterwards. Init must precede OK, because
 * mCommunicator is only created there.
 */
using System.Windows;
using System.Windows.Controls;
using de.syriria.VB.Controls;
using de.syriria.VB.Viomedi.ViewModel;
using de.syriRia.Net;
using de.syriRia.Net.ServiceCommunicator;
using de.syriRia.Settings.Viomedi;

namespace de.syriria.VB.Viomedi.View
{
    /// <summary>
    /// Interaction logic for frmViomediAccount.xaml
    /// </summary>
    public partial class frmViomediAccount : Window
    {
        private ViomediSettingsCommunicator mCommunicator;

        public ViomediAccountVM VM { get { return ctlViomediAccount1.DataContext as ViomediAccountVM; } }

        public frmViomediAccount()
        {
            InitializeComponent();

            // Assigned here rather than in Init so the control's password handler finds its view
            // model even before Init runs.
            ctlViomediAccount1.DataContext = new ViomediAccountVM();
        }

        public void Init(ServiceProviderWrapper spw, ViomediAccountSettings accountSettings)
        {
            InitCommunicator(spw);
            InitVM(accountSettings);
        }

        public ViomediAccountSettings FromForm()
        {
            return new ViomediAccountSettings()
            {
                EMail       = VM.EMail,
                Password    = VM.Password
            };
        }



        #region Init-Methoden

        private void InitCommunicator(ServiceProviderWrapper spw)
        {
            mCommunicator = new ViomediSettingsCommunicator();

            mCommunicator.Init(spw);
        }

        private void InitVM(ViomediAccountSettings accountSettings)
        {
            // With null settings the fields stay empty.
            if(accountSettings != null)
            {
                VM.EMail     = accountSettings.EMail;
                // The stored SecurePassword stays in the view model until the user types in the
                // password box, which replaces it.
                VM.Password  = accountSettings.Password;
            }
        }

        #endregion


        private void SaveSettings()
        {
            ViomediAccountSettings accountSettings = new ViomediAccountSettings()
            {
                EMail = VM.EMail,
                Password = VM.Password
            };

            mCommunicator.SaveSettings(accountSettings);
        }



        #region Events

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            SaveSettings();

            // DialogResult is set only after SaveSettings returns.
            this.DialogResult = true;
        }
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion        
    }
}
