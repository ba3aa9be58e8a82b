/*
 * Hosts a designer-built Infragistics combo editor and group box and adds no behaviour.
 */
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    public partial class CtlUserPointOverview : UserControl
    {
        #region [ Construction ]
        public CtlUserPointOverview()
        {
            InitializeComponent();
        }
        #endregion
    }
}
