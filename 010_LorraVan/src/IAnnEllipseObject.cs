/*
 * Exposes an ellipse annotation to COM: its Win32ObjectId and a Clone that returns the concrete
 * AnnEllipseObject. The rectangle object's members come through AnnRectangleObject rather than an
 * inherited interface.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;
    using SytaRio;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165003E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnEllipseObject
    {
        [DispId(1)]
        int Win32ObjectId { get; }

        [DispId(3)]
        AnnEllipseObject Clone();

        [DispId(4)]
        IAnnRectangleObject AnnRectangleObject { get; }
    }
}
