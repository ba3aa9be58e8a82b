/*
 * Exposes an encrypt annotation to COM: primary and secondary pictures with their defaults, an int
 * Key, flags for key reset and key serialization, read-only state queries, and Apply, which takes
 * a viewer. The rectangle object's members are reached through AnnRectangleObject.
 */
namespace LorraVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Imaging;
    using Leadtools.Annotations;
    using Leadtools;
    using Leadtools.Codecs;
    using SytaRio;
    using RalteRex;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Runtime.Serialization.Formatters.Binary;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165003F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IAnnEncryptObject
    {
        [DispId(2)]
        AnnPicture PrimaryPicture { get; set; }

        [DispId(3)]
        AnnPicture SecondaryPicture { get; set; }

        [DispId(4)]
        int Key { get; set; }

        [DispId(5)]
        bool ResetKeyIfApplied { get; set; }

        [DispId(6)]
        bool SerializeKeyIfEncrypted { get; set; }

        [DispId(7)]
        bool Encryptor { get; set; }

        /// <summary>
        /// IsEncrypted, CanEncrypt and CanDecrypt have no setters, so a COM client can only read
        /// them.
        /// </summary>
        [DispId(8)]
        bool IsEncrypted { get; }

        [DispId(9)]
        bool CanEncrypt { get; }

        [DispId(10)]
        bool CanDecrypt { get; }

        [DispId(11)]
        AnnTransformObjectMode TransformObjectMode { get; }

        [DispId(12)]
        AnnRectangle Bounds { get; set; }

        [DispId(13)]
        int Win32ObjectId { get; }

        [DispId(14)]
        AnnPicture DefaultPrimaryPicture { get; set; }

        [DispId(15)]
        AnnPicture DefaultSecondaryPicture { get; set; }

        /// <summary>
        /// There are two separate flags, one for each picture slot, each paired with the matching
        /// Default picture above.
        /// </summary>
        [DispId(16)]
        bool UseOriginalPrimaryPicture { get; set; }

        [DispId(17)]
        bool UseOriginalSecondaryPicture { get; set; }

        [DispId(18)]
        bool SupportsFixed { get; }

        /// <summary>
        /// Has the ISerializable.GetObjectData shape: it populates the given SerializationInfo for
        /// the given StreamingContext.
        /// </summary>
        [DispId(19)]
        void GetObjectData(SerializationInfo info, StreamingContext context);

        [DispId(20)]
        AnnEncryptObject Clone();

        /// <summary>
        /// Apply takes the viewer as a SytaRio.RasterImageViewer.
        /// </summary>
        [DispId(21)]
        void Apply(SytaRio.RasterImageViewer viewer);

        [DispId(22)]
        IAnnRectangleObject AnnRectangleObject { get; }
    }
}
