/*
 * Exposes a group edit designer to COM: ProportionalScaling, the control point count and
 * locations, and the edit designer's members through AnnEditDesigner.
 */
namespace LorraVan
{
    using Leadtools;
    using Leadtools.Annotations;
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    [ComVisible(true)]
    [Guid("0165001E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAnnGroupEditDesigner
    {
        [DispId(2)]
        bool ProportionalScaling { get; set; }

        /// <summary>
        /// Get-only here, while IAnnEditDesigner declares ControlPointCount with a setter.
        /// </summary>
        [DispId(3)]
        int ControlPointCount { get; }

        [DispId(4)]
        void GetControlPointsLocation();

        [DispId(5)]
        IAnnPointIndexProperty ControlPointsLocation { get; }

        [DispId(6)]
        int ControlPointsLocationCount { get; }

        [DispId(7)]
        IAnnEditDesigner AnnEditDesigner { get; }
    }
}
