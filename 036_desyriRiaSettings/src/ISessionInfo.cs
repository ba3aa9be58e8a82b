/*
 * COM-visible dual interface returning a session ID as an int and a process user string.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Settings
{
    [ComVisible(true), Guid("6C36A781-7B07-42FE-BF0F-03CA55AAD716"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISessionInfo
    {
        int GetSessionID();
        string GetProcessUser();
    }
}
