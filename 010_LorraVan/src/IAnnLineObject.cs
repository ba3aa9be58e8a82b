/*
 * Exposes a line annotation to COM: settable start and end AnnPoints, Win32ObjectId, Clone,
 * rotation-point and original-location calls, and the generic object's members through AnnObject.
 */
namespace LorraVan
{
    using Leadtools;
    using Leadtools.Annotations;
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;
    
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650045-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnLineObject 
    {
        [DispId(2)]
        AnnPoint StartPoint { get; set; }

        [DispId(3)]
        AnnPoint EndPoint { get; set; }

        [DispId(4)]
        int Win32ObjectId { get; }

        [DispId(6)]
        AnnLineObject Clone();

        /// <summary>
        /// ResetRotatePoints, SaveOriginalLocation, RestoreOriginalLocation and
        /// CalculateRotateAngle share their names and signatures with IAnnGroupObject's, so a
        /// client calls them the same way on either interface.
        /// </summary>
        [DispId(8)]
        void ResetRotatePoints();

        [DispId(9)]
        void SaveOriginalLocation();

        [DispId(10)]
        void RestoreOriginalLocation();

        [DispId(11)]
        float CalculateRotateAngle();

        [DispId(12)]
        IAnnObject AnnObject { get; }
    }
}
