using de.syriRia.ServiceProviderCore.Controls;

namespace de.syriRia.MOBridgeService
{
    /// <summary>
    /// The bridge service's window (-app): the service core's log window under the service's name.
    /// </summary>
    public class FrmServerMain : BaseServiceGUI
    {
        public FrmServerMain()
        {
            Text = "MO Bridge Service";
        }
    }
}
