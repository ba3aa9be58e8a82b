/*
 * Code-behind for the create/edit control. Its DataContext is a WartebereichAnlegenVM. The link
 * description box is enabled only while a mapped room is selected. The route heading names the
 * waiting area and the selected room.
 */
using de.syriria.VB.WartebereicheAnlegen.ViewModel;
using System.Windows.Controls;

namespace de.syriria.VB.WartebereicheAnlegen.View {
    /// <summary>
    /// Interaction logic for ctlWartebereichAnlegen.xaml
    /// </summary>
    public partial class ctlWartebereichAnlegen : UserControl {
        private WartebereichAnlegenVM VM {
            get { return (WartebereichAnlegenVM)DataContext; }
        }

        public ctlWartebereichAnlegen() {
            InitializeComponent();
            txtRaumVerknüpfungsBeschreibung.IsEnabled = false;
        }

        //***********************************************************************
        //
        // mapped rooms
        //
        //***********************************************************************

        private void LvMappedRooms_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // A deselection or cleared list gives null here, which disables the box and resets the
            // heading.
            RaumItemVM raum = lvMappedRooms.SelectedItem == null ? null : (RaumItemVM)lvMappedRooms.SelectedItem;
            bool onj = raum != null;

            txtRaumVerknüpfungsBeschreibung.IsEnabled = onj;
            
            if (onj) {
                // VM.Name is the waiting area's name as currently typed, so the heading reflects
                // unsaved edits.
                txtWegbeschreibung.Text = "Wegbeschreibung von " + VM.Name + " nach " + raum.Name + ":";
            } else {
                txtWegbeschreibung.Text = "Wegbeschreibung:";
            }
        }

        /// <summary>
        /// Selecting in the unmapped list always disables the description box, because unmapped
        /// rooms have no link to describe.
        /// </summary>
        private void LvUnmappedRooms_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            txtRaumVerknüpfungsBeschreibung.IsEnabled = false;
        }
    }
}
