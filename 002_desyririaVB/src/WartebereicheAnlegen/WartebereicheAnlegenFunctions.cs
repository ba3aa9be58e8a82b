/*
 * Opens the waiting-area overview window as a modal dialog: it hands the form the
 * IKernelWartebereich and web settings through Init, sets the optional owner, then blocks in
 * ShowDialog.
 */
using de.syriRia.Settings.Wartezimmer_Models;

namespace de.syriria.VB.WartebereicheAnlegen
{
    public static class WartebereicheAnlegenFunctions
    {
        public static void ShowWartebereicheUebersicht(WartezimmerClasses.IKernelWartebereich kernelWb, de.syriRia.Settings.WebServiceSettings webSettings, System.Windows.Window owner = null)
        {
            View.frmWartebereicheÜbersicht wbasu = new View.frmWartebereicheÜbersicht();
            wbasu.Init(kernelWb, webSettings);
            wbasu.Owner = owner;
            wbasu.ShowDialog();
        }
    }
}
