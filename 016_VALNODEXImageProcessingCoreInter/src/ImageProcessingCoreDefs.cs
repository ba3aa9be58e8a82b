/*
 * Declares the COM-facing contract for a set of image-processing commands: bit-flag and
 * single-choice enums, one event delegate, and dispatch interfaces that late-bound clients use to
 * configure and inspect commands. Most command interfaces share one shape. A Ctor method at DispId
 * 1 takes parameters whose names match the interface's read/write properties, followed by the
 * properties, a ToString, and a read-only RasterCommand of type FendeNo.IRasterCommand.
 * Array-valued data is exposed through index-property interfaces, and the owning interface holds a
 * separate Count property for each one. The enums supply the values passed to the Ctor methods and
 * Flags properties, and both removal callbacks receive a RemoveStatus by reference.
 */
using System;
using System.Runtime.InteropServices;


namespace VALNODEXImageProcessingCoreInterop
{
    /// <summary>
    /// Each enum and interface here has a fixed Guid. COM clients bind to that value, so changing
    /// it breaks any client registered against the old one.
    /// </summary>
    [ComVisible(true)]
	[Guid("0165209A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum FourierTransformDisplayCommandFlags
	{
		/// <summary>
		/// Magnitude and Phase use the low hex digit, and Normal and Log use the next one, so one
		/// value from each group can be combined without overlap; for example, Magnitude | Log is
		/// 0x21.
		/// </summary>
		None                               = 0x00000000,
		Magnitude                          = 0x00000001,
		Phase                              = 0x00000002,
		Normal                             = 0x00000010,
		Log                                = 0x00000020,
    }

    [ComVisible(true)]
	[Guid("0165209B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum FrequencyFilterCommandFlags
	{
		None                               = 0x00000000,
		/// <summary>
		/// The X members use the low hex digit and the Y members the next one, so InsideX |
		/// OutsideY gives 0x21 and the two axes stay separable by masking.
		/// </summary>
		InsideX                            = 0x00000001,
		OutsideX                           = 0x00000002,
		InsideY                            = 0x00000010,
		OutsideY                           = 0x00000020,
    }

    [ComVisible(true)]
	[Guid("0165209C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum GetLinearVoiLookupTableCommandFlags
	{
		/// <summary>
		/// None (zero) is the only member, so any value other than 0 passed through this type names
		/// no declared member.
		/// </summary>
		None                               = 0x00000000,
    }

    [ComVisible(true)]
	[Guid("0165209D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum HalfToneCommandType
	{
		/// <summary>
		/// Values run 0 to 7 in steps of one rather than powers of two, so each names a single
		/// choice. Rectangular | Circular evaluates to 3, which is the same as Circular.
		/// </summary>
		Print                              = 0,
		View                               = 1,
		Rectangular                        = 2,
		Circular                           = 3,
		Elliptical                         = 4,
		Random                             = 5,
		Linear                             = 6,
		UserDefined                        = 7,
    }

    [ComVisible(true)]
	[Guid("0165209E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum HalfTonePatternCommandType
	{
		/// <summary>
		/// Values are sequential from None = 0, so they select one pattern and are not meant to be
		/// OR-ed together.
		/// </summary>
		None                               = 0,
		Dot                                = 1,
		Line                               = 2,
		Circle                             = 3,
		Ellipse                            = 4,
    }

	[ComVisible(true)]
	[Guid("0165209F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum HolePunchRemoveCommandEventsIDs
	{
		/// <summary>
		/// OnHolePunchRemove is the only event identifier and has the value 0.
		/// </summary>
		OnHolePunchRemove                  = 0,
    }
    /// <summary>
    /// The status parameter is the only one passed by ref, so it is the only one whose reassignment
    /// inside a handler reaches the caller. The parameter list extends the one in OnBorderRemove
    /// with black, white and hole counts and a hole index.
    /// </summary>
    public delegate void HolePunchRemoveCommandDelegate(ref RemoveStatus status, int blackCount, int whiteCount, int holeTotalCount, int holeIndex, RalteRex.Rectangle boundingRectangle, int region, RalteRex.RasterImage image);

	[Guid("016520A0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum HolePunchRemoveCommandFlags
	{
		/// <summary>
		/// Each member occupies one distinct bit from 0x01 to 0x80, so options combine by OR; for
		/// example, UseDpi | UseSize | UseLocation is 0xA1.
		/// </summary>
		None                               = 0x00000000,
		UseDpi                             = 0x00000001,
		SingleRegion                       = 0x00000002,
		LeadRegion                         = 0x00000004,
		CallBackRegion                     = 0x00000008,
		ImageUnchanged                     = 0x00000010,
		UseSize                            = 0x00000020,
		UseCount                           = 0x00000040,
		UseLocation                        = 0x00000080,
    }

	[Guid("016520A1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
	public enum HolePunchRemoveCommandLocation
	{
		/// <summary>
		/// Values are 1 to 4 in sequence, not single bits. Left | Right gives 3, which equals Top,
		/// so only one location can be expressed. There is no zero member, so
		/// default(HolePunchRemoveCommandLocation) names no declared location.
		/// </summary>
		Left                               = 0x00000001,
		Right                              = 0x00000002,
		Top                                = 0x00000003,
		Bottom                             = 0x00000004,
    }

    /// <summary>
    /// The interface is IDispatch-only, so clients reach members solely through their DispIds.
    /// Those numbers, not the declaration order, must stay stable for existing callers.
    /// </summary>
    [Guid("01650161-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IApplyLinearModalityLookupTableCommand
	{
        /// <summary>
        /// The intercept, slope and flags parameters correspond to the Intercept, Slope and Flags
        /// properties. DispId 2 is unused, and the properties start at 3.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(double intercept, double slope, ModalityLookupTableCommandFlags flags);
        [DispId(0x00000003)]
        ModalityLookupTableCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        double Slope{get;set;}
        [DispId(0x00000005)]
        double Intercept{get;set;}
        [DispId(0x00000006)]
        string ToString();
        /// <summary>
        /// RasterCommand has only a getter. It is how the command interfaces here hand out their
        /// FendeNo.IRasterCommand.
        /// </summary>
        [DispId(0x00000007)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650162-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IApplyLinearVoiLookupTableCommand
	{
        /// <summary>
        /// Same layout and DispIds as the linear modality interface, with center and width in place
        /// of intercept and slope and VoiLookupTableCommandFlags as the flags type.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(double center, double width, VoiLookupTableCommandFlags flags);
        [DispId(0x00000003)]
        VoiLookupTableCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        double Width{get;set;}
        [DispId(0x00000005)]
        double Center{get;set;}
        [DispId(0x00000006)]
        string ToString();
        [DispId(0x00000007)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650164-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IApplyModalityLookupTableCommand
	{
        /// <summary>
        /// LookupTable and UserLookupTable are read-only index properties. Their element counts are
        /// exposed here through the separate read/write LookupTableCount and UserLookupTableCount.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(DicomLookupTableDescriptor lookupTableDescriptor, ModalityLookupTableCommandFlags flags);
        [DispId(0x00000003)]
        ModalityLookupTableCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        RalteRex.IInt16IndexProperty LookupTable{get;}
        [DispId(0x00000005)]
        DicomLookupTableDescriptor LookupTableDescriptor{get;set;}
        [DispId(0x00000006)]
        string ToString();
        [DispId(0x00000007)]
        int LookupTableCount{get;set;}
        [DispId(0x00000008)]
        RalteRex.IInt16IndexProperty UserLookupTable{get;}
        [DispId(0x00000009)]
        int UserLookupTableCount{get;set;}
        [DispId(0x0000000A)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650165-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IApplyTransformationParametersCommand
	{
        /// <summary>
        /// All five transformation values, including angle and both scales, are declared as int, so
        /// callers pass whole numbers only.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(int xTranslation, int yTranslation, int angle, int xScale, int yScale, ApplyTransformationParametersCommandFlags flags);
        [DispId(0x00000003)]
        ApplyTransformationParametersCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        int YScale{get;set;}
        [DispId(0x00000005)]
        int XScale{get;set;}
        [DispId(0x00000006)]
        int Angle{get;set;}
        [DispId(0x00000007)]
        int YTranslation{get;set;}
        [DispId(0x00000008)]
        int XTranslation{get;set;}
        [DispId(0x00000009)]
        string ToString();
        [DispId(0x0000000A)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650166-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IApplyVoiLookupTableCommand
	{
        /// <summary>
        /// Mirrors IApplyModalityLookupTableCommand member for member with identical DispIds; only
        /// the flags type differs.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(DicomLookupTableDescriptor lookupTableDescriptor, VoiLookupTableCommandFlags flags);
        [DispId(0x00000003)]
        VoiLookupTableCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        RalteRex.IInt16IndexProperty LookupTable{get;}
        [DispId(0x00000005)]
        DicomLookupTableDescriptor LookupTableDescriptor{get;set;}
        [DispId(0x00000006)]
        string ToString();
        [DispId(0x00000007)]
        int LookupTableCount{get;set;}
        [DispId(0x00000008)]
        RalteRex.IInt16IndexProperty UserLookupTable{get;}
        [DispId(0x00000009)]
        int UserLookupTableCount{get;set;}
        [DispId(0x0000000A)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650167-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAutoCropCommand
	{
        /// <summary>
        /// Threshold sits at DispId 3 here, whereas IAutoCropRectangleCommand places it at 4, so
        /// the same-named member does not share a DispId across the two interfaces.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(int threshold);
        [DispId(0x00000003)]
        int Threshold{get;set;}
        [DispId(0x00000004)]
        string ToString();
        [DispId(0x00000005)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650168-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAutoCropRectangleCommand
	{
        /// <summary>
        /// Rectangle is read-only and takes DispId 3, which pushes Threshold to 4 and ToString to
        /// 5.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(int threshold);
        [DispId(0x00000003)]
        RalteRex.Rectangle Rectangle{get;}
        [DispId(0x00000004)]
        int Threshold{get;set;}
        [DispId(0x00000005)]
        string ToString();
        [DispId(0x00000006)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("0165016A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBorderRemoveCommandEvents
    {
        /// <summary>
        /// A single-method event interface invoked through DispId 1. Because status is passed by
        /// ref, a handler's assignment to it is returned to the caller.
        /// </summary>
        [DispId(0x00000001)]
        void OnBorderRemove(ref RemoveStatus status, RalteRex.Rectangle boundingRectangle, BorderRemoveBorderFlags border, int region, RalteRex.RasterImage image);
    }

    [Guid("0165016B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBorderRemoveCommand
	{
        /// <summary>
        /// Region and ImageRegion have only getters, while the five Ctor values each have a
        /// read/write property.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(BorderRemoveCommandFlags flags, BorderRemoveBorderFlags border, int percent, int whiteNoiseLength, int variance);
        [DispId(0x00000003)]
        RalteRex.RasterImage ImageRegion{get;}
        [DispId(0x00000004)]
        int Region{get;}
        [DispId(0x00000005)]
        int Variance{get;set;}
        [DispId(0x00000006)]
        int WhiteNoiseLength{get;set;}
        [DispId(0x00000007)]
        int Percent{get;set;}
        [DispId(0x00000008)]
        BorderRemoveBorderFlags Border{get;set;}
        [DispId(0x00000009)]
        BorderRemoveCommandFlags Flags{get;set;}
        [DispId(0x0000000A)]
        string ToString();
        /// <summary>
        /// EnableEvent and DisableEvent take an event identifier from BorderRemoveCommandEventsIDs
        /// rather than a string, despite the parameter name.
        /// </summary>
        [DispId(0x0000000B)]
        void EnableEvent(BorderRemoveCommandEventsIDs EventNameStringId);
        [DispId(0x0000000C)]
        void DisableEvent(BorderRemoveCommandEventsIDs EventNameStringId);
        [DispId(0x0000000D)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("0165016C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorizeGrayCommandData
    {
        /// <summary>
        /// A data item rather than a command: it pairs a color with a threshold and, unlike the
        /// command interfaces, has no RasterCommand member.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(RalteRex.RasterColor color, int threshold);
        [DispId(0x00000003)]
        int Threshold{get;set;}
        [DispId(0x00000004)]
        RalteRex.RasterColor Color{get;set;}
        [DispId(0x00000005)]
        string ToString();
    }

    [Guid("0165025F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IColorizeGrayCommandDataIndexProperty
    {
        /// <summary>
        /// Dual interfaces are bound both through DispIds and through vtable slots taken from
        /// declaration order, so reordering these members breaks early-bound callers even if the
        /// DispIds stay the same.
        /// </summary>
        [DispId(0x00000001)]
        ColorizeGrayCommandData this[int Index]{get;set;}
        [DispId(0x00000002)]
        void CopyFrom(ref ColorizeGrayCommandData[] source, int sourceIndex, int destinationIndex, int length);

        [DispId(0x00000003)]
        void CopyTo(ref IColorizeGrayCommandData[] destination, int sourceIndex, int destinationIndex, int length);
    }

    [Guid("0165016D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorizeGrayCommand
	{

        /// <summary>
        /// There is no Ctor, and numbering starts at DispId 2. The size of GrayColors is read and
        /// set through GrayColorsCount at DispId 5.
        /// </summary>
        [DispId(0x00000002)]
        IColorizeGrayCommandDataIndexProperty GrayColors{get;}
        [DispId(0x00000003)]
        RalteRex.RasterImage DestinationImage{get;}
        [DispId(0x00000004)]
        string ToString();
        [DispId(0x00000005)]
        int GrayColorsCount{get;set;}
        [DispId(0x00000006)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("0165016F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConvertUnsignedToSignedCommand
	{
        /// <summary>
        /// Type is at DispId 2 here but at 3 in IConvertSignedToUnsignedCommand, so these twin
        /// interfaces do not share DispIds for the same-named members.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(ConvertUnsignedToSignedCommandType type);
        [DispId(0x00000002)]
        ConvertUnsignedToSignedCommandType Type{get;set;}
        [DispId(0x00000003)]
        string ToString();
        [DispId(0x00000004)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("0165016E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConvertSignedToUnsignedCommand
	{
        [DispId(0x00000001)]
        void Ctor(ConvertSignedToUnsignedCommandType type);
        [DispId(0x00000003)]
        ConvertSignedToUnsignedCommandType Type{get;set;}
        [DispId(0x00000004)]
        string ToString();
        [DispId(0x00000005)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650170-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoreUtilities
    {
        /// <summary>
        /// The utilities take the image as an argument instead of holding it as a property. Unlike
        /// the command interfaces, this interface has no RasterCommand.
        /// </summary>
        [DispId(0x00000001)]
        TransformationParameters GetTransformationParameters(RalteRex.RasterImage image);

        [DispId(0x00000002)]
        bool IsRegistrationMark(RalteRex.RasterImage image, RegistrationMarkCommandType type, int minScale, int maxScale, int width, int height);

        /// <summary>
        /// Returns nothing. The interface separately exposes CenterMassPoints together with
        /// CenterMassPointsCount, which, unlike the other three counts here, has no setter.
        /// </summary>
        [DispId(0x00000003)]
        void GetRegistrationMarksCenterMass(RalteRex.RasterImage image);

        /// <summary>
        /// The result carries a FirstIndex and a NumberOfEntries, both declared on
        /// ICountLookupTableColorsResult.
        /// </summary>
        [DispId(0x00000004)]
        CountLookupTableColorsResult CountLookupTableColors(CountLookupTableColorsType type);

        [DispId(0x00000005)]
        RalteRex.IPointsIndexProperty ReferencePoints{get;}
        [DispId(0x00000006)]
        int ReferencePointsCount{get;set;}
        [DispId(0x00000007)]
        RalteRex.IPointsIndexProperty TransformedPoints{get;}
        [DispId(0x00000008)]
        int TransformedPointsCount{get;set;}
        [DispId(0x00000009)]
        RalteRex.IPointsIndexProperty MarkPoints{get;}
        [DispId(0x0000000A)]
        int MarkPointsCount{get;set;}
        [DispId(0x0000000B)]
        RalteRex.IPointsIndexProperty CenterMassPoints{get;}
        [DispId(0x0000000C)]
        int CenterMassPointsCount{get;}
        [DispId(0x0000000D)]
        RalteRex.IRasterColorIndexProperty LookupTable{get;}
        [DispId(0x0000000E)]
        int LookupTableCount{get;set;}
    }

    [Guid("01650180-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComplex
    {
        [DispId(0x00000001)]
        void Ctor(double r, double i);
        [DispId(0x00000002)]
        double I{get;set;}
        [DispId(0x00000003)]
        double R{get;set;}
        /// <summary>
        /// Empty has only a getter and returns the Complex type, not the IComplex interface.
        /// </summary>
        [DispId(0x00000004)]
        Complex Empty{get;}
        [DispId(0x00000005)]
        string ToString();
    }

    [Guid("01650260-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IComplexIndexProperty
    {
        /// <summary>
        /// Follows the same dual index pattern as the gray-color data: Complex[] for CopyFrom,
        /// IComplex[] for CopyTo, and no count member on this interface.
        /// </summary>
        [DispId(0x00000001)]
        Complex this[int Index]{get;set;}
        [DispId(0x00000002)]
        void CopyFrom(ref Complex[] source, int sourceIndex, int destinationIndex, int length);
        [DispId(0x00000003)]
        void CopyTo(ref IComplex[] destination, int sourceIndex, int destinationIndex, int length);
    }

    [Guid("01650172-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICountLookupTableColorsResult
    {
        [DispId(0x00000001)]
        int FirstIndex{get;set;}
        [DispId(0x00000002)]
        int NumberOfEntries{get;set;}
    }

    [Guid("01650173-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICorrelationCommand
	{
        /// <summary>
        /// The correlation image is supplied up front and is also settable afterwards through
        /// CorrelationImage at DispId 8.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(RalteRex.RasterImage correlationImage, int xStep, int yStep, int threshold);

        [DispId(0x00000003)]
        int Threshold{get;set;}
        [DispId(0x00000004)]
        int YStep{get;set;}
        [DispId(0x00000005)]
        int XStep{get;set;}
        /// <summary>
        /// NumberOfPoints is read-only and is separate from the read/write PointsCount, so the
        /// interface exposes two distinct integer members about points.
        /// </summary>
        [DispId(0x00000006)]
        int NumberOfPoints{get;}
        [DispId(0x00000007)]
        RalteRex.IPointsIndexProperty Points{get;}
        [DispId(0x00000008)]
        RalteRex.RasterImage CorrelationImage{get;set;}
        [DispId(0x00000009)]
        string ToString();
        [DispId(0x0000000A)]
        int PointsCount{get;set;}
        [DispId(0x0000000B)]
        FendeNo.IRasterCommand RasterCommand {get;}
    }

    [Guid("01650174-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICorrelationListCommand
	{
        /// <summary>
        /// Unlike ICorrelationCommand, the Ctor here takes no image. CorrelationImage is set only
        /// through the property at DispId 0x0D, the last DispId, which is declared after
        /// RasterCommand.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(int xStep, int yStep, int threshold);
        [DispId(0x00000003)]
        int Threshold{get;set;}
        [DispId(0x00000004)]
        int YStep{get;set;}
        [DispId(0x00000005)]
        int XStep{get;set;}
        [DispId(0x00000006)]
        int NumberOfPoints{get;}
        [DispId(0x00000007)]
        RalteRex.IInt32IndexProperty ListIndex{get;}
        [DispId(0x00000008)]
        RalteRex.IPointsIndexProperty Points{get;}
        [DispId(0x00000009)]
        string ToString();
        [DispId(0x0000000A)]
        int ListIndexCount{get;set;}
        [DispId(0x0000000B)]
        int PointsCount{get;set;}
        [DispId(0x0000000C)]
        FendeNo.IRasterCommand RasterCommand {get;}
        [DispId(0x0000000D)]
        RalteRex.RasterImage CorrelationImage{get;set;}
    }

    [Guid("016503A8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDeskewCheckCommand
	{
        /// <summary>
        /// Numbering continues directly at DispId 2, while IDeskewCommand skips to 3, so same-named
        /// members differ by one between the two interfaces.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(RalteRex.RasterColor fillColor, DeskewCheckCommandFlags flags);
        [DispId(0x00000002)]
        DeskewCheckCommandFlags Flags{get;set;}
        [DispId(0x00000003)]
        RalteRex.RasterColor FillColor{get;set;}
        [DispId(0x00000004)]
        int Angle{get;}
        [DispId(0x00000005)]
        string ToString();
        [DispId(0x00000006)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650175-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDeskewCommand
	{
        [DispId(0x00000001)]
		void Ctor(RalteRex.RasterColor fillColor, DeskewCommandFlags flags);
        [DispId(0x00000003)]
        DeskewCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        RalteRex.RasterColor FillColor{get;set;}
        [DispId(0x00000005)]
        int Angle{get;}
        [DispId(0x00000006)]
        string ToString();
        [DispId(0x00000007)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650176-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDeskewExtendedCommand
	{
        /// <summary>
        /// The Ctor takes angleResolution before angleRange, but the properties assign AngleRange
        /// to DispId 3 and AngleResolution to DispId 4.
        /// </summary>
        [DispId(0x00000001)]
		void Ctor(int angleResolution, int angleRange, RalteRex.RasterColor fillColor, DeskewExtendedCommandFlags flags);
        [DispId(0x00000003)]
        int AngleRange{get;set;}
        [DispId(0x00000004)]
        int AngleResolution{get;set;}
        [DispId(0x00000005)]
        DeskewExtendedCommandFlags Flags{get;set;}
        [DispId(0x00000006)]
        RalteRex.RasterColor FillColor{get;set;}
        [DispId(0x00000007)]
        int Angle{get;}
        [DispId(0x00000008)]
        string ToString();
        [DispId(0x00000009)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650177-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDespeckleCommand
	{
        /// <summary>
        /// There is no Ctor and no settable parameter, so DispId 1 is ToString and the only other
        /// member is RasterCommand.
        /// </summary>
        [DispId(0x00000001)]
        string ToString();
        [DispId(0x00000002)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }

    [Guid("01650163-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomLookupTableDescriptor
    {
        /// <summary>
        /// This descriptor type is what the Ctor methods and the LookupTableDescriptor properties
        /// of both Apply*LookupTableCommand interfaces accept.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(int firstStoredPixelValueMapped, int entryBits);
        [DispId(0x00000003)]
        int EntryBits{get;set;}
        [DispId(0x00000004)]
        int FirstStoredPixelValueMapped{get;set;}
        [DispId(0x00000005)]
        string ToString();
    }

    [Guid("01650178-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDigitalSubtractCommand
	{
        /// <summary>
        /// The mask image is supplied with the flags and is also readable and writable later
        /// through MaskImage at DispId 4.
        /// </summary>
        [DispId(0x00000001)]
        void Ctor(RalteRex.RasterImage maskImage, DigitalSubtractCommandFlags flags);
        [DispId(0x00000003)]
        DigitalSubtractCommandFlags Flags{get;set;}
        [DispId(0x00000004)]
        RalteRex.RasterImage MaskImage{get;set;}
        [DispId(0x00000005)]
        string ToString();
        [DispId(0x00000006)]
        FendeNo.IRasterCommand RasterCommand{get;}
    }
}
