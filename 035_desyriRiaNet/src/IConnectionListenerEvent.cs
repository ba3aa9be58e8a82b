/*
 * COM dispatch event interface that hands each newly accepted connection to its client, wrapped as
 * a ServiceProviderWrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    [Guid("DA86541F-35FE-4d43-B44A-61DDA8E2EFED")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IConnectionListenerEvent
    {
        void OnNewConnection(object sender, ServiceProviderWrapper arg);
    }
}
