/*
 * Modal dialog for defining a waiting area. The caller reads ShowDialog's result, which is true
 * after OK and false after Cancel.
 */
using de.syriria.VB.WartebereicheAnlegen.ViewModel;
using System.Windows;

namespace de.syriria.VB.WartebereicheAnlegen.View {
    /// <summary>
    /// Interaction logic for frmWartebereichDefinieren.xaml
    /// </summary>
    public partial class frmWartebereichDefinieren : Window{

        public FrmWartebereichAnlegenVM VM {
            get { return (FrmWartebereichAnlegenVM)DataContext; }
            // Setting the view model also passes its nested WartebereichAnlegenVM to the embedded
            // control, so the property must be set before showing the dialog.
            set {
                DataContext = value;
                ctlWartebereichAnlegen1.DataContext = VM.WartebereichAnlegenVM;
            }
        }

        public frmWartebereichDefinieren() {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e) {
            DialogResult = true;
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
            Close();
        }
    }
}
