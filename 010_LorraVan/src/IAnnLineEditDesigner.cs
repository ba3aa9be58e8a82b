/*
 * Exposes a line edit designer to COM: a read-only control point count, the control point location
 * members, and the edit designer's members through AnnEditDesigner.
 */
namespace LorraVan
{
    using Leadtools;
    using Leadtools.Annotations;
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;
    

    [ComVisible(true)]
    [Guid("0165001F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    
    public interface IAnnLineEditDesigner
    {
        [DispId(2)]
        int ControlPointCount { get; }

        /// <summary>
        /// Returns nothing; within this interface, locations are read through ControlPointsLocation
        /// and ControlPointsLocationCount.
        /// </summary>
        [DispId(3)]
        void GetControlPointsLocation();

        [DispId(4)]
        IAnnPointIndexProperty ControlPointsLocation { get; }

        [DispId(5)]
        int ControlPointsLocationCount { get; }

        [DispId(6)]
        IAnnEditDesigner AnnEditDesigner { get; }
    }
}
