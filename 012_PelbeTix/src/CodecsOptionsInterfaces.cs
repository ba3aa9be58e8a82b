/*
 * Declares IDispatch-only COM interfaces for codec option classes, with GUIDs running
 * consecutively from 016500F0 to 016500FC. There are two shapes. Format interfaces expose get-only
 * Load and Save properties that return the concrete option classes. Leaf interfaces carry the
 * settable values themselves. Because every interface is InterfaceIsIDispatch, COM clients bind
 * late by DispId, which restarts at 1 in each interface, so renumbering a member changes what
 * callers holding the old number reach.
 */
namespace PelbeTix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The dispatch interfaces of the option classes in PelbeTix.OptionsEcwToJpeg2000.cs and PelbeTix16.cs (ECW, EPS, FPX, GIF, JBIG, JBIG2,
    /// JPEG 2000, TXT, WMF, XPS), each written from the members its class implements.
    /// </summary>
    [Guid("016500F0-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsEcwSaveOptions
    {
        /// <summary>
        /// QualityFactor is a plain int; this interface enforces no range on it.
        /// </summary>
        [DispId(1)]
        int QualityFactor { get; set; }
    }

    [Guid("016500F1-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsEpsLoadOptions
    {
        /// <summary>
        /// As an IDispatch member, this bool crosses COM as a VARIANT_BOOL.
        /// </summary>
        [DispId(1)]
        bool ForceThumbnail { get; set; }
    }

    [Guid("016500F2-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsEpsOptions
    {
        /// <summary>
        /// Get-only: COM clients can change settings on the returned object but cannot replace it
        /// through this interface.
        /// </summary>
        [DispId(1)]
        CodecsEpsLoadOptions Load { get; }
    }

    [Guid("016500F3-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsFpxLoadOptions
    {
        /// <summary>
        /// Resolution is the RalteRex.Size struct passed by value, so setting it replaces the whole
        /// size at once; ICodecsJbigLoadOptions and ICodecsXpsLoadOptions declare the same
        /// property.
        /// </summary>
        [DispId(1)]
        RalteRex.Size Resolution { get; set; }
    }

    [Guid("016500F4-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsFpxOptions
    {
        [DispId(1)]
        CodecsFpxLoadOptions Load { get; }
    }

    [Guid("016500F5-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsGifLoadOptions
    {
        [DispId(1)]
        int AnimationLoop { get; set; }
    }

    [Guid("016500F6-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsGifOptions
    {
        /// <summary>
        /// Save is DispId 1 and Load is 2, the same order as in ICodecsJpeg2000Options.
        /// </summary>
        [DispId(1)]
        CodecsGifSaveOptions Save { get; }
        [DispId(2)]
        CodecsGifLoadOptions Load { get; }
    }

    [Guid("016500F7-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsJbig2Options
    {
        /// <summary>
        /// Only Save is declared; this interface has no Load property.
        /// </summary>
        [DispId(1)]
        CodecsJbig2SaveOptions Save { get; }
    }

    [Guid("016500F8-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsJbigLoadOptions
    {
        [DispId(1)]
        RalteRex.Size Resolution { get; set; }
    }

    [Guid("016500F9-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsJpeg2000Options
    {
        [DispId(1)]
        CodecsJpeg2000SaveOptions Save { get; }
        [DispId(2)]
        CodecsJpeg2000LoadOptions Load { get; }
    }

    [Guid("016500FA-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsTxtOptions
    {
        /// <summary>
        /// Only Load is declared, as in ICodecsWmfOptions.
        /// </summary>
        [DispId(1)]
        CodecsTxtLoadOptions Load { get; }
    }

    [Guid("016500FB-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsWmfOptions
    {
        [DispId(1)]
        CodecsWmfLoadOptions Load { get; }
    }

    [Guid("016500FC-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsXpsLoadOptions
    {
        [DispId(1)]
        RalteRex.Size Resolution { get; set; }
    }
}
