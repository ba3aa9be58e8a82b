/*
 * Exposes a hotspot annotation to COM: its Picture with a DefaultPicture and a UseOriginalPicture
 * flag, Win32ObjectId, serialization data and Clone. Unlike the freehand hotspot, its base members
 * come from an image object, reached through AnnImageObject.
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
    [Guid("01650043-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnHotspotObject
    {
        [DispId(2)]
        AnnPicture Picture { get; set; }

        [DispId(3)]
        int Win32ObjectId { get; }

        [DispId(4)]
        AnnPicture DefaultPicture { get; set; }

        [DispId(5)]
        bool UseOriginalPicture { get; set; }

        /// <summary>
        /// Has the ISerializable.GetObjectData signature.
        /// </summary>
        [DispId(6)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

        [DispId(7)]
        AnnHotspotObject Clone();

        [DispId(8)]
        IAnnImageObject AnnImageObject { get; }
    }
}
