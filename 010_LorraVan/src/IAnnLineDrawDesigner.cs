/*
 * Exposes a line drawing designer to COM: three mouse handlers plus the general draw designer's
 * members, reached through AnnDrawDesigner. Unlike the freehand draw designer, it has no Spacing
 * setting.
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
    [Guid("01650013-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnLineDrawDesigner
    {
        /// <summary>
        /// Each handler returns a bool and takes a mouse event's fields as separate values, with
        /// the same signature the other designers use.
        /// </summary>
        [DispId(2)]
        bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(3)]
        bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(4)]
        bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(5)]
        IAnnDrawDesigner AnnDrawDesigner { get; }
    }
}
