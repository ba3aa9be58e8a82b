/*
 * Exposes a freehand drawing designer to COM: a Spacing setting, three mouse handlers, and the
 * general draw designer's members through AnnDrawDesigner.
 */
namespace LorraVan
{
    using RalteRex;
    using System;
    using System.Runtime.InteropServices;

    using SytaRio;
    using Leadtools.Annotations;
    using Leadtools;
    using System.Windows.Forms;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650012-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnFreehandDrawDesigner
    {
        [DispId(2)]
        int Spacing { get; set; }

        /// <summary>
        /// Each handler returns a bool and takes the same arguments, in the same order, as the edit
        /// designer's mouse handlers.
        /// </summary>
        [DispId(3)]
        bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(4)]
        bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(5)]
        bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(6)]
        IAnnDrawDesigner AnnDrawDesigner { get; }
    }
}
