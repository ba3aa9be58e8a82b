/*
 * Hosts a ctlWartebereiche1 control and passes initialization and teardown straight through to it.
 * It then exposes that control's DataContext as its own, so callers such as frmWartebereiche can
 * read the view model from the wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using de.syriria.VB.Controls;
using de.syriRia.Settings;
using de.syriria.VB.WartezimmerClasses;

namespace de.syriria.VB.WartezimmerControl.View
{
    /// <summary>
    /// Configuration wrapper for Wartebereich
    /// </summary> 
    public partial class ctlWartebereicheWrapper
    {
        public ctlWartebereicheWrapper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialization
        /// </summary> 
        public void Init(IKernelWartebereich kernelWb,
                         WebServiceSettings webSettings,
                         WartezimmerSettings settings,
                         WartezimmerSessionSettings sessionSettings,
                         ETerminalLicenceType availableLicences)
        {
            ctlWartebereiche1.Init(kernelWb, webSettings, settings, sessionSettings, availableLicences);
            // Read only after the inner Init, so the wrapper picks up whatever DataContext that
            // call leaves on the inner control.
            this.DataContext = ctlWartebereiche1.DataContext;
        }

        public void UnInit()
        {
            ctlWartebereiche1.UnInit();

        }
    }
}
