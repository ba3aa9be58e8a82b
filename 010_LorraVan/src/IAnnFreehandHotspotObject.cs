/*
 * Exposes a freehand hotspot annotation to COM: its Picture, Win32ObjectId, serialization data and
 * Clone. The polygon object's members are reached through AnnPolygonObject.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using SytaRio;
    using RalteRex;
    using Leadtools.Annotations;
    using Leadtools;
    using System.Runtime.Serialization;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650040-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnFreehandHotspotObject
    {
        [DispId(2)]
        AnnPicture Picture { get; set; }

        [DispId(3)]
        int Win32ObjectId { get; }

        /// <summary>
        /// Has the ISerializable.GetObjectData signature.
        /// </summary>
        [DispId(4)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

        [DispId(5)]
        AnnFreehandHotspotObject Clone();

        [DispId(6)]
        IAnnPolygonObject AnnPolygonObject { get; }
    }
}
