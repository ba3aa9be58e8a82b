/*
 * Declares COM-visible interfaces for image codec settings and image info, so COM clients can read
 * and set load, save and per-format options by DispId. Every interface except the PSD layer index
 * property is IDispatch-only, so clients bind each member by name or DispId at run time and never
 * through a vtable. Container interfaces such as ICodecsOptions, ICodecsJpegOptions,
 * ICodecsPdfOptions and ICodecsPngOptions expose getter-only properties that return Save and Load
 * option objects. A client walks from the root options down to a format's flags and edits the
 * objects it gets back. Every declaration here is an interface, so each one is a contract defined
 * only by its Guid and DispIds.
 */
namespace PelbeTix
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Leadtools;
    using Leadtools.Codecs;

    #region Unmanaged interfaces

    /// <summary>
    /// The Guid is the interface identity that COM clients bind to. Changing it, or any DispId in
    /// this file, breaks callers already built against it. With InterfaceIsIDispatch, calls arrive
    /// through Invoke carrying the DispId, so the order of declaration does not matter to clients.
    /// All three flags here are read-only.
    /// </summary>
    [Guid("01650080-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
    public interface ICodecsJpegImageInfo
    {
        [DispId(1)]
        bool HasStamp { get; }
        [DispId(2)]
        bool IsLossless { get; }
        [DispId(3)]
        bool IsProgressive { get; }
    }

    /// <summary>
    /// All six members are read-write bool properties with DispIds 1 to 6. Each DispId is distinct,
    /// which lets Invoke route each call to a single property.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0165009B-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsJpegLoadOptions
    {
        [DispId(1)]
        bool UseFastConversion { get; set; }
        [DispId(2)]
        bool ForceRgbFile { get; set; }
        [DispId(3)]
        bool UseBadJpegPredictor { get; set; }
        [DispId(4)]
        bool ForceCieLab { get; set; }
        [DispId(5)]
        bool DisableP3 { get; set; }
        [DispId(6)]
        bool DisableMmx { get; set; }
    }

    /// <summary>
    /// Save and Load have getters only, so through this interface a client cannot replace either
    /// object. It can only change settings on the instances returned.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01650099-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsJpegOptions
    {
        [DispId(1)]
        CodecsJpegSaveOptions Save { get; }
        [DispId(2)]
        CodecsJpegLoadOptions Load { get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0165009A-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsJpegSaveOptions
    {
        [DispId(1)]
        int Passes { get; set; }
        [DispId(2)]
        bool DisableP3 { get; set; }
        [DispId(3)]
        bool SaveOldJtif { get; set; }
        [DispId(4)]
        bool DisableMmx { get; set; }
        [DispId(5)]
        int StampBitsPerPixel { get; set; }
        [DispId(6)]
        int StampHeight { get; set; }
        [DispId(7)]
        int StampWidth { get; set; }
        [DispId(8)]
        bool SaveWithoutTimestamp { get; set; }
        [DispId(9)]
        bool FixedPaletteStamp { get; set; }
        [DispId(10)]
        bool SaveWithStamp { get; set; }
        [DispId(11)]
        bool JpegStamp { get; set; }
        [DispId(12)]
        bool YccStamp { get; set; }
        /// <summary>
        /// CmpQualityFactorPredefined and QualityFactor are separate DispIds, 13 and 14. Nothing in
        /// this contract ties the one to the other.
        /// </summary>
        [DispId(13)]
        CodecsCmpQualityFactorPredefined CmpQualityFactorPredefined { get; set; }
        [DispId(14)]
        int QualityFactor { get; set; }
    }

    /// <summary>
    /// NoDiskMemory/DiskMemory and NoTiledMemory/TiledMemory are independent read-write properties
    /// at this level, with DispIds 1 to 4. Nothing in the contract stops a client from setting both
    /// members of a pair.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01650088-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsLoadOptions
    {
        [DispId(1)]
        bool NoDiskMemory { get; set; }
        [DispId(2)]
        bool DiskMemory { get; set; }
        [DispId(3)]
        bool NoTiledMemory { get; set; }
        [DispId(4)]
        bool TiledMemory { get; set; }
        [DispId(5)]
        bool SuperCompressed { get; set; }
        [DispId(6)]
        bool Compressed { get; set; }
        [DispId(7)]
        bool NoInterlace { get; set; }
        [DispId(8)]
        bool FixedPalette { get; set; }
        [DispId(9)]
        bool Signed { get; set; }
        [DispId(10)]
        bool Rotated { get; set; }
        [DispId(11)]
        int Passes { get; set; }
        [DispId(12)]
        int YResolution { get; set; }
        [DispId(13)]
        int XResolution { get; set; }
        /// <summary>
        /// Format uses RalteRex.RasterImageFormat, the same type as the Format member of
        /// ICodecsStartDecompressOptions.
        /// </summary>
        [DispId(14)]
        RalteRex.RasterImageFormat Format { get; set; }
        [DispId(15)]
        bool StoreDataInImage { get; set; }
        /// <summary>
        /// 0x10 is 16, which continues the decimal run that ends at 15. The next two, 0x11 and
        /// 0x12, are 17 and 18.
        /// </summary>
        [DispId(0x10)]
        bool AllocateImage { get; set; }
        [DispId(0x11)]
        bool Markers { get; set; }
        /// <summary>
        /// Reset is a method, not a property, so late-bound clients invoke it as a method call
        /// under DispId 18.
        /// </summary>
        [DispId(0x12)]
        void Reset();
    }

    /// <summary>
    /// Every per-format member is a getter that returns a concrete options class. A client reaches
    /// it by a property get and then edits it in place.
    /// </summary>
    [Guid("01650086-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsOptions
    {
        [DispId(2)]
        CodecsTxtOptions Txt { get; }
        [DispId(3)]
        CodecsWmfOptions Wmf { get; }
        [DispId(4)]
        CodecsSidOptions Sid { get; }
        [DispId(5)]
        CodecsTiffOptions Tiff { get; }
        [DispId(6)]
        CodecsRtfOptions Rtf { get; }
        [DispId(7)]
        CodecsRawOptions Raw { get; }
        [DispId(8)]
        CodecsPtokaOptions Ptoka { get; }
        [DispId(9)]
        CodecsPngOptions Png { get; }
        [DispId(10)]
        CodecsPdfOptions Pdf { get; }
        [DispId(11)]
        CodecsPcdOptions Pcd { get; }
        [DispId(12)]
        CodecsJpeg2000Options Jpeg2000 { get; }
        [DispId(13)]
        CodecsJpegOptions Jpeg { get; }
        [DispId(14)]
        CodecsJbig2Options Jbig2 { get; }
        [DispId(15)]
        CodecsJbigOptions Jbig { get; }
        [DispId(0x10)]
        CodecsGifOptions Gif { get; }
        [DispId(0x11)]
        CodecsFpxOptions Fpx { get; }
        [DispId(0x12)]
        CodecsEpsOptions Eps { get; }
        [DispId(0x13)]
        CodecsEcwOptions Ecw { get; }
        /// <summary>
        /// DispId 20 sits between 0x13 (19) and 0x15 (21). The ids therefore run without a gap from
        /// 2 to 0x19 (25), even though the notation switches between hex and decimal.
        /// </summary>
        [DispId(20)]
        CodecsAbcOptions Abc { get; }
        [DispId(0x15)]
        CodecsXpsOptions Xps { get; }
        [DispId(0x16)]
        CodecsSaveOptions Save { get; }
        [DispId(0x17)]
        CodecsLoadOptions Load { get; }
        /// <summary>
        /// Clone returns the class type CodecsOptions rather than this interface.
        /// </summary>
        [DispId(0x18)]
        CodecsOptions Clone();
        /// <summary>
        /// Dispose is an ordinary dispatch method with DispId 0x19 (25), so a COM client must call
        /// it explicitly by that id.
        /// </summary>
        [DispId(0x19)]
        void Dispose();
    }


    /// <summary>
    /// Through this interface a client can read FileName, PageNumber and the Info flag but cannot
    /// write them. It can write only Image and the width, height and resolution values.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01650074-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsOverlayData
    {
        [DispId(2)]
        RalteRex.RasterImage Image { get; set; }
        [DispId(3)]
        int InfoYResolution { get; set; }
        [DispId(4)]
        int InfoXResolution { get; set; }
        [DispId(5)]
        int InfoHeight { get; set; }
        [DispId(6)]
        int InfoWidth { get; set; }
        [DispId(7)]
        bool Info { get; }
        [DispId(8)]
        int PageNumber { get; }
        [DispId(9)]
        string FileName { get; }
    }

    [Guid("0165009D-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsPcdLoadOptions
    {
        /// <summary>
        /// Resolution is a RalteRex.Size here, whereas the Ptoka load options hold Resolution as a
        /// single int.
        /// </summary>
        [DispId(1)]
        RalteRex.Size Resolution { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("0165009C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsPcdOptions
    {
        [DispId(1)]
        CodecsPcdLoadOptions Load { get; }
    }

    [ComVisible(true), Guid("016500A0-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsPdfLoadOptions
    {
        [DispId(1)]
        bool DisableCieColors { get; set; }
        [DispId(2)]
        bool DisableCropping { get; set; }
        /// <summary>
        /// Password is a string property that clients can both set and read back through Invoke.
        /// </summary>
        [DispId(3)]
        string Password { get; set; }
        [DispId(4)]
        int GraphicsAlpha { get; set; }
        [DispId(5)]
        int TextAlpha { get; set; }
        [DispId(6)]
        int DisplayDepth { get; set; }
        [DispId(7)]
        int YResolution { get; set; }
        [DispId(8)]
        int XResolution { get; set; }
        [DispId(9)]
        bool UseLibFonts { get; set; }
    }


    [ComVisible(true), Guid("0165009E-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsPdfOptions
    {
        /// <summary>
        /// IsEngineInstalled is read-only while InitialPath is read-write. Save and Load follow the
        /// same getter-only pattern as the other containers.
        /// </summary>
        [DispId(1)]
        bool IsEngineInstalled { get; }
        [DispId(2)]
        string InitialPath { get; set; }
        [DispId(3)]
        CodecsPdfSaveOptions Save { get; }
        [DispId(4)]
        CodecsPdfLoadOptions Load { get; }
    }

    /// <summary>
    /// The permission flags, Use128BitEncryption and the two password strings are all separate
    /// read-write members. This contract states no dependency between them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0165009F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsPdfSaveOptions
    {
        [DispId(1)]
        bool UseImageResolution { get; set; }
        [DispId(2)]
        bool LowMemoryUsage { get; set; }
        [DispId(3)]
        CodecsPdfTextEncoding TextEncoding { get; set; }
        [DispId(4)]
        bool AssembleDocument { get; set; }
        [DispId(5)]
        bool FillForm { get; set; }
        [DispId(6)]
        bool ModifyAnnotation { get; set; }
        [DispId(7)]
        bool ExtractTextGraphics { get; set; }
        [DispId(8)]
        bool ExtractText { get; set; }
        [DispId(9)]
        bool ModifyDocument { get; set; }
        [DispId(10)]
        bool PrintFaithful { get; set; }
        [DispId(11)]
        bool PrintDocument { get; set; }
        [DispId(12)]
        bool Use128BitEncryption { get; set; }
        [DispId(13)]
        string OwnerPassword { get; set; }
        [DispId(14)]
        string UserPassword { get; set; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016500A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsPngLoadOptions
    {
        /// <summary>
        /// GetTrnsChunk and SetTrnsChunk take no arguments and return nothing. Through this
        /// interface, the only data members next to them are AlphaTranformChunk, a read-only
        /// RalteRex.IByteIndexProperty, and the read-write AlphaTranformChunkCount.
        /// </summary>
        [DispId(1)]
        void GetTrnsChunk();
        [DispId(2)]
        void SetTrnsChunk();
        [DispId(3)]
        RalteRex.IByteIndexProperty AlphaTranformChunk { get; }
        [DispId(4)]
        int AlphaTranformChunkCount { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("016500A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsPngOptions
    {
        [DispId(1)]
        CodecsPngSaveOptions Save { get; }
        [DispId(2)]
        CodecsPngLoadOptions Load { get; }
    }

    [Guid("016500A2-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsPngSaveOptions
    {
        /// <summary>
        /// The contract gives QualityFactor only its int type and states no range.
        /// </summary>
        [DispId(1)]
        int QualityFactor { get; set; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01650081-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsPsdImageInfo
    {
        /// <summary>
        /// Layers is a read-only int.
        /// </summary>
        [DispId(1)]
        int Layers { get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("01650077-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsPsdLayerInfo
    {
        [DispId(2)]
        string Name { get; set; }
        [DispId(3)]
        RalteRex.RasterImage MaskImage { get; set; }
        [DispId(4)]
        bool LoadMaskImage { get; set; }
        /// <summary>
        /// Clipping and Opacity are byte properties, so through this interface they can hold only 0
        /// to 255. Top and Left are ints, so they are not limited to that range.
        /// </summary>
        [DispId(5)]
        byte Clipping { get; set; }
        [DispId(6)]
        byte Opacity { get; set; }
        [DispId(7)]
        int Top { get; set; }
        [DispId(8)]
        int Left { get; set; }
        /// <summary>
        /// BlendModeKey follows the same pattern as the PNG chunk: argument-less Get and Set
        /// methods, a read-only byte index property and a writable count.
        /// </summary>
        [DispId(9)]
        void GetBlendModeKey();
        [DispId(10)]
        void SetBlendModeKey();
        [DispId(11)]
        RalteRex.IByteIndexProperty BlendModeKey { get; }
        [DispId(12)]
        int BlendModeKeyCount { get; set; }
    }

    /// <summary>
    /// This is the one dual interface, so clients may call it through the vtable as well as through
    /// IDispatch. Because of that, the declaration order of its members also fixes the vtable
    /// slots, and reordering them breaks early-bound callers.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("01650231-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsPsdLayerInfoIndexProperty
    {
        /// <summary>
        /// The indexer reaches COM as a property that takes an int argument, under DispId 1.
        /// </summary>
        [DispId(1)]
        CodecsPsdLayerInfo this[int Index] { get; set; }
        /// <summary>
        /// Both copy methods take their array by ref, so the callee may assign a different array to
        /// the caller's variable.
        /// </summary>
        [DispId(2)]
        void CopyFrom(ref CodecsPsdLayerInfo[] source, int sourceIndex, int destinationIndex, int length);
        /// <summary>
        /// CopyTo's array holds ICodecsPsdLayerInfo elements, while CopyFrom's holds the class
        /// CodecsPsdLayerInfo. Callers therefore pass arrays of different element types in each
        /// direction.
        /// </summary>
        [DispId(3)]
        void CopyTo(ref ICodecsPsdLayerInfo[] destination, int sourceIndex, int destinationIndex, int length);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016500A5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsPtokaLoadOptions
    {
        /// <summary>
        /// Resolution is a single int here, unlike the RalteRex.Size used by the PCD and SID load
        /// options.
        /// </summary>
        [DispId(1)]
        int Resolution { get; set; }
    }

    [Guid("016500A4-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
    public interface ICodecsPtokaOptions
    {
        [DispId(1)]
        CodecsPtokaLoadOptions Load { get; }
    }

    /// <summary>
    /// The raw container exposes only a Save branch and has no Load member.
    /// </summary>
    [Guid("016500A6-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
    public interface ICodecsRawOptions
    {
        [DispId(1)]
        CodecsRawSaveOptions Save { get; }
    }

    [ComVisible(true), Guid("016500A7-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsRawSaveOptions
    {
        /// <summary>
        /// Pad4 and ReverseBits are independent read-write flags. ICodecsStartDecompressOptions
        /// also has a Pad4 under its own DispId.
        /// </summary>
        [DispId(1)]
        bool Pad4 { get; set; }
        [DispId(2)]
        bool ReverseBits { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch),  Guid("016500A9-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsRtfLoadOptions
    {
        /// <summary>
        /// Paper size and margins are doubles, and the contract states no unit for them.
        /// </summary>
        [DispId(1)]
        double PaperHeight { get; set; }
        [DispId(2)]
        double PaperWidth { get; set; }
        [DispId(3)]
        double BottomMargin { get; set; }
        [DispId(4)]
        double RightMargin { get; set; }
        [DispId(5)]
        double TopMargin { get; set; }
        [DispId(6)]
        double LeftMargin { get; set; }
    }
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true), Guid("016500A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsRtfOptions
    {
        [DispId(1)]
        CodecsRtfLoadOptions Load { get; }
    }

    /// <summary>
    /// Besides the flags, this interface carries a Reset method and a resolutions list. Resolutions
    /// is a read-only RalteRex.ISizeIndexProperty, and ResolutionsCount is read-write.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01650087-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsSaveOptions
    {
        [DispId(1)]
        bool UseImageDitheringMethod { get; set; }
        [DispId(2)]
        bool GrayOutput { get; set; }
        [DispId(3)]
        bool OptimizedPalette { get; set; }
        [DispId(4)]
        bool FixedPalette { get; set; }
        [DispId(5)]
        bool MotorolaOrder { get; set; }
        /// <summary>
        /// Password is a read-write string, the same as the PDF load option of that name but under
        /// a different DispId.
        /// </summary>
        [DispId(6)]
        string Password { get; set; }
        [DispId(7)]
        bool Comments { get; set; }
        [DispId(8)]
        bool GeoKeys { get; set; }
        [DispId(9)]
        bool Tags { get; set; }
        [DispId(10)]
        bool Markers { get; set; }
        [DispId(11)]
        void Reset();
        /// <summary>
        /// GetResolutions and SetResolutions take no arguments and return nothing, matching the Get
        /// and Set pairs in the PNG and PSD interfaces.
        /// </summary>
        [DispId(12)]
        void GetResolutions();
        [DispId(13)]
        void SetResolutions();
        [DispId(14)]
        RalteRex.ISizeIndexProperty Resolutions { get; }
        [DispId(15)]
        int ResolutionsCount { get; set; }
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016500AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ICodecsSidLoadOptions
    {
        /// <summary>
        /// Resolution is a RalteRex.Size, the same as in the PCD load options.
        /// </summary>
        [DispId(1)]
        RalteRex.Size Resolution { get; set; }
    }

    [ComVisible(true), Guid("016500AB-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICodecsSidOptions
    {
        /// <summary>
        /// Like the PCD, Ptoka and RTF containers, this one has only a Load branch.
        /// </summary>
        [DispId(1)]
        CodecsSidLoadOptions Load { get; }
    }


    /// <summary>
    /// Groups layout settings into one dispatch object: size, bits per pixel, load and raw byte
    /// orders, view perspective, planar configuration, palette and color mask.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0165006F-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true)]
    public interface ICodecsStartDecompressOptions
    {
        [DispId(1)]
        CodecsPlanarConfiguration PlanarConfiguration { get; set; }
        [DispId(2)]
        CodecsTiffPhotometricInterpretation TiffPhotometricInterpretation { get; set; }
        [DispId(3)]
        bool UsePalette { get; set; }
        [DispId(4)]
        bool Pad4 { get; set; }
        [DispId(5)]
        bool LeastSignificantBitFirst { get; set; }
        [DispId(6)]
        int YResolution { get; set; }
        [DispId(7)]
        int XResolution { get; set; }
        [DispId(8)]
        CodecsLoadByteOrder LoadOrder { get; set; }
        [DispId(9)]
        RalteRex.RasterByteOrder RawOrder { get; set; }
        [DispId(10)]
        RalteRex.RasterViewPerspective ViewPerspective { get; set; }
        [DispId(11)]
        int BitsPerPixel { get; set; }
        [DispId(12)]
        int Height { get; set; }
        [DispId(13)]
        int Width { get; set; }
        [DispId(14)]
        RalteRex.RasterImageFormat Format { get; set; }
        [DispId(15)]
        CodecsStartDecompressDataType DataType { get; set; }
        /// <summary>
        /// Empty is a getter-only member that returns the class type CodecsStartDecompressOptions.
        /// </summary>
        [DispId(0x10)]
        CodecsStartDecompressOptions Empty { get; } 
        /// <summary>
        /// The four Get and Set methods use DispIds 0x11 to 20, which are 17 to 20 in decimal. All
        /// four take no arguments.
        /// </summary>
        [DispId(0x11)]
        void GetPalette();
        [DispId(0x12)]
        void SetPalette();
        [DispId(0x13)]
        void GetColorMask();
        [DispId(20)]
        void SetColorMask();
        /// <summary>
        /// Palette and ColorMask are read-only index properties, and only their counts,
        /// PaletteCount and ColorMaskCount, are writable.
        /// </summary>
        [DispId(0x15)]
        RalteRex.IRasterColorIndexProperty Palette { get; } 
        [DispId(0x16)]
        int PaletteCount { get; set; }
        [DispId(0x17)]
        RalteRex.IInt32IndexProperty ColorMask { get; } 
        [DispId(0x18)]
        int ColorMaskCount { get; set; }
    }

    #endregion
}
