/*
 * Pushes each change in the password box into the ViomediAccountVM found in the DataContext, which
 * frmViomediAccount assigns when it is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using de.syriria.VB.Viomedi.ViewModel;
using de.syriRia.Net.ServiceCommunicator;
using de.syriRia.Settings.Viomedi;

namespace de.syriria.VB.Viomedi.View
{
    /// <summary>
    /// Interaction logic for ctlViomediAccount.xaml
    /// </summary>
    public partial class ctlViomediAccount : UserControl
    {
        public ViomediAccountVM VM { get { return this.DataContext as ViomediAccountVM; } }

        public ctlViomediAccount()
        {
            InitializeComponent();
        }

        private void passwordBox1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Requires the DataContext to be a ViomediAccountVM before the user types, since VM is
            // null otherwise; this handler is the only path by which a typed password reaches the
            // view model.
            VM.Password = passwordBox1.SecurePassword;
        }
    }
}
