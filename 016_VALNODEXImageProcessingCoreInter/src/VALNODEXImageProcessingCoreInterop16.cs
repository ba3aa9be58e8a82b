/*
 * Declares the late-bound (IDispatch) COM interfaces through which COM clients, such as scripts,
 * configure image-processing commands from Leadtools.ImageProcessing.Core and receive their
 * callbacks. A client creates an object, calls Ctor to load its settings in one call, and can then
 * change each setting through a property. It reaches the command through the RasterCommand
 * property, or through Run on the two frequency-filter interfaces. Some commands also have a
 * separate events interface whose handler receives a RemoveStatus by reference, and EnableEvent
 * and DisableEvent take an ID naming the event to switch. Callers bind to each interface by its
 * Guid and to each member by its DispId, so those numbers must stay fixed.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;
    using FendeNo;
    using RalteRex;
    using Leadtools.ImageProcessing.Core;

    /// <summary>
    /// Dispatch-only interface: late-bound callers look members up by DispId at run time, so
    /// renumbering a DispId or changing the Guid breaks any client already bound to the old values.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650179-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IDiscreteFourierTransformCommand
    {
        /// <summary>
        /// Ctor takes the arguments a .NET constructor would take, because COM creation passes
        /// none; the same values stay reachable afterwards through the matching properties.
        /// </summary>
        [DispId(1)]
        void Ctor(FourierTransformInformation fourierTransformInformation, Rectangle range, DiscreteFourierTransformCommandFlags flags);

        [DispId(3)]
        FourierTransformInformation FourierTransformInformation { get; set; }

        [DispId(4)]
        Rectangle Range { get; set; }

        [DispId(5)]
        DiscreteFourierTransformCommandFlags Flags { get; set; }

        /// <summary>
        /// ToString has its own DispId so a late-bound client can get the object's text form
        /// through the interface.
        /// </summary>
        [DispId(6)]
        string ToString();

        /// <summary>
        /// Typed as the general IRasterCommand, so the client can pass it to any code that accepts
        /// IRasterCommand, whatever the concrete command is.
        /// </summary>
        [DispId(7)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165017C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IDotRemoveCommand
    {
        [DispId(1)]
        void Ctor(DotRemoveCommandFlags flags, int minimumDotWidth, int minimumDotHeight, int maximumDotWidth, int maximumDotHeight);

        /// <summary>
        /// Region and ImageRegion have no setter, so a client can only read them; they are not
        /// settings that Ctor or a property fills in.
        /// </summary>
        [DispId(3)]
        int Region { get; }

        [DispId(4)]
        RasterImage ImageRegion { get; }

        /// <summary>
        /// Ctor takes the bounds as minimum width, minimum height, maximum width, maximum height,
        /// while the properties run maximum first and height before width, so match values by name,
        /// not by position.
        /// </summary>
        [DispId(5)]
        int MaximumDotHeight { get; set; }

        [DispId(6)]
        int MaximumDotWidth { get; set; }

        [DispId(7)]
        int MinimumDotHeight { get; set; }

        [DispId(8)]
        int MinimumDotWidth { get; set; }

        [DispId(9)]
        DotRemoveCommandFlags Flags { get; set; }

        [DispId(10)]
        string ToString();

        /// <summary>
        /// EnableEvent and DisableEvent take a DotRemoveCommandEventsIDs value; the callback it
        /// names is declared on IDotRemoveCommandEvents.
        /// </summary>
        [DispId(11)]
        void EnableEvent(DotRemoveCommandEventsIDs EventNameStringId);

        [DispId(12)]
        void DisableEvent(DotRemoveCommandEventsIDs EventNameStringId);

        [DispId(13)]
        IRasterCommand RasterCommand { get; }
    }

    /// <summary>
    /// A client implements this callback interface to receive OnDotRemove calls.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165017B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IDotRemoveCommandEvents
    {
        /// <summary>
        /// status is passed by ref, so a value the handler assigns is what the caller reads once
        /// the call returns; the other parameters are plain inputs.
        /// </summary>
        [DispId(1)]
        void OnDotRemove(ref RemoveStatus status, int blackCount, int whiteCount, Rectangle boundingRectangle, int region, RasterImage image);
    }

    /// <summary>
    /// Unlike IDiscreteFourierTransformCommand it has no Range property, so Ctor takes only the
    /// transform data and the flags.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165017D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IFastFourierTransformCommand
    {
        [DispId(1)]
        void Ctor(FourierTransformInformation fourierTransformInformation, FastFourierTransformCommandFlags flags);

        [DispId(3)]
        FourierTransformInformation FourierTransformInformation { get; set; }

        [DispId(4)]
        FastFourierTransformCommandFlags Flags { get; set; }

        [DispId(5)]
        string ToString();

        [DispId(6)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165017E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IFourierTransformDisplayCommand
    {
        /// <summary>
        /// Takes the same FourierTransformInformation type as the transform and filter interfaces,
        /// so a client can pass one such object to each of them.
        /// </summary>
        [DispId(1)]
        void Ctor(FourierTransformInformation fourierTransformInformation, FourierTransformDisplayCommandFlags flags);

        [DispId(3)]
        FourierTransformInformation FourierTransformInformation { get; set; }

        [DispId(4)]
        FourierTransformDisplayCommandFlags Flags { get; set; }

        [DispId(5)]
        string ToString();

        [DispId(6)]
        IRasterCommand RasterCommand { get; }
    }

    /// <summary>
    /// A client creates this object and builds it from a RasterImage through Ctor; the results are
    /// then read through the get-only members below.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165017F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IFourierTransformInformation
    {
        [DispId(1)]
        void Ctor(RasterImage image);

        /// <summary>
        /// Data offers indexed access, GetDataOf reads one Complex value by column x and row y, and
        /// DataPointer, DataSize and DataCount describe the buffer for callers that work with
        /// memory directly.
        /// </summary>
        [DispId(3)]
        IComplexIndexProperty Data { get; }

        [DispId(4)]
        int Height { get; }

        [DispId(5)]
        int Width { get; }

        /// <summary>
        /// A raw address is meaningful only inside the process that owns it; a late-bound client in
        /// another process receives just the number.
        /// </summary>
        [DispId(6)]
        IntPtr DataPointer { get; }

        [DispId(7)]
        int DataSize { get; }

        [DispId(8)]
        FourierTransformInformation Empty { get; }

        [DispId(9)]
        FourierTransformInformation Clone();

        [DispId(10)]
        string ToString();

        [DispId(11)]
        Complex GetDataOf(int x, int y);

        /// <summary>
        /// Dispose is on the interface because a COM client has no using statement; the client must
        /// call it itself once it is done with the object.
        /// </summary>
        [DispId(12)]
        void Dispose();

        [DispId(13)]
        int DataCount { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650181-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IFrequencyFilterCommand
    {
        [DispId(1)]
        void Ctor(FourierTransformInformation fourierTransformInformation, Rectangle rectangle, FrequencyFilterCommandFlags flags);

        [DispId(3)]
        FourierTransformInformation FourierTransformInformation { get; set; }

        [DispId(4)]
        Rectangle Rectangle { get; set; }

        [DispId(5)]
        FrequencyFilterCommandFlags Flags { get; set; }

        /// <summary>
        /// Run takes no image or other argument, so it works only on the
        /// FourierTransformInformation and Rectangle held by the object, set through Ctor or the
        /// properties.
        /// </summary>
        [DispId(6)]
        int Run();

        [DispId(7)]
        string ToString();
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650182-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IFrequencyFilterMaskCommand
    {
        /// <summary>
        /// Ctor puts the mask image first and the transform data second, while the properties list
        /// them in the other order.
        /// </summary>
        [DispId(1)]
        void Ctor(RasterImage maskImage, FourierTransformInformation fourierTransformInformation, bool onOff);

        [DispId(3)]
        FourierTransformInformation FourierTransformInformation { get; set; }

        [DispId(4)]
        RasterImage MaskImage { get; set; }

        [DispId(5)]
        bool OnOff { get; set; }

        /// <summary>
        /// Like IFrequencyFilterCommand, this interface exposes Run rather than a RasterCommand
        /// property, and Run works on the MaskImage, FourierTransformInformation and OnOff values
        /// set beforehand.
        /// </summary>
        [DispId(6)]
        int Run();

        [DispId(7)]
        string ToString();
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650183-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IGetLinearVoiLookupTableCommand
    {
        [DispId(1)]
        void Ctor(GetLinearVoiLookupTableCommandFlags flags);

        [DispId(3)]
        GetLinearVoiLookupTableCommandFlags Flags { get; set; }

        /// <summary>
        /// Width and Center have no setter: the client reads them and cannot supply them, and Flags
        /// is the only input.
        /// </summary>
        [DispId(4)]
        double Width { get; }

        [DispId(5)]
        double Center { get; }

        [DispId(6)]
        string ToString();

        [DispId(7)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650184-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IHalfToneCommand
    {
        /// <summary>
        /// userDefinedImage is one of the four Ctor values and can be replaced later through
        /// UserDefinedImage.
        /// </summary>
        [DispId(1)]
        void Ctor(HalfToneCommandType type, int angle, int dimension, RasterImage userDefinedImage);

        [DispId(3)]
        RasterImage UserDefinedImage { get; set; }

        [DispId(4)]
        int Dimension { get; set; }

        [DispId(5)]
        int Angle { get; set; }

        [DispId(6)]
        HalfToneCommandType Type { get; set; }

        [DispId(7)]
        string ToString();

        [DispId(8)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650185-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IHalfTonePatternCommand
    {
        /// <summary>
        /// Ctor takes eight values: five integers, then foreground and background colors, then the
        /// type. The properties list them in the reverse order, so match by name.
        /// </summary>
        [DispId(1)]
        void Ctor(int contrast, int ripple, int angleContrast, int angleRipple, int angleOffset, RasterColor foreGroundColor, RasterColor backGroundColor, HalfTonePatternCommandType type);

        [DispId(3)]
        HalfTonePatternCommandType Type { get; set; }

        [DispId(4)]
        RasterColor ForeGroundColor { get; set; }

        [DispId(5)]
        RasterColor BackGroundColor { get; set; }

        [DispId(6)]
        int AngleOffset { get; set; }

        [DispId(7)]
        int AngleRipple { get; set; }

        [DispId(8)]
        int AngleContrast { get; set; }

        [DispId(9)]
        int Ripple { get; set; }

        [DispId(10)]
        int Contrast { get; set; }

        [DispId(11)]
        string ToString();

        [DispId(12)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650189-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IHolePunchRemoveCommand
    {
        /// <summary>
        /// Ctor takes the hole count bounds before the size bounds, and the size bounds as minimum
        /// width, minimum height, maximum width, maximum height.
        /// </summary>
        [DispId(1)]
        void Ctor(HolePunchRemoveCommandFlags flags, HolePunchRemoveCommandLocation location, int minimumHoleCount, int maximumHoleCount, int minimumHoleWidth, int minimumHoleHeight, int maximumHoleWidth, int maximumHoleHeight);

        /// <summary>
        /// ImageRegion and Region are read-only here, as on IDotRemoveCommand, but appear in the
        /// opposite DispId order, so DispIds cannot be carried from one interface to another.
        /// </summary>
        [DispId(3)]
        RasterImage ImageRegion { get; }

        [DispId(4)]
        int Region { get; }

        [DispId(5)]
        HolePunchRemoveCommandLocation Location { get; set; }

        [DispId(6)]
        int MaximumHoleHeight { get; set; }

        [DispId(7)]
        int MaximumHoleWidth { get; set; }

        [DispId(8)]
        int MinimumHoleHeight { get; set; }

        [DispId(9)]
        int MinimumHoleWidth { get; set; }

        [DispId(10)]
        int MaximumHoleCount { get; set; }

        [DispId(11)]
        int MinimumHoleCount { get; set; }

        [DispId(12)]
        HolePunchRemoveCommandFlags Flags { get; set; }

        [DispId(13)]
        string ToString();

        /// <summary>
        /// EnableEvent and DisableEvent here take a SmoothCommandEventsIDs value naming the event.
        /// </summary>
        [DispId(14)]
        void EnableEvent(SmoothCommandEventsIDs EventNameStringId);

        [DispId(15)]
        void DisableEvent(SmoothCommandEventsIDs EventNameStringId);

        [DispId(16)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650188-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IHolePunchRemoveCommandEvents
    {
        /// <summary>
        /// Adds holeTotalCount and holeIndex to the parameters of OnDotRemove; status is again ref,
        /// so the handler's assignment reaches the caller.
        /// </summary>
        [DispId(1)]
        void OnHolePunchRemove(ref RemoveStatus status, int blackCount, int whiteCount, int holeTotalCount, int holeIndex, Rectangle boundingRectangle, int region, RasterImage image);
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165018C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IInvertedTextCommand
    {
        /// <summary>
        /// The two black-percent bounds follow the two minimum sizes in Ctor, while the properties
        /// list the percentages first.
        /// </summary>
        [DispId(1)]
        void Ctor(InvertedTextCommandFlags flags, int minimumInvertWidth, int minimumInvertHeight, int minimumBlackPercent, int maximumBlackPercent);

        [DispId(3)]
        RasterImage ImageRegion { get; }

        [DispId(4)]
        int Region { get; }

        [DispId(5)]
        int MaximumBlackPercent { get; set; }

        [DispId(6)]
        int MinimumBlackPercent { get; set; }

        [DispId(7)]
        int MinimumInvertHeight { get; set; }

        [DispId(8)]
        int MinimumInvertWidth { get; set; }

        [DispId(9)]
        InvertedTextCommandFlags Flags { get; set; }

        [DispId(10)]
        string ToString();

        [DispId(11)]
        void EnableEvent(InvertedTextCommandEventsIDs EventNameStringId);

        [DispId(12)]
        void DisableEvent(InvertedTextCommandEventsIDs EventNameStringId);

        [DispId(13)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165018B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IInvertedTextCommandEvents
    {
        /// <summary>
        /// Has the same parameter list as OnDotRemove, so one handler body can be written for both
        /// shapes.
        /// </summary>
        [DispId(1)]
        void OnInvertedText(ref RemoveStatus status, int blackCount, int whiteCount, Rectangle boundingRectangle, int region, RasterImage image);
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165018D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IKaufmannRegionCommand
    {
        /// <summary>
        /// regionStart is a Point and combineMode a RasterRegionCombineMode; KaufmannProcessedImage
        /// and PixelsCount have no setter, so Ctor cannot supply them.
        /// </summary>
        [DispId(1)]
        void Ctor(int radius, int minimumInput, int maximumInput, int regionThreshold, Point regionStart, bool removeHoles, RasterRegionCombineMode combineMode);

        [DispId(3)]
        RasterImage KaufmannProcessedImage { get; }

        [DispId(4)]
        RasterRegionCombineMode CombineMode { get; set; }

        [DispId(5)]
        int PixelsCount { get; }

        [DispId(6)]
        bool RemoveHoles { get; set; }

        [DispId(7)]
        Point RegionStart { get; set; }

        [DispId(8)]
        int RegionThreshold { get; set; }

        [DispId(9)]
        int MaximumInput { get; set; }

        [DispId(10)]
        int MinimumInput { get; set; }

        [DispId(11)]
        int Radius { get; set; }

        [DispId(12)]
        string ToString();

        [DispId(13)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650190-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ILineRemoveCommand
    {
        /// <summary>
        /// Ctor takes eight values, flags first and type last; the properties reverse this order.
        /// </summary>
        [DispId(1)]
        void Ctor(LineRemoveCommandFlags flags, int minimumLineLength, int maximumLineWidth, int wall, int maximumWallPercent, int gapLength, int variance, LineRemoveCommandType type);

        [DispId(3)]
        RasterImage ImageRegion { get; }

        [DispId(4)]
        int Region { get; }

        [DispId(5)]
        LineRemoveCommandType Type { get; set; }

        [DispId(6)]
        int Variance { get; set; }

        [DispId(7)]
        int GapLength { get; set; }

        [DispId(8)]
        int MaximumWallPercent { get; set; }

        [DispId(9)]
        int Wall { get; set; }

        [DispId(10)]
        int MaximumLineWidth { get; set; }

        [DispId(11)]
        int MinimumLineLength { get; set; }

        [DispId(12)]
        LineRemoveCommandFlags Flags { get; set; }

        [DispId(13)]
        string ToString();

        /// <summary>
        /// The DispIds here are 80 to 82, not 14 to 16, so a client bound by number must use these
        /// values.
        /// </summary>
        [DispId(80)]
        void EnableEvent(LineRemoveCommandEventsIDs EventNameStringId);

        [DispId(81)]
        void DisableEvent(LineRemoveCommandEventsIDs EventNameStringId);

        [DispId(82)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165018F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ILineRemoveCommandEvents
    {
        /// <summary>
        /// Gives a length, a start column and a start row instead of the counts and bounding
        /// rectangle of the other callbacks.
        /// </summary>
        [DispId(1)]
        void OnLineRemove(ref RemoveStatus status, int length, int startColumn, int startRow, int region, RasterImage image);
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650191-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMaximumCommand
    {
        /// <summary>
        /// Dimension has DispId 2 here but 3 on IMedianCommand and IMinimumCommand, although all
        /// three interfaces have the same members.
        /// </summary>
        [DispId(1)]
        void Ctor(int dimension);

        [DispId(2)]
        int Dimension { get; set; }

        [DispId(3)]
        string ToString();

        [DispId(4)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650192-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMedianCommand
    {
        [DispId(1)]
        void Ctor(int dimension);

        [DispId(3)]
        int Dimension { get; set; }

        [DispId(4)]
        string ToString();

        [DispId(5)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650195-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMinMaxBitsCommand
    {
        /// <summary>
        /// No Ctor is declared, so nothing is supplied at creation; both values are get-only and
        /// are read through the interface.
        /// </summary>
        [DispId(2)]
        int MaximumBit { get; }

        [DispId(3)]
        int MinimumBit { get; }

        [DispId(4)]
        string ToString();

        [DispId(5)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650196-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMinMaxValuesCommand
    {
        [DispId(2)]
        int MaximumValue { get; }

        [DispId(3)]
        int MinimumValue { get; }

        [DispId(4)]
        string ToString();

        [DispId(5)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650193-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMinimumCommand
    {
        [DispId(1)]
        void Ctor(int dimension);

        [DispId(3)]
        int Dimension { get; set; }

        [DispId(4)]
        string ToString();

        [DispId(5)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650194-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMinimumToZeroCommand
    {
        /// <summary>
        /// With no Ctor, ShiftAmount takes DispId 1 and is the only value the interface exposes.
        /// </summary>
        [DispId(1)]
        int ShiftAmount { get; }

        [DispId(2)]
        string ToString();

        [DispId(3)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650197-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IMultiscaleEnhancementCommand
    {
        /// <summary>
        /// The three Ctor overloads have DispIds 1 to 3; IDispatch picks the member by DispId, not
        /// by argument count, so each overload needs its own number. The shorter ones take
        /// contrast, optionally with type and flags.
        /// </summary>
        [DispId(1)]
        void Ctor(int contrast, int edgeLevels, int edgeCoefficient, int latitudeLevels, int latitudeCoefficient, MultiscaleEnhancementCommandType type, MultiscaleEnhancementCommandFlags flags);

        [DispId(2)]
        void Ctor(int contrast, MultiscaleEnhancementCommandType type, MultiscaleEnhancementCommandFlags flags);

        [DispId(3)]
        void Ctor(int contrast);

        [DispId(5)]
        MultiscaleEnhancementCommandFlags Flags { get; set; }

        [DispId(6)]
        MultiscaleEnhancementCommandType Type { get; set; }

        [DispId(7)]
        int LatitudeCoefficient { get; set; }

        [DispId(8)]
        int LatitudeLevels { get; set; }

        [DispId(9)]
        int EdgeCoefficient { get; set; }

        [DispId(10)]
        int EdgeLevels { get; set; }

        [DispId(11)]
        int Contrast { get; set; }

        [DispId(12)]
        string ToString();

        [DispId(13)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("01650198-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IResizeInterpolateCommand
    {
        /// <summary>
        /// Width and height come before the resize type in Ctor; the properties list them in the
        /// reverse order.
        /// </summary>
        [DispId(1)]
        void Ctor(int width, int height, ResizeInterpolateCommandType resizeType);

        [DispId(3)]
        ResizeInterpolateCommandType ResizeType { get; set; }

        [DispId(4)]
        int Height { get; set; }

        [DispId(5)]
        int Width { get; set; }

        [DispId(6)]
        string ToString();

        [DispId(7)]
        IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0165019A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ISearchRegistrationMarksCommand
    {
        /// <summary>
        /// Ctor takes no arguments, yet it is declared, so a client may call it like the others.
        /// </summary>
        [DispId(1)]
        void Ctor();

        /// <summary>
        /// SearchMarks gives indexed access to the marks, and SearchMarksCount, unlike most counts
        /// here, also has a setter.
        /// </summary>
        [DispId(2)]
        ISearchRegistrationMarksCommandDataIndexProperty SearchMarks { get; }

        [DispId(3)]
        string ToString();

        [DispId(4)]
        int SearchMarksCount { get; set; }

        [DispId(5)]
        IRasterCommand RasterCommand { get; }
    }
}
