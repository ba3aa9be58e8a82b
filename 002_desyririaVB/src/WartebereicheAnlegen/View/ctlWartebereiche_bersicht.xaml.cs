/*
 * Code-behind for the overview control, whose DataContext is set by the owning window's Init.
 */
using System.Windows.Controls;

namespace de.syriria.VB.WartebereicheAnlegen.View {
    /// <summary>
    /// Interaction logic for ctlWartebereicheÜbersicht.xaml
    /// </summary>
    public partial class ctlWartebereicheÜbersicht : UserControl {

        public ctlWartebereicheÜbersicht() {
            InitializeComponent();
        }
    }
}
