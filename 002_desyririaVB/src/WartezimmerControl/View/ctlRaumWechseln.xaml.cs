/*
 * Code-behind for the room-change user control; the constructor only loads its XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// Interaction logic for ctlRaumWechseln.xaml
    /// </summary>
    public partial class ctlRaumWechseln : UserControl
    {
        /// <summary>
        /// Builds the visual tree declared in the matching XAML file.
        /// </summary>
        public ctlRaumWechseln()
        {
            InitializeComponent();
        }
    }
}
