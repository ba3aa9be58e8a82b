/*
 * Declares the late-bound COM view of an annotation edit designer: control-point, rotation,
 * hit-test and frame-pen settings, the object being edited, the Start, End and Cancel calls, and
 * the mouse handlers that drive an edit. A client reaches these members through IDispatch by the
 * dispatch ids below. It reaches the base designer's members through the AnnDesigner property
 * rather than by inheritance.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;
    using System.Drawing;
    using Leadtools.Codecs;
    using SytaRio;
    using System.Security.Permissions;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// The Guid is the interface's COM identity, and each DispId is the number a late-bound caller
    /// dispatches by. Changing either breaks clients built or cached against the old values.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165001C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnEditDesigner
    {
        [DispId(1)]
        bool MaintainAspectRatio { get; set; }

        [DispId(2)]
        IAnnControlPointIndexProperty ControlPoints { get; }

        [DispId(3)]
        AnnControlPoint RotateCenterControlPoint { get; set; }

        [DispId(4)]
        AnnControlPoint RotateGripperControlPoint { get; set; }

        [DispId(5)]
        bool UseRotateControlPoints { get; set; }

        [DispId(6)]
        int ControlPointsHitTestBuffer { get; set; }

        [DispId(7)]
        int HitTestBuffer { get; set; }

        [DispId(8)]
        AnnPen FramePen { get; set; }

        [DispId(9)]
        AnnPen RotateLinePen { get; set; }

        [DispId(10)]
        AnnObject EditObject { get; set; }

        [DispId(11)]
        int ControlPointIndex { get; }

        [DispId(12)]
        AnnEditDesignerOperation Operation { get; }

        [DispId(13)]
        string HitTestObject { get; set; }

        [DispId(14)]
        bool Rotate { get; set; }

        [DispId(15)]
        Keys RotateModifierKey { get; set; }

        [DispId(16)]
        bool HasStarted { get; }

        [DispId(17)]
        RalteRex.Rectangle EditObjectInvalidRectangle { get; }

        /// <summary>
        /// Unlike the group and line edit designers, this interface gives ControlPointCount a
        /// setter.
        /// </summary>
        [DispId(18)]
        int ControlPointCount { get; set; }

        [DispId(19)]
        AnnPoint RotateCenterControlPointLocation { get; }

        [DispId(20)]
        AnnPoint RotateGripperControlPointLocation { get; }

        [DispId(21)]
        void Cancel();

        [DispId(22)]
        void Start();

        [DispId(23)]
        void End();

        /// <summary>
        /// Returns nothing; within this interface, locations are read through ControlPointsLocation
        /// and ControlPointsLocationCount.
        /// </summary>
        [DispId(24)]
        void GetControlPointsLocation();

        /// <summary>
        /// Each mouse handler takes the fields of a WinForms MouseEventArgs (button, clicks, delta,
        /// location, x, y) as separate arguments, so a caller passes plain values rather than an
        /// event object.
        /// </summary>
        [DispId(25)]
        bool MouseDown(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(26)]
        bool MouseMove(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(27)]
        bool MouseUp(MouseButtons button, int clicks, int delta, RalteRex.Point location, int x, int y);

        [DispId(28)]
        bool DoubleClick();

        /// <summary>
        /// Events are switched one at a time by their AnnEditDesignerEventsIDs value; DisableEvent
        /// takes the same ids.
        /// </summary>
        [DispId(29)]
        void EnableEvent(AnnEditDesignerEventsIDs EventNameStringId);

        [DispId(30)]
        void DisableEvent(AnnEditDesignerEventsIDs EventNameStringId);

        [DispId(31)]
        IAnnPointIndexProperty ControlPointsLocation { get; }

        [DispId(32)]
        int ControlPointsLocationCount { get; }

        [DispId(33)]
        IAnnDesigner AnnDesigner { get; }
    }
}
