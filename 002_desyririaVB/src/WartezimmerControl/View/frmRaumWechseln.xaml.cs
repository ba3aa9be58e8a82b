using de.syriria.VB.WartezimmerControl.ViewModel;
using System.Windows;

namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// Interaction logic for frmRaumWechseln.xaml
    /// </summary> 
    public partial class frmRaumWechseln
    {
        public frmRaumWechseln()
        {
            InitializeComponent();
        }

        /// <summary>
        /// initialization
        /// </summary>
        /// <param name="raumWechselnViewModel"></param> 
        public void Init(RaumWechselnViewModel raumWechselnViewModel)
        {
            // Call before showing the window so the bindings resolve against this view model.
            DataContext = raumWechselnViewModel;
        }

        /// <summary>
        /// Button Click Event
        /// </summary>
        private void BtnChangeRoom_Click(object sender, RoutedEventArgs e)
        {
            // A true DialogResult tells the ShowDialog caller to apply the change. Setting it
            // requires the window to have been opened with ShowDialog.
            DialogResult = true;
            Close();
        }
    }
}
