/*
 * Exposes to COM clients, through IDispatch late binding only, a write-only connection string and
 * a Dispose method under dispatch ids 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    /// <summary>
    /// COM-Interface für die .NET-Klasse MVZPraxen
    /// </summary>
    [GuidAttribute("0B3C5E0A-6F4B-4C1E-9D47-2A6E8C0F5B31")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IMVZPraxen
    {
        [DispId(1)]
        string ConnectionString { set; }

        [DispId(2)]
        void Dispose();
    }
}
