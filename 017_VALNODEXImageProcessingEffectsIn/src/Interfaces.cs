/*
 * Declares the COM contracts for a set of raster effect commands and one utilities object. Each is
 * reached only by late binding through IDispatch, with a fixed interface GUID and fixed dispatch
 * IDs. Every command interface has the same shape: a Ctor method at DispId 1 (and 2 when
 * overloaded), settable properties whose names match Ctor's parameters, a ToString that returns a
 * BSTR, and a read-only RasterCommand returning FendeNo.IRasterCommand. IEffectsUtilities does not
 * follow this shape: it has no Ctor, ToString or RasterCommand, and instead pairs index properties
 * with count properties.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
    /// <summary>
    /// InterfaceIsIDispatch means COM callers bind to these members by name or by the DispId values
    /// below, and the Guid is the interface identifier COM registers. Changing a Guid or a DispId
    /// once clients exist breaks any caller that stored it. The GUIDs here run from 016501A6 to
    /// 016501BF, one distinct value for each of the 26 interfaces.
    /// </summary>
    [Guid("016501A6-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IAddMessageCommand
    {
        /// <summary>
        /// Ctor is an ordinary dispatch method, not a .NET constructor, so a COM caller invokes it
        /// on an object that already exists. DispId 2 is unused here, and numbering resumes at 3.
        /// That gap recurs in every interface with a single Ctor except IFeretsDiameterCommand.
        /// </summary>
        [DispId(1)]
        void Ctor([MarshalAs(UnmanagedType.BStr)] string message, [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string fileName, RalteRex.Point start);
        /// <summary>
        /// Properties take DispIds from 3 in the reverse of Ctor's parameter order. Start, the last
        /// argument, is 3, and Message, the first, is 6. Most interfaces below keep this reversal,
        /// so to match a DispId to a Ctor argument, count from the end.
        /// </summary>
        [DispId(3)]
        RalteRex.Point Start { get; set; }
        /// <summary>
        /// FileName, Password and Message carry no MarshalAs attribute. A string in a COM interop
        /// signature still marshals as BSTR by default, matching the explicit BStr on the Ctor
        /// parameters.
        /// </summary>
        [DispId(4)]
        string FileName { get; set; }
        [DispId(5)]
        string Password { get; set; }
        [DispId(6)]
        string Message { get; set; }
        /// <summary>
        /// ToString is redeclared so that it sits in this interface's dispatch table with its
        /// return explicitly marshaled as BSTR.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        /// <summary>
        /// Get-only, so a COM caller can read the FendeNo.IRasterCommand value but has no setter
        /// through which to replace it. Every command interface below ends with the same member.
        /// </summary>
        [DispId(8)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501A7-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IAddNoiseCommand
    {
        [DispId(1)]
        void Ctor(int range, FendeNo.RasterColorChannel channel);
        /// <summary>
        /// Reversed as above: Channel, the second Ctor argument, takes DispId 3, and Range, the
        /// first, takes 4.
        /// </summary>
        [DispId(3)]
        FendeNo.RasterColorChannel Channel { get; set; }
        [DispId(4)]
        int Range { get; set; }
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(6)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501A8-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IAlphaBlendCommand
    {
        /// <summary>
        /// The Ctor parameter is named destinationRect, while the matching property is
        /// DestinationRectangle. The properties here do not follow the reversed order: Opacity is
        /// 3, SourcePoint 4, DestinationRectangle 5 and SourceImage 6, so DispId 4 is the second
        /// Ctor argument rather than the third.
        /// </summary>
        [DispId(1)]
        void Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRect, int opacity);
        [DispId(3)]
        int Opacity { get; set; }
        [DispId(4)]
        RalteRex.Point SourcePoint { get; set; }
        [DispId(5)]
        RalteRex.Rectangle DestinationRectangle { get; set; }
        [DispId(6)]
        RalteRex.RasterImage SourceImage { get; set; }
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501A9-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IAntiAliasingCommand
    {
        [DispId(1)]
        void Ctor(int threshold, int dimension, AntiAliasingCommandType filter);
        [DispId(3)]
        AntiAliasingCommandType Filter { get; set; }
        [DispId(4)]
        int Dimension { get; set; }
        [DispId(5)]
        int Threshold { get; set; }
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(7)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501AA-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IAverageCommand
    {
        /// <summary>
        /// A single int setting; IMosaicCommand has the same members with the same DispIds and
        /// differs only in its GUID.
        /// </summary>
        [DispId(1)]
        void Ctor(int dimension);
        [DispId(3)]
        int Dimension { get; set; }
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(5)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501AB-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IBinaryFilterCommand
    {
        /// <summary>
        /// The two Ctor overloads take DispIds 1 and 2, so a caller can reach each one by its own
        /// ID. One takes a bool and the other a BinaryFilterCommandPredefined value, and neither
        /// takes a matrix.
        /// </summary>
        [DispId(1)]
        void Ctor(bool maximum);
        [DispId(2)]
        void Ctor(BinaryFilterCommandPredefined predefined);
        /// <summary>
        /// Matrix and Dimension have only getters, while MatrixCount has a setter. Nothing in this
        /// interface writes Dimension, and the matrix entries are reached only through the
        /// RalteRex.IInt32IndexProperty that Matrix returns.
        /// </summary>
        [DispId(4)]
        RalteRex.IInt32IndexProperty Matrix { get; }
        [DispId(5)]
        int Dimension { get; }
        [DispId(6)]
        bool Maximum { get; set; }
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        int MatrixCount { get; set; }
        [DispId(9)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501AC-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IColorHalftoneCommand
    {
        /// <summary>
        /// Ctor takes the angles in cyan, magenta, yellow, black order after maximumRadius. The
        /// properties reverse this: DispIds 3 to 6 are BlackAngle, YellowAngle, MagentaAngle and
        /// CyanAngle, and MaximumRadius is 7.
        /// </summary>
        [DispId(1)]
        void Ctor(int maximumRadius, int cyanAngle, int magentaAngle, int yellowAngle, int blackAngle);
        [DispId(3)]
        int BlackAngle { get; set; }
        [DispId(4)]
        int YellowAngle { get; set; }
        [DispId(5)]
        int MagentaAngle { get; set; }
        [DispId(6)]
        int CyanAngle { get; set; }
        [DispId(7)]
        int MaximumRadius { get; set; }
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(9)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501AD-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICombineCommand
    {
        /// <summary>
        /// Parameter order differs from IAlphaBlendCommand.Ctor: here destinationRectangle comes
        /// before sourcePoint. For example, the third argument is a RalteRex.Point here but a
        /// RalteRex.Rectangle there, so a caller passing arguments by position to both must swap
        /// them.
        /// </summary>
        [DispId(1)]
        void Ctor(RalteRex.RasterImage sourceImage, RalteRex.Rectangle destinationRectangle, RalteRex.Point sourcePoint, CombineCommandFlags flags);
        [DispId(3)]
        CombineCommandFlags Flags { get; set; }
        [DispId(4)]
        RalteRex.Point SourcePoint { get; set; }
        [DispId(5)]
        RalteRex.Rectangle DestinationRectangle { get; set; }
        [DispId(6)]
        RalteRex.RasterImage SourceImage { get; set; }
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501AE-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IContourFilterCommand
    {
        [DispId(1)]
        void Ctor(int threshold, int deltaDirection, int maximumError, ContourFilterCommandType type);
        /// <summary>
        /// Reversed order again: Type 3, MaximumError 4, DeltaDirection 5 and Threshold 6.
        /// </summary>
        [DispId(3)]
        ContourFilterCommandType Type { get; set; }
        [DispId(4)]
        int MaximumError { get; set; }
        [DispId(5)]
        int DeltaDirection { get; set; }
        [DispId(6)]
        int Threshold { get; set; }
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501AF-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICubismCommand
    {
        /// <summary>
        /// There are six arguments, and FillColor is a RalteRex.RasterColor rather than an int.
        /// </summary>
        [DispId(1)]
        void Ctor(int space, int length, int brightness, int angle, RalteRex.RasterColor fillColor, CubismCommandFlags flags);
        /// <summary>
        /// DispIds 3 to 8 run Flags, FillColor, Angle, Brightness, Length and Space, the reverse of
        /// Ctor's six parameters.
        /// </summary>
        [DispId(3)]
        CubismCommandFlags Flags { get; set; }
        [DispId(4)]
        RalteRex.RasterColor FillColor { get; set; }
        [DispId(5)]
        int Angle { get; set; }
        [DispId(6)]
        int Brightness { get; set; }
        [DispId(7)]
        int Length { get; set; }
        [DispId(8)]
        int Space { get; set; }
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(10)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B0-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IDeinterlaceCommand
    {
        /// <summary>
        /// One setting only, passed to Ctor and exposed again as Flags at DispId 3.
        /// </summary>
        [DispId(1)]
        void Ctor(DeinterlaceCommandFlags flags);
        [DispId(3)]
        DeinterlaceCommandFlags Flags { get; set; }
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(5)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B1-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IDirectionEdgeStatisticalCommand
    {
        /// <summary>
        /// Same parameters as IEdgeDetectStatisticalCommand.Ctor plus angle between threshold and
        /// edgeColor. This shifts the later IDs by one: Threshold is 6 and Dimension 7 here,
        /// against 5 and 6 there, and ToString and RasterCommand move up by one as well.
        /// </summary>
        [DispId(1)]
        void Ctor(int dimension, int threshold, int angle, RalteRex.RasterColor edgeColor, RalteRex.RasterColor backGroundColor);
        [DispId(3)]
        RalteRex.RasterColor BackGroundColor { get; set; }
        [DispId(4)]
        RalteRex.RasterColor EdgeColor { get; set; }
        [DispId(5)]
        int Angle { get; set; }
        [DispId(6)]
        int Threshold { get; set; }
        [DispId(7)]
        int Dimension { get; set; }
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(9)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B2-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IDisplacementCommand
    {
        /// <summary>
        /// The map image is the first Ctor argument, so under the reversed ordering it takes the
        /// highest property DispId, 7, after Flags, FillColor, VerticalFactor and HorizontalFactor.
        /// </summary>
        [DispId(1)]
        void Ctor(RalteRex.RasterImage displacementMapImage, int horizontalFactor, int verticalFactor, RalteRex.RasterColor fillColor, DisplacementCommandFlags flags);
        [DispId(3)]
        DisplacementCommandFlags Flags { get; set; }
        [DispId(4)]
        RalteRex.RasterColor FillColor { get; set; }
        [DispId(5)]
        int VerticalFactor { get; set; }
        [DispId(6)]
        int HorizontalFactor { get; set; }
        [DispId(7)]
        RalteRex.RasterImage DisplacementMapImage { get; set; }
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(9)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B3-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IEdgeDetectEffectCommand
    {
        [DispId(1)]
        void Ctor(int level, int threshold, EdgeDetectEffectCommandType type);
        [DispId(3)]
        EdgeDetectEffectCommandType Type { get; set; }
        [DispId(4)]
        int Threshold { get; set; }
        [DispId(5)]
        int Level { get; set; }
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(7)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    /// <summary>
    /// This GUID ends in B5, while the next interface, declared after it, ends in B4. Declaration
    /// order does not follow GUID order; COM only needs each value to stay fixed and unique.
    /// </summary>
    [Guid("016501B5-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IEdgeDetectStatisticalCommand
    {
        [DispId(1)]
        void Ctor(int dimension, int threshold, RalteRex.RasterColor edgeColor, RalteRex.RasterColor backGroundColor);
        [DispId(3)]
        RalteRex.RasterColor BackGroundColor { get; set; }
        [DispId(4)]
        RalteRex.RasterColor EdgeColor { get; set; }
        [DispId(5)]
        int Threshold { get; set; }
        [DispId(6)]
        int Dimension { get; set; }
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B4-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IEdgeDetectorCommand
    {
        /// <summary>
        /// Filter, the last Ctor argument, is DispId 3, and Threshold is 4.
        /// </summary>
        [DispId(1)]
        void Ctor(int threshold, EdgeDetectorCommandType filter);
        [DispId(3)]
        EdgeDetectorCommandType Filter { get; set; }
        [DispId(4)]
        int Threshold { get; set; }
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(6)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    /// <summary>
    /// DispIds here run 1 to 12 without a gap. Each get-only index property is paired with a count
    /// property: Curve with CurveCount, FunctionalLookupTable with FunctionalLookupTableCount,
    /// UserLookupTable with UserLookupTableCount, and UserPoints with UserPointsCount. Of these
    /// counts, only UserLookupTableCount has no setter.
    /// </summary>
    [Guid("016501B6-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IEffectsUtilities
    {
        [DispId(1)]
        int GetCurvePoints(CurvePointsType type);
        /// <summary>
        /// Returns nothing, unlike GetCurvePoints and GetUserLookupTable, which both return int.
        /// </summary>
        [DispId(2)]
        void GetFunctionalLookupTable(int start, int end, int factor, FunctionalLookupTableFlags flags);
        [DispId(3)]
        int GetUserLookupTable();
        /// <summary>
        /// The only method on this interface that takes an image; it also takes a
        /// RalteRex.RasterRegionXForm.
        /// </summary>
        [DispId(4)]
        int GetRegionPerimeterLength(RalteRex.RasterImage image, RalteRex.RasterRegionXForm xForm);
        [DispId(5)]
        RalteRex.IInt32IndexProperty Curve { get; }
        [DispId(6)]
        int CurveCount { get; set; }
        [DispId(7)]
        RalteRex.IInt32IndexProperty FunctionalLookupTable { get; }
        [DispId(8)]
        int FunctionalLookupTableCount { get; set; }
        [DispId(9)]
        RalteRex.IInt32IndexProperty UserLookupTable { get; }
        [DispId(10)]
        int UserLookupTableCount { get; }
        [DispId(11)]
        RalteRex.IPointsIndexProperty UserPoints { get; }
        [DispId(12)]
        int UserPointsCount { get; set; }
    }
    [Guid("016501B7-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IEmbossCommand
    {
        /// <summary>
        /// Depth, the last Ctor argument, is DispId 3, and Direction is 4.
        /// </summary>
        [DispId(1)]
        void Ctor(EmbossCommandDirection direction, int depth);
        [DispId(3)]
        int Depth { get; set; }
        [DispId(4)]
        EmbossCommandDirection Direction { get; set; }
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(6)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B8-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IExtractMessageCommand
    {
        /// <summary>
        /// Unlike IAddMessageCommand.Ctor, this takes no message or file name, and directory
        /// appears where fileName did. FileName and Message are get-only here, though settable
        /// there, and no Ctor parameter matches them.
        /// </summary>
        [DispId(1)]
        void Ctor([MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string directory, RalteRex.Point start);
        [DispId(3)]
        string FileName { get; }
        [DispId(4)]
        RalteRex.Point Start { get; set; }
        [DispId(5)]
        string Directory { get; set; }
        [DispId(6)]
        string Password { get; set; }
        [DispId(7)]
        string Message { get; }
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(9)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501B9-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IFadedMaskCommand
    {
        /// <summary>
        /// Seven arguments, which the properties reverse: Transparent is 3 through Length at 9.
        /// MaskImage at DispId 10 has neither a Ctor parameter nor a setter.
        /// </summary>
        [DispId(1)]
        void Ctor(int length, int fadeRate, int stepSize, int inflate, FadedMaskCommandFlags flags, int maximumGray, RalteRex.RasterColor transparent);
        [DispId(3)]
        RalteRex.RasterColor Transparent { get; set; }
        [DispId(4)]
        int MaximumGray { get; set; }
        [DispId(5)]
        FadedMaskCommandFlags Flags { get; set; }
        [DispId(6)]
        int Inflate { get; set; }
        [DispId(7)]
        int StepSize { get; set; }
        [DispId(8)]
        int FadeRate { get; set; }
        [DispId(9)]
        int Length { get; set; }
        [DispId(10)]
        RalteRex.RasterImage MaskImage { get; }
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(12)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501BA-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IFeatherAlphaBlendCommand
    {
        /// <summary>
        /// The overload at DispId 2 matches this one except that it drops maskSourcePoint. The
        /// properties are not reversed: MaskSourcePoint is 4, SourcePoint 5, DestinationRectangle
        /// 6, MaskImage 7 and SourceImage 8.
        /// </summary>
        [DispId(1)]
        void Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRectangle, RalteRex.RasterImage maskImage, RalteRex.Point maskSourcePoint);
        [DispId(2)]
        void Ctor(RalteRex.RasterImage sourceImage, RalteRex.Point sourcePoint, RalteRex.Rectangle destinationRectangle, RalteRex.RasterImage maskImage);
        [DispId(4)]
        RalteRex.Point MaskSourcePoint { get; set; }
        [DispId(5)]
        RalteRex.Point SourcePoint { get; set; }
        [DispId(6)]
        RalteRex.Rectangle DestinationRectangle { get; set; }
        [DispId(7)]
        RalteRex.RasterImage MaskImage { get; set; }
        [DispId(8)]
        RalteRex.RasterImage SourceImage { get; set; }
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(10)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501BB-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IFeretsDiameterCommand
    {
        /// <summary>
        /// Ctor takes no arguments, and Points takes DispId 2, so unlike the other single-Ctor
        /// interfaces there is no gap. Points, SecondIndex, FirstIndex, FeretsDiameter, PointsCount
        /// and UserPoints all have only getters. UserPointsCount is the only settable member, and
        /// Run returns an int.
        /// </summary>
        [DispId(1)]
        void Ctor();
        [DispId(2)]
        RalteRex.IPointsIndexProperty Points { get; }
        [DispId(3)]
        int SecondIndex { get; }
        [DispId(4)]
        int FirstIndex { get; }
        [DispId(5)]
        int FeretsDiameter { get; }
        [DispId(6)]
        int Run();
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        int PointsCount { get; }
        [DispId(9)]
        RalteRex.IPointsIndexProperty UserPoints { get; }
        [DispId(10)]
        int UserPointsCount { get; set; }
        [DispId(11)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501BC-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IGaussianCommand
    {
        /// <summary>
        /// Single setting: radius in Ctor, Radius at DispId 3.
        /// </summary>
        [DispId(1)]
        void Ctor(int radius);
        [DispId(3)]
        int Radius { get; set; }
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(5)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501BD-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IHighPassCommand
    {
        /// <summary>
        /// Opacity, the second argument, takes DispId 3, and Radius, the first, takes 4.
        /// </summary>
        [DispId(1)]
        void Ctor(int radius, int opacity);
        [DispId(3)]
        int Opacity { get; set; }
        [DispId(4)]
        int Radius { get; set; }
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(6)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501BE-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IMaskConvolutionCommand
    {
        /// <summary>
        /// Reversed order: Type 3, Height 4, Depth 5 and Angle 6; the enum type argument comes last
        /// in Ctor.
        /// </summary>
        [DispId(1)]
        void Ctor(int angle, int depth, int height, MaskConvolutionCommandType type);
        [DispId(3)]
        MaskConvolutionCommandType Type { get; set; }
        [DispId(4)]
        int Height { get; set; }
        [DispId(5)]
        int Depth { get; set; }
        [DispId(6)]
        int Angle { get; set; }
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(8)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
    [Guid("016501BF-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IMosaicCommand
    {
        /// <summary>
        /// Same members and DispIds as IAverageCommand: Ctor(int dimension), Dimension at 3,
        /// ToString at 4 and RasterCommand at 5.
        /// </summary>
        [DispId(1)]
        void Ctor(int dimension);
        [DispId(3)]
        int Dimension { get; set; }
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [DispId(5)]
        FendeNo.IRasterCommand RasterCommand { get; }
    }
}
