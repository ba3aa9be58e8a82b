/*
 * Declares the COM-visible surface of a set of raster image commands: interfaces holding each
 * command's parameters, event-sink interfaces for callbacks, matching .NET delegates, and the
 * enumerations these members take. Most command interfaces share one shape. Ctor sits at DispId 1
 * and takes the arguments, typed properties expose those arguments again, and ToString and
 * RasterCommand end the list. Commands with callbacks also add EnableEvent and DisableEvent, keyed
 * by an EventsIDs enum with a single member. Each callback passes one value by reference, a
 * RemoveStatus or a bool, and that value is how the handler sends back its choice. The Guid and
 * DispId values are the binary contract with existing COM clients, so changing any of them breaks
 * those clients.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using FendeNo;
namespace VALNODEXImageProcessingCoreInterop
{
    /// <summary>
    /// Ctor's seven arguments match, by name and type, the settable properties Width, Height,
    /// MinimumScale, MaximumScale, Rectangle, SearchMarkCount and Type.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("01650199-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ISearchRegistrationMarksCommandData
    {
        /// <summary>
        /// COM creates objects through a parameterless constructor, so this member is how a
        /// late-bound client supplies construction arguments. DispId 2 is skipped, and numbering
        /// resumes at 3.
        /// </summary>
        [DispId(1)]
        void Ctor(
                      int width,
                      int height,
                      int minimumScale,
                      int maximumScale,
                      Rectangle rectangle,
                      int searchMarkCount,
                      RegistrationMarkCommandType type
                      );
        /// <summary>
        /// Read-only: a client can reach elements through the returned IPointsIndexProperty but
        /// cannot assign a new one.
        /// </summary>
        [DispId(3)]
        IPointsIndexProperty MarkDetectedPoints { get; }
        [DispId(4)]
        int MarkDetectedCount { get; set; }
        [DispId(5)]
        int SearchMarkCount { get; set; }
        [DispId(6)]
        Rectangle Rectangle { get; set; }
        [DispId(7)]
        int MaximumScale { get; set; }
        [DispId(8)]
        int MinimumScale { get; set; }
        [DispId(9)]
        int Height { get; set; }
        [DispId(10)]
        int Width { get; set; }
        /// <summary>
        /// Returns the concrete SearchRegistrationMarksCommandData class rather than this
        /// interface.
        /// </summary>
        [DispId(11)]
        SearchRegistrationMarksCommandData Empty { get; }
        [DispId(12)]
        IPointsIndexProperty Data { get; }
        /// <summary>
        /// DataPointer and DataSize have no setters. SetDataPointer is the only member here that
        /// writes a pointer and its size, and it takes both in one call.
        /// </summary>
        [DispId(13)]
        IntPtr DataPointer { get; }
        [DispId(14)]
        int DataSize { get; }
        [DispId(15)]
        RegistrationMarkCommandType Type { get; set; }
        [DispId(16)]
        void SetDataPointer(IntPtr data, int size);
        /// <summary>
        /// The interface does not derive from IDisposable, so a COM client reaches Dispose only
        /// through this explicit dispatch call.
        /// </summary>
        [DispId(17)]
        void Dispose();
        [DispId(18)]
        int DataCount { get; set; }
    
    }
    /// <summary>
    /// Unlike the other interfaces in this file, this one is dual, so clients can bind through the
    /// vtable as well as through IDispatch.
    /// </summary>
    [ComVisible(true), Guid("01650261-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISearchRegistrationMarksCommandDataIndexProperty
    {
        /// <summary>
        /// The indexer hands out the concrete class, while CopyTo fills an array typed by the
        /// interface. Both copy methods take sourceIndex, destinationIndex and length in that
        /// order.
        /// </summary>
        [DispId(1)]
        SearchRegistrationMarksCommandData this[int Index]{ get; set; }
        [DispId(2)]
        void CopyFrom(ref SearchRegistrationMarksCommandData[] source, int sourceIndex, int destinationIndex, int length);
        [DispId(3)]
        void CopyTo(ref ISearchRegistrationMarksCommandData[] destination, int sourceIndex, int destinationIndex, int length);
    }
    /// <summary>
    /// The five Ctor arguments reappear as settable properties, numbered in reverse of their
    /// argument order. DestinationImage is get-only.
    /// </summary>
    [ComVisible(true), Guid("0165019B-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISelectDataCommand
    {
        [DispId(1)]
        void Ctor(RasterColor color,
                            int sourceLowBit,
                            int sourceHighBit,
                            int threshold,
                            bool combine);
        [DispId(3)]
        bool Combine { get; set; }
        [DispId(4)]
        int Threshold { get; set; }
        [DispId(5)]
        int SourceHighBit { get; set; }
        [DispId(6)]
        int SourceLowBit { get; set; }
        [DispId(7)]
        RasterColor Color { get; set; }
        [DispId(8)]
        RasterImage DestinationImage { get;}
        /// <summary>
        /// IDispatch exposes only members declared on the interface, so ToString is redeclared here
        /// with its own DispId to make it callable by late-bound clients.
        /// </summary>
        [DispId(9)]
        string ToString();
        [DispId(10)]
        IRasterCommand RasterCommand { get; }
    }
    [ComVisible(true), Guid("0165019C-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IShiftDataCommand
    {
        /// <summary>
        /// Properties are numbered in reverse of the Ctor arguments: the last argument,
        /// destinationBitsPerPixel, matches DispId 3, and the first, sourceLowBit, matches DispId
        /// 6.
        /// </summary>
        [DispId(1)]
        void Ctor(
                            int sourceLowBit,
                            int sourceHighBit,
                            int destinationLowBit,
                            int destinationBitsPerPixel
                            );
        [DispId(3)]
        int DestinationBitsPerPixel { get; set; }
        [DispId(4)]
        int DestinationLowBit { get; set; }
        [DispId(5)]
        int SourceHighBit { get; set; }
        [DispId(6)]
        int SourceLowBit { get; set; }
        [DispId(7)]
        RasterImage DestinationImage { get;}
        [DispId(8)]
        string ToString();
        [DispId(9)]
        IRasterCommand RasterCommand { get; }
    }
    /// <summary>
    /// Event sink whose single method has the same parameter list as SliceCommandDelegate. Cancel
    /// is the only parameter passed by reference, so it is the handler's only way to answer.
    /// </summary>
    [ComVisible(true), Guid("0165019E-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISliceCommandEvents
    {
        [DispId(1)]
        void OnSlice(ref bool cancel, int deskewAngle, Rectangle sliceRectangle, RasterImage sliceImage, RasterImage image);
    }
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0165019F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ISliceCommand
    {
        /// <summary>
        /// DeskewAngle is get-only and is not among Ctor's arguments, whereas MaximumDeskewAngle is
        /// both an argument and a settable property.
        /// </summary>
        [DispId(1)]
        void Ctor(
                            int maximumDeskewAngle,
                            RasterColor fillColor,
                            SliceCommandFlags flags
                            );
        [DispId(3)]
        int DeskewAngle { get; }
        [DispId(4)]
        RasterColor FillColor { get; set; }
        [DispId(5)]
        int MaximumDeskewAngle { get; set; }
        [DispId(6)]
        SliceCommandFlags Flags { get; set; }
        [DispId(7)]
        string ToString();
        /// <summary>
        /// SliceCommandEventsIDs has one member, OnSlice, with value 0.
        /// </summary>
        [DispId(8)]
        void EnableEvent(SliceCommandEventsIDs EventNameStringId);
        [DispId(9)]
        void DisableEvent(SliceCommandEventsIDs EventNameStringId);
        [DispId(10)]
        IRasterCommand RasterCommand { get; }
    }
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ISmoothCommandEvents
    {
        /// <summary>
        /// Parameters match SmoothCommandDelegate. Status can carry Remove, NoRemove or Cancel back
        /// to the caller.
        /// </summary>
        [DispId(1)]
        void OnSmooth(
                            ref RemoveStatus status,
                            SmoothCommandDirectionType direction,
                            int length,
                            int startColumn,
                            int startRow,
                            SmoothCommandBumpNickType bumpNick,
                            RasterImage image
                            );
    }
    [ComVisible(true), Guid("016501A2-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISmoothCommand
    {
        /// <summary>
        /// Region and ImageRegion are get-only. Only Flags and Length come in through Ctor.
        /// </summary>
        [DispId(1)]
        void Ctor(SmoothCommandFlags flags, int length);
        [DispId(3)]
        int Region { get; }
        [DispId(4)]
        RasterImage ImageRegion { get; }
        [DispId(5)]
        int Length { get; set; }
        [DispId(6)]
        SmoothCommandFlags Flags { get; set; }
        [DispId(7)]
        string ToString();
        [DispId(8)]
        void EnableEvent(SmoothCommandEventsIDs EventNameStringId);
        [DispId(9)]
        void DisableEvent(SmoothCommandEventsIDs EventNameStringId);
        [DispId(10)]
        IRasterCommand RasterCommand { get; }
    }
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface ISubtractBackgroundCommand
    {
        /// <summary>
        /// The shrinkingSize argument is typed by SubtractBackgroundCommandType, not int, so it
        /// takes one of that enum's five named sizes.
        /// </summary>
        [DispId(1)]
        void Ctor(
                            int rollingBall,
                            SubtractBackgroundCommandType shrinkingSize,
                            int brightnessFactor,
                            SubtractBackgroundCommandFlags flags
                            );
        [DispId(3)]
        SubtractBackgroundCommandFlags Flags { get; set; }
        [DispId(4)]
        int BrightnessFactor { get; set; }
        [DispId(5)]
        SubtractBackgroundCommandType ShrinkingSize { get; set; }
        [DispId(6)]
        int RollingBall { get; set; }
        [DispId(7)]
        string ToString();
        [DispId(8)]
        IRasterCommand RasterCommand { get; }
    }
    /// <summary>
    /// Has no Ctor, ToString or RasterCommand member, and numbers its five int properties from
    /// DispId 1 with no gap, unlike the command interfaces.
    /// </summary>
    [ComVisible(true), Guid("01650171-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITransformationParameters
    {
        [DispId(1)]
        int YScale { get; set; }
        [DispId(2)]
        int XScale { get; set; }
        [DispId(3)]
        int Angle { get; set; }
        [DispId(4)]
        int YTranslation { get; set; }
        [DispId(5)]
        int XTranslation { get; set; }
    }
  
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("016501A4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public interface IWindowLevelCommand
    {
        /// <summary>
        /// LookupTable is get-only, and LookupTableCount is a separate settable property; neither
        /// comes in through Ctor.
        /// </summary>
        [DispId(1)]
        void Ctor(int lowBit, int highBit, RasterByteOrder order);
        [DispId(3)]
        RasterByteOrder  Order { get; set; }
        [DispId(4)]
        int HighBit { get; set; }
        [DispId(5)]
        int LowBit { get; set; }
        [DispId(6)]
        IRasterColorIndexProperty LookupTable { get; }
        [DispId(7)]
        string ToString();
        [DispId(8)]
        int LookupTableCount { get; set; }
        [DispId(9)]
        IRasterCommand RasterCommand { get; }
    }
    [ComVisible(true), Guid("016501A5-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZeroToNegativeCommand
    {
        /// <summary>
        /// Five int arguments, exposed again as properties in reverse order: ShiftAmount is DispId
        /// 7 and MaximumOutput is DispId 3.
        /// </summary>
        [DispId(1)]
        void Ctor(int shiftAmount, int minimumInput, int maximumInput, int minimumOutput, int maximumOutput);
        [DispId(3)]
        int MaximumOutput { get; set; }
        [DispId(4)]
        int MinimumOutput { get; set; }
        [DispId(5)]
        int MaximumInput { get; set; }
        [DispId(6)]
        int MinimumInput { get; set; }
        [DispId(7)]
        int ShiftAmount { get; set; }
        [DispId(8)]
        string ToString();
        [DispId(9)]
        IRasterCommand RasterCommand { get; }
    }
    /// <summary>
    /// Handler type for the OnInvertedText event id. Status is the only parameter passed by
    /// reference, so it is the one value a handler returns.
    /// </summary>
    public delegate void InvertedTextCommandDelegate(
                            ref RemoveStatus status,
                            int blackCount,
                            int whiteCount,
                             Rectangle boundingRectangle,
                            int region,
                            RasterImage image);

    /// <summary>
    /// Values are single bits meant to be OR-ed together, for example UseDpi | CallBackRegion =
    /// 0x0009. The low five bits match LineRemoveCommandFlags value for value, and UseDiagonals
    /// sits apart at 0x1000.
    /// </summary>
    [ComVisible(true), Guid("016520A3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum InvertedTextCommandFlags
    {
        None = 0,
        UseDpi = 0x0001,
        SingleRegion = 0x0002,
        LeadRegion = 0x0004,
        CallBackRegion = 0x0008,
        ImageUnchanged = 0x0010,
        UseDiagonals = 0x1000,
    }
    /// <summary>
    /// The single member is 0. It is the value passed to EnableEvent and DisableEvent for this
    /// event.
    /// </summary>
    [ComVisible(true), Guid("016520A2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum  InvertedTextCommandEventsIDs
    {
        OnInvertedText,
    };
    /// <summary>
    /// Same shape as InvertedTextCommandDelegate up to region and image, with length and a start
    /// column and row in place of the pixel counts and rectangle.
    /// </summary>
    public delegate void LineRemoveCommandDelegate(
                            ref RemoveStatus status,
                            int length,
                            int startColumn,
                            int startRow,
                            int region,
                            RasterImage image);

    [ComVisible(true), Guid("016520A4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum LineRemoveCommandEventsIDs
    {
        OnLineRemove,	
    };
    /// <summary>
    /// Shares the low five bits with InvertedTextCommandFlags and adds 0x0200, 0x0400 and 0x0800;
    /// for example, SingleRegion | RemoveEntire | UseGap = 0x0602.
    /// </summary>
    [ComVisible(true), Guid("016520A5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum LineRemoveCommandFlags
    {
        None = 0,
        UseDpi = 0x0001,
        SingleRegion = 0x0002,
        LeadRegion = 0x0004,
        CallBackRegion = 0x0008,
        ImageUnchanged = 0x0010,
        RemoveEntire = 0x0200,
        UseGap = 0x0400,
        UseVariance = 0x0800,
    }
    /// <summary>
    /// Values start at 1, so default(LineRemoveCommandType), which is 0, matches neither name.
    /// </summary>
    [ComVisible(true), Guid("016520A6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum LineRemoveCommandType
    {
        Horizontal  = 1,
        Vertical    = 2,
    };
    /// <summary>
    /// Four independent single bits; for example, SignedLookupTable | UseFullRange = 0x0005.
    /// </summary>
    [ComVisible(true), Guid("01652095-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum ModalityLookupTableCommandFlags
    {
        None = 0,
        SignedLookupTable = 0x0001,
        UpdateMinMax = 0x0002,
        UseFullRange = 0x0004,
        AllowRangeExpansion = 0x0008,
    }
    /// <summary>
    /// Bits start at 0x0010, so EdgeEnhancement | LatitudeReduction = 0x0030.
    /// </summary>
    [ComVisible(true), Guid("016520A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum MultiscaleEnhancementCommandFlags
    {
        None = 0,
        EdgeEnhancement = 0x0010,
        LatitudeReduction = 0x0020,
    }
    /// <summary>
    /// Values are implicit, 0 through 3 in declaration order, so reordering the members changes
    /// what COM clients receive.
    /// </summary>
    [ComVisible(true), Guid("016520A7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum MultiscaleEnhancementCommandType
    {
        Gaussian,
        Resample,
        Bicubic,
        Normal,
    }
    /// <summary>
    /// TShape is 0, the same value default(RegistrationMarkCommandType) yields.
    /// </summary>
    [ComVisible(true), Guid("01652098-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RegistrationMarkCommandType
    {
        TShape,
    }
    /// <summary>
    /// These are distinct codes, not bits: Remove 1, NoRemove 2, Cancel -100. A zero value matches
    /// no member.
    /// </summary>
    [ComVisible(true), Guid("01652097-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum RemoveStatus
    {
       Remove = 0x0001,
       NoRemove = 0x0002,
       Cancel = -100,
    };
    /// <summary>
    /// Parameter list is identical to ISliceCommandEvents.OnSlice.
    /// </summary>
    public delegate void SliceCommandDelegate(
                            ref bool cancel,
                            int deskewAngle,
                            Rectangle sliceRectangle,
                            RasterImage sliceImage,
                            RasterImage image
                            );

    [ComVisible(true), Guid("016520AA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SliceCommandEventsIDs
    {
        OnSlice,
    };
    /// <summary>
    /// Normal, DeskewImage and WithoutCut are all 0, so OR-ing them adds nothing, and Enum.HasFlag
    /// with any of them is true for every value. A worked combination: WithoutDeskewImage | Bicubic
    /// | CutSlices = 0x0121.
    /// </summary>
    [ComVisible(true), Guid("016520AB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SliceCommandFlags
    {
        Normal = 0,
        DeskewImage = 0,
        WithoutCut = 0,
        WithoutDeskewImage = 0x0001,

        Resample = 0x0010,
        Bicubic = 0x0020,

        CutSlices = 0x0100,
    }
    /// <summary>
    /// Explicit values: Bump 0, Nick 1.
    /// </summary>
    [ComVisible(true), Guid("016520AE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SmoothCommandBumpNickType
    {
        Bump = 0,
        Nick = 1,
    };
    /// <summary>
    /// Parameter list is identical to ISmoothCommandEvents.OnSmooth.
    /// </summary>
    public delegate void SmoothCommandDelegate(
                            ref RemoveStatus status,
                            SmoothCommandDirectionType direction,
                            int length,
                            int startColumn,
                            int startRow,
                            SmoothCommandBumpNickType bumpNick,
                            RasterImage image
                            );

    /// <summary>
    /// Horizontal is 0, so it is the default direction value.
    /// </summary>
    [ComVisible(true), Guid("016520AF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SmoothCommandDirectionType
    {
        Horizontal = 0,
        Vertical = 1,
    };
    [ComVisible(true), Guid("016520AC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SmoothCommandEventsIDs
    {
        OnSmooth,
    };
    /// <summary>
    /// Reuses the SingleRegion, LeadRegion and ImageUnchanged values of the other flag enums but
    /// has no 0x0001 or 0x0008 member. FavorLong is 0x0100.
    /// </summary>
    [ComVisible(true), Guid("016520AD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SmoothCommandFlags
    {
        None = 0,
        SingleRegion = 0x0002,
        LeadRegion = 0x0004,
        ImageUnchanged = 0x0010,
        FavorLong = 0x0100,
    }
    /// <summary>
    /// BackgroundIsDarker and SubtractedImage are both 0, so a value of 0 matches both names; for
    /// example, BackgroundIsBrighter | TheBackground = 0x0011.
    /// </summary>
    [ComVisible(true), Guid("016520B1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SubtractBackgroundCommandFlags
    {
        BackgroundIsDarker = 0x0000,
        SubtractedImage = BackgroundIsDarker,
        BackgroundIsBrighter = 0x0001,
        TheBackground = 0x0010,
    }
    /// <summary>
    /// Explicit values 0 through 4, with DependOnRollingBallSize as the default.
    /// </summary>
    [ComVisible(true), Guid("016520B0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum SubtractBackgroundCommandType
    {
        DependOnRollingBallSize = 0,
        NoShrinking = 1,
        OneToTwo = 2,
        OneToFour = 3,
        OneToEight = 4,
    }
    /// <summary>
    /// Two bits: UpdateMinMax | ReverseOrder = 0x0003.
    /// </summary>
    [ComVisible(true), Guid("01652096-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    public enum VoiLookupTableCommandFlags
    {
        None = 0,
        UpdateMinMax = 0x0001,
        ReverseOrder = 0x0002,
    }
}
