/*
 * WPF edit-SMS view whose ViewModel is simply its DataContext, cast to EditSMSViewModel, so the
 * XAML bindings read whatever view model is assigned.
 */
using System.Windows;
using System.Windows.Controls;

namespace de.syriria.VB.SMS.ctl_EditSMS.View
{
    /// <summary>
    /// Interaction logic for ctlEditSMS.xaml
    /// </summary>
    public partial class ctlEditSMS : System.Windows.Controls.UserControl
    {
        public ctlEditSMS()
        {
            InitializeComponent();
        }

        public EditSMSViewModel ViewModel
        {
            get { return (EditSMSViewModel)this.DataContext; }
            set { this.DataContext = value; }
        }
    }
}
