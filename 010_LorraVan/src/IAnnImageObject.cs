/*
 * Exposes an image annotation to COM as a settable Picture and a Clone. The rectangle object's
 * members come through AnnRectangleObject, and IAnnHotspotObject reaches this interface through
 * its AnnImageObject property.
 */
namespace LorraVan
{
    using Leadtools;
    using Leadtools.Annotations;
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;
    using SytaRio;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650044-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnImageObject
    {
        [DispId(2)]
        AnnPicture Picture { get; set; }

        [DispId(4)]
        AnnImageObject Clone();

        [DispId(6)]
        IAnnRectangleObject AnnRectangleObject { get; }
    }
}
