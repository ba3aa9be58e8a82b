using System.Runtime.InteropServices;
using de.syriRia.Net;

namespace de.syriRia.MVZAdministrationClasses
{
    // Set up the delegate.
    public delegate void PraxisAuswahlEventHandler(PraxisAuswahlEventArgs e);

    // Set up the source interface.
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPraxisAuswahlEvents
    {
        /// <summary>
        /// COM event sinks bind by DispId 1, so keep it fixed when renaming the method.
        /// </summary>
        [DispId(1)]
        void PraxisAuswahlEvent(PraxisAuswahlEventArgs args);
    }
}
