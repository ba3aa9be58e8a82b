/*
 * Exposes a hilite annotation to COM: its HiliteColor, Win32ObjectId, serialization data and
 * Clone. The rectangle object's members are reached through AnnRectangleObject.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;
    using SytaRio;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Leadtools.Annotations;
    using RalteRex;
    using Leadtools;
    using System.Runtime.Serialization;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650042-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnHiliteObject
    {
        [DispId(2)]
        RalteRex.RasterColor HiliteColor { get; set; }

        [DispId(3)]
        int Win32ObjectId { get; }

        /// <summary>
        /// Has the ISerializable.GetObjectData shape, populating the given SerializationInfo for
        /// the given StreamingContext.
        /// </summary>
        [DispId(4)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

        [DispId(5)]
        AnnHiliteObject Clone();

        [DispId(6)]
        IAnnRectangleObject AnnRectangleObject { get; }
    }
}
