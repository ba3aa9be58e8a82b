/*
 * Configuration panel of the waiting room. It opens the waiting-area overview dialog with the
 * current view model's kernel and web settings, and it hides its configuration grid when the panel
 * becomes too short.
 */
using System.Windows;
using de.syriria.VB.WartezimmerControl.ViewModel;
using de.syriria.VB.WartebereicheAnlegen;


namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// Interaction logic for ctlWartezimmerConfig.xaml
    /// </summary>
    public partial class ctlWartezimmerConfig
    {
        private WartezimmerViewModel VM => (WartezimmerViewModel)DataContext;

        public ctlWartezimmerConfig()
        {
            InitializeComponent();

            Loaded += CtlWartezimmerConfig_Loaded;
            SizeChanged += CtlWartezimmerConfig_SizeChanged;
        }

        private void CtlWartezimmerConfig_Loaded(object sender, RoutedEventArgs e)
        {
            btnEinstellungen.IsEnabled = true;  // do not reset button. button is enabled/disabled depending on user status
        }

        private void CtlWartezimmerConfig_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var height = e.NewSize.Height;                        

            // Below 390 units the grid is collapsed and takes no layout space. For example, a
            // height of 389.5 hides it and 390 shows it.
            gridConfiguration.Visibility = (height >= 390) ? Visibility.Visible : Visibility.Collapsed;
        }


        private void BtnEinstellungen_Click(object sender, RoutedEventArgs e)
        {
            // The hosting window becomes owner of the dialog, and GetWindow returns null when this
            // control is not inside a window.
            var frmOwner = Window.GetWindow(this);
            WartebereicheAnlegenFunctions.ShowWartebereicheUebersicht(VM.Model.KernelWb, VM.Model.WebSettings, frmOwner);
        }
    }
}
