/*
 * Declares the COM dispatch interfaces through which late-bound clients drive a family of raster
 * color and arithmetic commands and their parameter records. Most command interfaces pair a Ctor
 * member, whose arguments match their settable properties, with a ToString and a get-only
 * RasterCommand of type FendeNo.IRasterCommand. Parameter records expose Default and Empty values
 * of their concrete types. Where a command holds a list of records, a get-only indexed-property
 * interface reaches the elements and a separate settable count sits beside it. No state or
 * behavior lives here; the GUIDs and DispIds form the binary contract that clients bind against.
 */
using System;
using System.Runtime.InteropServices;

namespace AlvoRia
{
    /// <summary>
    /// The GUID is the interface's identity to COM, and dispatch clients call members by DispId, so
    /// changing either breaks clients already built against them. DispId 2 is left unused here, as
    /// in every interface below with a single Ctor; properties start at 3.
    /// </summary>
    [ComVisible(true), Guid("01650127-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAdaptiveContrastCommand
    {
        /// <summary>
        /// Ctor takes the same three values that Dimension, Amount and Type expose, letting a
        /// client supply them in one dispatch call instead of three property writes.
        /// </summary>
        [DispId(1)] void Ctor(int dimension, int amount, AlvoRia.AdaptiveContrastCommandType type);
        [DispId(3)] AlvoRia.AdaptiveContrastCommandType Type { get; set; }
        [DispId(4)] int Amount { get; set; }
        [DispId(5)] int Dimension { get; set; }
        /// <summary>
        /// ToString is given its own DispId so dispatch clients can request the command's text form
        /// like any other member.
        /// </summary>
        [DispId(6)] string ToString();
        /// <summary>
        /// RasterCommand is get-only and typed as FendeNo.IRasterCommand; every command interface
        /// in this file ends with this same member.
        /// </summary>
        [DispId(7)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650128-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAddCommand
    {
        [DispId(1)] void Ctor(AlvoRia.AddCommandType type);
        /// <summary>
        /// DestinationImage is get-only, so clients can read it but cannot assign it through this
        /// interface; the same holds in IAddWeightedCommand, IColorMergeCommand and
        /// IColorSeparateCommand.
        /// </summary>
        [DispId(3)] RalteRex.RasterImage DestinationImage { get; }
        [DispId(4)] AlvoRia.AddCommandType Type { get; set; }
        [DispId(5)] string ToString();
        [DispId(6)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650129-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAddWeightedCommand
    {
        [DispId(1)] void Ctor(AlvoRia.AddWeightedCommandType type);
        [DispId(3)] RalteRex.RasterImage DestinationImage { get; }
        [DispId(4)] AlvoRia.AddWeightedCommandType Type { get; set; }
        /// <summary>
        /// Factor is get-only, so the returned index-property object itself cannot be replaced,
        /// while FactorCount at DispId 7 can be both read and set.
        /// </summary>
        [DispId(5)] RalteRex.IInt32IndexProperty Factor { get; }
        [DispId(6)] string ToString();
        [DispId(7)] int FactorCount { get; set; }
        [DispId(8)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165012A-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAdjustTintCommand
    {
        /// <summary>
        /// Ctor lists angleA before angleB, but AngleB has DispId 3 and AngleA has 4. DispIds
        /// follow declaration order, not parameter order, so a client binding by id must use 4 for
        /// AngleA.
        /// </summary>
        [DispId(1)] void Ctor(int angleA, int angleB);
        [DispId(3)] int AngleB { get; set; }
        [DispId(4)] int AngleA { get; set; }
        [DispId(5)] string ToString();
        [DispId(6)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165012B-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IApplyMathematicalLogicCommand
    {
        /// <summary>
        /// Flags and Factor are likewise numbered in reverse of their parameter order: flags is the
        /// second argument but gets DispId 3.
        /// </summary>
        [DispId(1)] void Ctor(int factor, AlvoRia.ApplyMathematicalLogicCommandFlags flags);
        [DispId(3)] AlvoRia.ApplyMathematicalLogicCommandFlags Flags { get; set; }
        [DispId(4)] int Factor { get; set; }
        [DispId(5)] string ToString();
        [DispId(6)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165012C-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAutoBinaryCommand
    {
        /// <summary>
        /// There is no Ctor here, so DispIds begin at 1 with ToString, and nothing about the
        /// command can be configured through this interface.
        /// </summary>
        [DispId(1)] string ToString();
        [DispId(2)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165012D-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAutoColorLevelCommand
    {
        /// <summary>
        /// The two Ctor overloads need distinct DispIds, 1 and 2, because IDispatch calls members
        /// by id. The second overload omits blackClip and whiteClip, leaving those two to the
        /// WhiteClip and BlackClip properties.
        /// </summary>
        [DispId(1)] void Ctor(int blackClip, int whiteClip, AlvoRia.AutoColorLevelCommandType type, AlvoRia.AutoColorLevelCommandFlags flag);
        [DispId(2)] void Ctor(AlvoRia.AutoColorLevelCommandType type, AlvoRia.AutoColorLevelCommandFlags flag);
        [DispId(4)] int WhiteClip { get; set; }
        [DispId(5)] int BlackClip { get; set; }
        [DispId(6)] AlvoRia.AutoColorLevelCommandFlags Flag { get; set; }
        [DispId(7)] AlvoRia.AutoColorLevelCommandType Type { get; set; }
        /// <summary>
        /// Blue, Green, Red and Master are get-only here, unlike the settable members of the same
        /// ColorLevelCommandData type in IColorLevelCommand, so clients only read these values.
        /// </summary>
        [DispId(8)] AlvoRia.ColorLevelCommandData Blue { get; }
        [DispId(9)] AlvoRia.ColorLevelCommandData Green { get; }
        [DispId(10)] AlvoRia.ColorLevelCommandData Red { get; }
        [DispId(11)] AlvoRia.ColorLevelCommandData Master { get; }
        [DispId(12)] string ToString();
        [DispId(13)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165012E-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBalanceColorCommandFactor
    {
        /// <summary>
        /// Ctor takes toRed, toGreen and toBlue in that order, while the properties are numbered in
        /// reverse: ToBlue is DispId 3 and ToRed is DispId 5.
        /// </summary>
        [DispId(1)] void Ctor(double toRed, double toGreen, double toBlue);
        [DispId(3)] double ToBlue { get; set; }
        [DispId(4)] double ToGreen { get; set; }
        [DispId(5)] double ToRed { get; set; }
        /// <summary>
        /// Default and Empty return the concrete BalanceColorCommandFactor type rather than this
        /// interface, so clients receive results of that type.
        /// </summary>
        [DispId(6)] AlvoRia.BalanceColorCommandFactor Default { get; }
        [DispId(7)] AlvoRia.BalanceColorCommandFactor Empty { get; }
    }

    [ComVisible(true), Guid("0165012F-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBalanceColorsCommand
    {
        /// <summary>
        /// Each channel gets its own BalanceColorCommandFactor, and each factor carries ToRed,
        /// ToGreen and ToBlue, so the three records supply nine doubles in total.
        /// </summary>
        [DispId(1)] void Ctor(AlvoRia.BalanceColorCommandFactor redFactor, AlvoRia.BalanceColorCommandFactor greenFactor, AlvoRia.BalanceColorCommandFactor blueFactor);
        [DispId(3)] AlvoRia.BalanceColorCommandFactor BlueFactor { get; set; }
        [DispId(4)] AlvoRia.BalanceColorCommandFactor GreenFactor { get; set; }
        [DispId(5)] AlvoRia.BalanceColorCommandFactor RedFactor { get; set; }
        [DispId(6)] string ToString();
        [DispId(7)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650130-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeContrastCommand
    {
        [DispId(1)] void Ctor(int contrast);
        [DispId(3)] int Contrast { get; set; }
        [DispId(4)] string ToString();
        [DispId(5)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650131-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeHueCommand
    {
        [DispId(1)] void Ctor(int angle);
        [DispId(3)] int Angle { get; set; }
        [DispId(4)] string ToString();
        [DispId(5)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650133-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeHueSaturationIntensityCommand
    {
        [DispId(1)] void Ctor(int hue, int saturation, int intensity);
        /// <summary>
        /// Data reaches a list of records through the dual indexed-property interface below, while
        /// DataCount at DispId 8 is a separate settable member. Hue, Saturation and Intensity also
        /// appear as the first three Ctor parameters of the record type.
        /// </summary>
        [DispId(3)] AlvoRia.IChangeHueSaturationIntensityCommandDataIndexProperty Data { get; }
        [DispId(4)] int Intensity { get; set; }
        [DispId(5)] int Saturation { get; set; }
        [DispId(6)] int Hue { get; set; }
        [DispId(7)] string ToString();
        [DispId(8)] int DataCount { get; set; }
        [DispId(9)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650132-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeHueSaturationIntensityCommandData
    {
        /// <summary>
        /// The seven parameters map onto seven properties numbered 3 through 9 in reverse order, so
        /// hue, the first parameter, becomes DispId 9 and innerHigh, the last, becomes DispId 3.
        /// </summary>
        [DispId(1)] void Ctor(int hue, int saturation, int intensity, int outerLow, int outerHigh, int innerLow, int innerHigh);
        [DispId(3)] int InnerHigh { get; set; }
        [DispId(4)] int InnerLow { get; set; }
        [DispId(5)] int OuterHigh { get; set; }
        [DispId(6)] int OuterLow { get; set; }
        [DispId(7)] int Intensity { get; set; }
        [DispId(8)] int Saturation { get; set; }
        [DispId(9)] int Hue { get; set; }
        [DispId(10)] AlvoRia.ChangeHueSaturationIntensityCommandData Default { get; }
        [DispId(11)] AlvoRia.ChangeHueSaturationIntensityCommandData Empty { get; }
    }

    /// <summary>
    /// Unlike the IDispatch-only interfaces around it, this one is dual, so clients can bind either
    /// through the vtable or through dispatch. Elements are read and written through the indexer by
    /// Index.
    /// </summary>
    [ComVisible(true), Guid("01650258-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IChangeHueSaturationIntensityCommandDataIndexProperty
    {
        [DispId(1)] AlvoRia.ChangeHueSaturationIntensityCommandData this[int Index] { get; set; }
        /// <summary>
        /// CopyFrom reads from an array of the concrete record type, while CopyTo writes into an
        /// array of the IChangeHueSaturationIntensityCommandData interface type. Both pass the
        /// array by ref and take a source index, a destination index and a length.
        /// </summary>
        [DispId(2)] void CopyFrom(ref AlvoRia.ChangeHueSaturationIntensityCommandData[] source,
            int sourceIndex, int destinationIndex, int length);
        [DispId(3)] void CopyTo(ref AlvoRia.IChangeHueSaturationIntensityCommandData[] destination,
            int sourceIndex, int destinationIndex, int length);
    }

    [ComVisible(true), Guid("01650134-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeIntensityCommand
    {
        [DispId(1)] void Ctor(int brightness);
        [DispId(3)] int Brightness { get; set; }
        [DispId(4)] string ToString();
        [DispId(5)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650135-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeSaturationCommand
    {
        [DispId(1)] void Ctor(int change);
        [DispId(3)] int Change { get; set; }
        [DispId(4)] string ToString();
        [DispId(5)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650137-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChannelMixerCommand
    {
        /// <summary>
        /// Three ChannelMixerCommandFactor records, one per named channel, each hold Red, Green,
        /// Blue and Constant, which gives twelve ints in total.
        /// </summary>
        [DispId(1)] void Ctor(AlvoRia.ChannelMixerCommandFactor redFactor, AlvoRia.ChannelMixerCommandFactor greenFactor, AlvoRia.ChannelMixerCommandFactor blueFactor);
        [DispId(3)] AlvoRia.ChannelMixerCommandFactor BlueFactor { get; set; }
        [DispId(4)] AlvoRia.ChannelMixerCommandFactor GreenFactor { get; set; }
        [DispId(5)] AlvoRia.ChannelMixerCommandFactor RedFactor { get; set; }
        [DispId(6)] string ToString();
        [DispId(7)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650136-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChannelMixerCommandFactor
    {
        /// <summary>
        /// Constant is the fourth parameter but receives the lowest property DispId, 3, following
        /// the same reverse numbering as the other records.
        /// </summary>
        [DispId(1)] void Ctor(int red, int green, int blue, int constant);
        [DispId(3)] int Constant { get; set; }
        [DispId(4)] int Blue { get; set; }
        [DispId(5)] int Green { get; set; }
        [DispId(6)] int Red { get; set; }
        [DispId(7)] AlvoRia.ChannelMixerCommandFactor Default { get; }
        [DispId(8)] AlvoRia.ChannelMixerCommandFactor Empty { get; }
    }

    [ComVisible(true), Guid("01650138-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorCountCommand
    {
        /// <summary>
        /// ColorCount is get-only and there is no Ctor, so clients can read a count but cannot set
        /// one.
        /// </summary>
        [DispId(1)] int ColorCount { get; }
        [DispId(2)] string ToString();
        [DispId(3)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165013A-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorIntensityBalanceCommand
    {
        /// <summary>
        /// Each of the three ColorIntensityBalanceCommandData values holds Red, Green and Blue
        /// ints. The luminance argument corresponds to the bool Luminance property.
        /// </summary>
        [DispId(1)] void Ctor(AlvoRia.ColorIntensityBalanceCommandData shadows, AlvoRia.ColorIntensityBalanceCommandData midTone, AlvoRia.ColorIntensityBalanceCommandData highLight, bool luminance);
        [DispId(3)] bool Luminance { get; set; }
        [DispId(4)] AlvoRia.ColorIntensityBalanceCommandData HighLight { get; set; }
        [DispId(5)] AlvoRia.ColorIntensityBalanceCommandData MidTone { get; set; }
        [DispId(6)] AlvoRia.ColorIntensityBalanceCommandData Shadows { get; set; }
        [DispId(7)] string ToString();
        [DispId(8)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650139-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorIntensityBalanceCommandData
    {
        [DispId(1)] void Ctor(int red, int green, int blue);
        [DispId(3)] int Blue { get; set; }
        [DispId(4)] int Green { get; set; }
        [DispId(5)] int Red { get; set; }
        /// <summary>
        /// This record exposes Empty but, unlike the factor, hue, color and threshold records, it
        /// has no Default.
        /// </summary>
        [DispId(6)] AlvoRia.ColorIntensityBalanceCommandData Empty { get; }
    }

    [ComVisible(true), Guid("0165013C-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorLevelCommand
    {
        /// <summary>
        /// The full overload takes four channel records plus flags. The DispId 2 overload takes
        /// only flags, leaving Master, Red, Green and Blue to their settable properties.
        /// </summary>
        [DispId(1)] void Ctor(AlvoRia.ColorLevelCommandData master, AlvoRia.ColorLevelCommandData red, AlvoRia.ColorLevelCommandData green,
            AlvoRia.ColorLevelCommandData blue, AlvoRia.ColorLevelCommandFlags flags);
        [DispId(2)] void Ctor(AlvoRia.ColorLevelCommandFlags flags);
        [DispId(4)] AlvoRia.ColorLevelCommandFlags Flags { get; set; }
        [DispId(5)] AlvoRia.ColorLevelCommandData Blue { get; set; }
        [DispId(6)] AlvoRia.ColorLevelCommandData Green { get; set; }
        [DispId(7)] AlvoRia.ColorLevelCommandData Red { get; set; }
        [DispId(8)] AlvoRia.ColorLevelCommandData Master { get; set; }
        [DispId(9)] string ToString();
        [DispId(10)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165013B-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorLevelCommandData
    {
        /// <summary>
        /// Ctor's five ints map onto the five properties in reverse DispId order, so gamma, the
        /// last argument, is DispId 3. This record has neither Default nor Empty.
        /// </summary>
        [DispId(1)] void Ctor(int minimumInput, int maximumInput, int minimumOutput, int maximumOutput, int gamma);
        [DispId(3)] int Gamma { get; set; }
        [DispId(4)] int MaximumOutput { get; set; }
        [DispId(5)] int MinimumOutput { get; set; }
        [DispId(6)] int MaximumInput { get; set; }
        [DispId(7)] int MinimumInput { get; set; }
    }

    [ComVisible(true), Guid("0165013D-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorMergeCommand
    {
        [DispId(1)] void Ctor(AlvoRia.ColorMergeCommandType type);
        [DispId(3)] AlvoRia.ColorMergeCommandType Type { get; set; }
        [DispId(4)] RalteRex.RasterImage DestinationImage { get; }
        [DispId(5)] string ToString();
        [DispId(6)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165013F-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorReplaceCommand
    {
        [DispId(1)] void Ctor(int hue, int saturation, int brightness);
        [DispId(3)] int Brightness { get; set; }
        [DispId(4)] int Saturation { get; set; }
        [DispId(5)] int Hue { get; set; }
        /// <summary>
        /// Colors is a get-only indexed property whose elements are ColorReplaceCommandColor
        /// records, each pairing a RasterColor with a fuzziness value. ColorsCount is set
        /// separately.
        /// </summary>
        [DispId(6)] AlvoRia.IColorReplaceCommandColorIndexProperty Colors { get; }
        [DispId(7)] string ToString();
        [DispId(8)] int ColorsCount { get; set; }
        [DispId(9)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("0165013E-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorReplaceCommandColor
    {
        /// <summary>
        /// The replacedColor parameter corresponds to the property named Color; there is no
        /// property called ReplacedColor.
        /// </summary>
        [DispId(1)] void Ctor(RalteRex.RasterColor replacedColor, int fuzziness);
        [DispId(3)] int Fuzziness { get; set; }
        [DispId(4)] RalteRex.RasterColor Color { get; set; }
        [DispId(5)] AlvoRia.ColorReplaceCommandColor Default { get; }
        [DispId(6)] AlvoRia.ColorReplaceCommandColor Empty { get; }
    }

    [ComVisible(true), Guid("01650257-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IColorReplaceCommandColorIndexProperty
    {
        [DispId(1)] AlvoRia.ColorReplaceCommandColor this[int Index] { get; set; }
        /// <summary>
        /// As with the hue record list, CopyFrom takes concrete ColorReplaceCommandColor elements,
        /// while CopyTo takes IColorReplaceCommandColor interface elements.
        /// </summary>
        [DispId(2)] void CopyFrom(ref AlvoRia.ColorReplaceCommandColor[] source, int sourceIndex, int destinationIndex, int length);
        [DispId(3)] void CopyTo(ref AlvoRia.IColorReplaceCommandColor[] destination, int sourceIndex, int destinationIndex, int length);
    }

    [ComVisible(true), Guid("01650140-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorSeparateCommand
    {
        [DispId(1)] void Ctor(AlvoRia.ColorSeparateCommandType type);
        [DispId(3)] AlvoRia.ColorSeparateCommandType Type { get; set; }
        [DispId(4)] RalteRex.RasterImage DestinationImage { get; }
        [DispId(5)] string ToString();
        [DispId(6)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650142-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorThresholdCommand
    {
        /// <summary>
        /// No property here is named Type; the only member carrying the ColorThresholdCommandType
        /// enum is ColorSpace. Components returns IColorThresholdCommandComponentIndexProperty, and
        /// ComponentsCount is settable beside it.
        /// </summary>
        [DispId(1)] void Ctor(AlvoRia.ColorThresholdCommandType type);
        [DispId(3)] AlvoRia.IColorThresholdCommandComponentIndexProperty Components { get; }
        [DispId(4)] AlvoRia.ColorThresholdCommandType ColorSpace { get; set; }
        [DispId(5)] string ToString();
        [DispId(6)] int ComponentsCount { get; set; }
        [DispId(7)] FendeNo.IRasterCommand RasterCommand { get; }
    }

    [ComVisible(true), Guid("01650141-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorThresholdCommandComponent
    {
        /// <summary>
        /// Each component holds a minimum range, a maximum range and flags, all three set by Ctor.
        /// Default and Empty supply results of the concrete ColorThresholdCommandComponent type.
        /// </summary>
        [DispId(1)] void Ctor(int minimumRange, int maximumRange, AlvoRia.ColorThresholdCommandFlags flags);
        [DispId(3)] AlvoRia.ColorThresholdCommandFlags Flags { get; set; }
        [DispId(4)] int MaximumRange { get; set; }
        [DispId(5)] int MinimumRange { get; set; }
        [DispId(6)] AlvoRia.ColorThresholdCommandComponent Default { get; }
        [DispId(7)] AlvoRia.ColorThresholdCommandComponent Empty { get; }
    }
}
