/*
 * Exposes an ellipse control point to COM as a Clone call, with the rectangle control point's
 * members reached through AnnRectangleControlPoint instead of through inheritance.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;
    using Leadtools.Annotations;
    using Leadtools;
    using System.Windows.Forms;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650028-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnEllipseControlPoint
    {
        [DispId(2)]
        AnnEllipseControlPoint Clone();

        [DispId(3)]
        IAnnRectangleControlPoint AnnRectangleControlPoint { get; }
    }
}
